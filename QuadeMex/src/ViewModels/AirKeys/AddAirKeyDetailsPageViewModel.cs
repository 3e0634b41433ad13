/*
 * Collects a display name for a scanned AirKey and registers it. Initialize copies the Wiegand
 * codes and serial from the AirKeyVm navigation parameter into bindable properties. SaveCommand
 * runs OnSave, which checks the key with the web API, activates it, stores it through the AirKeys
 * manager and publishes AirKeysUpdatedEvent. Both API calls share the page-wide cancellation
 * token, which Destroy cancels and sets to null, so OnSave needs Destroy not to have run. Errors
 * are shown as alerts started on the main thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using ControllerSubModule.WebApi;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Exceptions;
using QuadeMex.Interfaces;
using QuadeMex.Models.AirKeys;
using QuadeMex.PrismEvents;
using XamBasePacket.Exceptions;
using XamBasePacket.Helpers;
using Xamarin.Essentials;
using AppResource = QuadeMex.Resources.AppResource;
using ErrorResource = QuadeMex.Resources.ErrorResource;

namespace QuadeMex.ViewModels.AirKeys
{
    public class AddAirKeyDetailsPageViewModel : SeltezoViewModelBase, IDestructible
    {
        /// <summary>
        /// Key received through navigation in Initialize; OnSave sends its Serial to the API,
        /// writes KeyName into it and then replaces it with the instance SaveAirKey returns.
        /// </summary>
        private AirKeyVm _airKey;
        private readonly IAirKeysManager _airKeysManager;
        private readonly IEventAggregator _eventAggregator;
        private readonly IWebApiService _webApiService;

        public AddAirKeyDetailsPageViewModel(INavigationService navigationService,
            ILogger logger,
            IPageDialogService pageDialogService,
            IUserDialogs userDialogs,
            IAirKeysManager airKeysManager,
            IEventAggregator eventAggregator,
            IWebApiService webApiService) : base(navigationService, logger, pageDialogService, userDialogs)
        {
            _airKeysManager = airKeysManager;
            _eventAggregator = eventAggregator;
            _webApiService = webApiService;
        }

        private string _keyName;

        public string KeyName
        {
            get => _keyName;
            set => SetProperty(ref _keyName, value);
        }

        private string _wiegand26;

        public string Wiegand26
        {
            get => _wiegand26;
            set => SetProperty(ref _wiegand26, value);
        }

        private string _wiegand34;

        public string Wiegand34
        {
            get => _wiegand34;
            set => SetProperty(ref _wiegand34, value);
        }

        private uint _serial;

        public uint Serial
        {
            get => _serial;
            set => SetProperty(ref _serial, value);
        }


        /// <summary>
        /// Cancelled and disposed in Destroy, which aborts a check or activation still in flight
        /// when the page goes away.
        /// </summary>
        private CancellationTokenSource _pageCts = new CancellationTokenSource();

        private ICommand _saveCommand;

        /// <summary>
        /// Disabled while IsBusy is true; ObservesProperty re-evaluates CanExecute whenever IsBusy
        /// changes.
        /// </summary>
        public ICommand SaveCommand =>
            _saveCommand ??= new DelegateCommand(
                    () => WrapTaskWithLoggingDefault(OnSave, nameof(SaveCommand)), () => !IsBusy)
                .ObservesProperty(() => IsBusy);

        private async Task OnSave()
        {
            try
            {
                ShowLoader();

                // An empty or null name stops the save before any network call; the finally block
                // still hides the loader.
                if (string.IsNullOrEmpty(KeyName))
                {
                    await PageDialogService.DisplayAlertAsync(AppResource.NameRequired, null, AppResource.Ok);
                    return;
                }

                // WrapTaskWithApiResponse is given this view model, and a failed response just
                // returns here with no further message from this method.
                var response =
                    await Task.Run(() => _webApiService.CheckAirKey(_airKey.Serial, _pageCts.Token).WrapTaskWithApiResponse(this));
                if (!response.IsSuccess) return;

                // HandleAuthResponse also receives the view model; a false result ends the save.
                if (!AuthHelper.HandleAuthResponse(response.Content, this))
                    return;

                // A false KeyStatus is treated as the key being activated already, so activation
                // is skipped and an error is shown.
                if (!response.Content.KeyStatus)
                {
                    DisplayError(AppResource.AirKeyAlreadyActivated);
                    return;
                }

                var activateResponse =
                    await Task.Run(() => _webApiService.ActivateAirKey(_airKey.Serial, _pageCts.Token)
                        .WrapTaskWithApiResponse(this));
                if (!activateResponse.IsSuccess) return;
                if (!AuthHelper.HandleAuthResponse(activateResponse.Content, this))
                    return;

                // The name is only applied after both API calls succeed, so a failed activation
                // leaves the key unnamed and not saved locally.
                _airKey.Name = KeyName;

                _airKey = await Task.Run(() => _airKeysManager.SaveAirKey(_airKey));
                // Published after the local save so listeners on AirKeysUpdatedEvent learn of the
                // new key.
                _eventAggregator.GetEvent<AirKeysUpdatedEvent>().Publish();

                await PageDialogService.DisplayAlertAsync(AppResource.KeyAdded, AppResource.KeyAddedNote,
                    AppResource.Ok);

                await NavigationService.GoBackToRootAsync();
            }
            catch (AirKeyException ake)
            {
                // Only AirKeyException and NoInternetException are caught here; any other
                // exception leaves OnSave and reaches WrapTaskWithLoggingDefault.
                DisplayError(ake);
            }
            catch (NoInternetException ie)
            {
                DisplayError(ie.Message);
            }
            finally
            {
                HideLoader();
            }
        }



        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Without the parameter, _airKey stays unset and the displayed codes stay empty;
            // OnSave later reads _airKey.Serial, not the Serial property.
            if (parameters.TryGetValue(nameof(AirKeyVm), out _airKey))
            {
                Wiegand26 = _airKey.Wiegand26;
                Wiegand34 = _airKey.Wiegand34;
                Serial = _airKey.Serial;
            }
        }

        /// <summary>
        /// Starts the alert on the main thread without waiting for it, choosing errorMessage, then
        /// the exception message, then a generic text, and still calls the base implementation with
        /// the same arguments.
        /// </summary>
        public override void DisplayError(Exception ex, string errorMessage = null, bool displayError = true)
        {
            if (displayError)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                    PageDialogService.DisplayAlertAsync(ErrorResource.Warning, errorMessage ?? ex?.Message ?? ErrorResource.UnknownError,
                        AppResource.Ok));
            }

            base.DisplayError(ex, errorMessage, displayError);
        }

        public void Destroy()
        {
            // Null-conditional calls let Destroy run more than once; after the first call the
            // field is null.
            _pageCts?.Cancel();
            _pageCts?.Dispose();
            _pageCts = null;
        }
    }
}
