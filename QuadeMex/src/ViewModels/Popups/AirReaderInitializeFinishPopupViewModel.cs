/*
 * Final step of adding a reader to an air key, where the user confirms or edits the reader's name
 * before it is saved. Initialize takes the AirKeyVm and the AirReaderVm built by the initialize
 * popup. ConfirmCommand validates and persists the reader, starts detection through the base
 * class, and publishes AirReadersUpdateEvent so subscribers can refresh before the popup closes.
 * Loader calls only toggle IsBusy, which gates the confirm command.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.AirKeys;
using QuadeMex.PrismEvents;
using QuadeMex.Resources;
using QuadeMex.ViewModels.AirKeys;
using Xamarin.Essentials;

namespace QuadeMex.ViewModels.Popups
{
    public class AirReaderInitializeFinishPopupViewModel : BaseAirKeyViewModel
    {
        private AirKeyVm _key;
        private AirReaderVm _airReader;
        private readonly IEventAggregator _eventAggregator;

        public AirReaderInitializeFinishPopupViewModel(INavigationService navigationService, ILogger logger,
            IPageDialogService pageDialogService,
            IUserDialogs userDialogs, IAirKeysManager airKeysManager, IEventAggregator eventAggregator,
            IMacsBeaconService beaconService, ILocalDeviceService localDeviceService) :
            base(navigationService, logger, pageDialogService, userDialogs, airKeysManager, beaconService,
                localDeviceService)
        {
            _eventAggregator = eventAggregator;
        }


        private string _readerName;

        public string ReaderName
        {
            get => _readerName;
            set => SetProperty(ref _readerName, value);
        }

        private ICommand _confirmCommand;

        public ICommand ConfirmCommand
        {
            get
            {
                return _confirmCommand ??= new DelegateCommand(() => WrapTaskWithLoggingDefault(OnConfirm, "ConfirmCommand"),
                        () => !IsBusy)
                    .ObservesProperty(() => IsBusy);
            }
        }

        private async Task OnConfirm()
        {
            // Both values come from navigation parameters; without them there is nothing to save,
            // so the popup closes instead of staying open.
            if (_key == null || _airReader == null)
            {
                DisplayError("Bad key or reader");
                await NavigationService.GoBackAsync();
                return;
            }
            // An empty name keeps the popup open so the user can type one.
            if (string.IsNullOrEmpty(ReaderName))
            {
                DisplayError(AppResource.NameRequired);
                return;
            }

            _airReader.Name = ReaderName;
            // Saving and starting detection run off the UI thread. The field is replaced with the
            // reader returned by SaveAirReader rather than the one passed in.
            _airReader = await Task.Run(async () =>
            {
                var reader = await AirKeysManager.SaveAirReader(_airReader);
                await StartDetectionNeeded();
                return reader;
            });
            // Published after the save, so subscribers see the stored reader.
            _eventAggregator.GetEvent<AirReadersUpdateEvent>().Publish();
            await PageDialogService.DisplayAlertAsync("Success", "Congratulations", "Ok");
            await NavigationService.GoBackAsync();
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The key is optional at this point; OnConfirm rejects a missing one.
            parameters.TryGetValue("AirKeyVm", out _key);
            if (parameters.TryGetValue("AirReaderVm", out _airReader))
            {
                // Prefills the entry with the name reported by the device.
                ReaderName = _airReader.Name;
            }
        }


        /// <summary>
        /// Shows the warning alert itself, switching to the main thread when called from a worker.
        /// It prefers the explicit message, then the exception message, then a generic text. The
        /// alert is not awaited, and the base handler still runs afterwards.
        /// </summary>
        public override void DisplayError(System.Exception ex, string errorMessage = null, bool displayError = true)
        {
            if (displayError)
            {
                if (MainThread.IsMainThread)
                {
                    PageDialogService.DisplayAlertAsync(ErrorResource.Warning,
                        errorMessage ?? ex?.Message ?? ErrorResource.UnknownError,
                        AppResource.Ok);
                }
                else
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        PageDialogService.DisplayAlertAsync(ErrorResource.Warning,
                            errorMessage ?? ex?.Message ?? ErrorResource.UnknownError,
                            AppResource.Ok);
                    });
                }
            }

            base.DisplayError(ex, errorMessage, displayError);
        }

        /// <summary>
        /// Only sets IsBusy. ConfirmCommand observes it, so confirm is disabled while work runs.
        /// </summary>
        public override void ShowLoader()
        {
            IsBusy = true;
        }

        public override void HideLoader()
        {
            IsBusy = false;
        }
    }
}
