/*
 * Base view model for air key pages. It adds the air keys manager, beacon service and local device
 * service to the common base and offers three detection helpers. StartDetectionNeeded turns on
 * beacon ranging or screen listening depending on what the manager reports about the readers, and
 * StopDetectingIfNeeded turns both off. RestartScanning runs stop and then start, so detection
 * follows the current readers.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Prism.Services;
using QuadeMex.Enums;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using Prism.Navigation;
using Xamarin.Forms;
using QuadeMex.Exceptions;
using Xamarin.CommunityToolkit.Extensions;

namespace QuadeMex.ViewModels.AirKeys
{
    public class BaseAirKeyViewModel : SeltezoViewModelBase
    {
        protected readonly IAirKeysManager AirKeysManager;
        protected readonly IMacsBeaconService BeaconService;
        protected readonly ILocalDeviceService LocalDeviceService;

        protected BaseAirKeyViewModel(INavigationService navigationService, ILogger logger, IPageDialogService pageDialogService, IUserDialogs userDialogs, IAirKeysManager airKeysManager, IMacsBeaconService beaconService, ILocalDeviceService localDeviceService) 
            : base(navigationService, logger, pageDialogService, userDialogs)
        {
            AirKeysManager = airKeysManager;
            BeaconService = beaconService;
            LocalDeviceService = localDeviceService;
        }

        protected async Task StartDetectionNeeded()
        {
            try
            {
                if (!BeaconService.IsRanging && await AirKeysManager.IsAnyReaderForRangingBeacons())
                {
                    await BeaconService.TryStartRangingBeacons(PageDialogService);
                }

                // IsRanging is read again here, so screen listening starts only if the first step
                // leaves ranging off.
                if (!BeaconService.IsRanging && await AirKeysManager.IsAnyReaderForScreenDetection())
                {
                    await BeaconService.TryStartScreenListening(PageDialogService);
                }
            }
            catch (BeaconException e)
            {
                Log.LogError(e, "StartDetectionNeeded");
            }
        }

        protected async Task StopDetectingIfNeeded()
        {
            try
            {
                if (BeaconService.IsRanging)
                {
                    await BeaconService.StopMonitoring();
                }

                // Screen detection is stopped every time, but ranging only when IsRanging is true.
                await BeaconService.StopScreenDetection();
            }
            catch (BeaconException e)
            {
                Log.LogError(e, "StartDetectionNeeded");
            }
        }

        protected async Task RestartScanning()
        {
            // Stopping first means the start checks see the state left by the stop, rather than
            // detection that was already running.
            await StopDetectingIfNeeded();
            await StartDetectionNeeded();
        }
    }
}
