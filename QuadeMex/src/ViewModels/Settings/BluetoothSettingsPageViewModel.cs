/*
 * Settings screen for Bluetooth ranging. Initialize copies the ranging open distance, ranging time
 * and screen-activation window from the app settings service into bindable properties, and Destroy
 * writes them back when the page is torn down. The two millisecond properties also raise change
 * notifications for their formatted seconds strings. If any value differs from what was stored,
 * Destroy asks the base air-key view model to restart scanning.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Resources;
using QuadeMex.ViewModels.AirKeys;

namespace QuadeMex.ViewModels.Settings
{
    public class BluetoothSettingsPageViewModel : BaseAirKeyViewModel, IDestructible
    {
        private readonly IAppSettingsService _appSettingsService;
        /// <summary>
        /// Edits live only in these fields; nothing reaches the settings service until Destroy
        /// runs.
        /// </summary>
        private double _rangingOpenDistance;
        private double _rangingTimeInMs;
        private double _screenActivationWindowInMs;

        public BluetoothSettingsPageViewModel(
            INavigationService navigationService, ILogger logger, IPageDialogService pageDialogService,
            IUserDialogs userDialogs,
            IAirKeysManager airKeysManager,
            IMacsBeaconService beaconService,
            ILocalDeviceService localDeviceService,
            IAppSettingsService appSettingsService) : base(navigationService, logger, pageDialogService, userDialogs,
            airKeysManager, beaconService, localDeviceService)
        {
            _appSettingsService = appSettingsService;
        }

        public double RangingOpenDistance
        {
            get => _rangingOpenDistance;
            set => SetProperty(ref _rangingOpenDistance, value);
        }

        public double RangingTimeInMs
        {
            get => _rangingTimeInMs;
            // The callback notifies FormattedRangingTime as well, because that string is computed
            // from this value and has no setter of its own.
            set => SetProperty(ref _rangingTimeInMs, value, () => { RaisePropertyChanged(nameof(FormattedRangingTime)); });
        }

        public double ScreenActivationWindowInMs
        {
            get => _screenActivationWindowInMs;
            set => SetProperty(ref _screenActivationWindowInMs, value,
                () => { RaisePropertyChanged(nameof(FormattedScreenActivationWindow)); });
        }

        /// <summary>
        /// Converts milliseconds to seconds with at most one decimal, e.g. 1500 ms gives 1.5
        /// followed by the short-seconds suffix.
        /// </summary>
        public string FormattedRangingTime => $"{RangingTimeInMs / 1000d:##.#} {AppResource.ShortSeconds}";

        public string FormattedScreenActivationWindow => $"{ScreenActivationWindowInMs / 1000d:##.#} {AppResource.ShortSeconds}";

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Loading through the properties rather than the fields raises the formatted-string
            // notifications for the first values too.
            RangingOpenDistance = _appSettingsService.RangingOpenDistance;
            RangingTimeInMs = _appSettingsService.RangingTimeInMs;
            ScreenActivationWindowInMs = _appSettingsService.ScreenActivationWindowInMs;
        }

        public void Destroy()
        {
            // The comparison has to happen before the write-back, since afterwards the stored
            // values would always match; the stored times are long, so a fractional edit such as
            // 1500.4 against a stored 1500 counts as a change.
            var shouldRestartScanning = _appSettingsService.RangingTimeInMs != RangingTimeInMs ||
                                        _appSettingsService.RangingOpenDistance != RangingOpenDistance ||
                                        _appSettingsService.ScreenActivationWindowInMs != ScreenActivationWindowInMs;
            
            Log.LogInformation($"{nameof(BluetoothSettingsPageViewModel)} - should restart scanning: {shouldRestartScanning}");
            _appSettingsService.RangingOpenDistance = RangingOpenDistance;
            // The casts drop any fractional milliseconds, e.g. 1500.7 is stored as 1500.
            _appSettingsService.RangingTimeInMs = (long) RangingTimeInMs;
            _appSettingsService.ScreenActivationWindowInMs = (long) ScreenActivationWindowInMs;
            
            Log.LogInformation($"{nameof(BluetoothSettingsPageViewModel)} - {nameof(RangingOpenDistance)} - {RangingOpenDistance} m");
            Log.LogInformation($"{nameof(BluetoothSettingsPageViewModel)} - {nameof(RangingTimeInMs)} - {RangingTimeInMs} ms");
            // Scanning is restarted only when at least one setting changed, so leaving the page
            // without edits leaves scanning alone.
            if (shouldRestartScanning)
            {
                RestartScanning().ConfigureAwait(false);
            }
        }
    }
}
