/*
 * Lets the user add an AirKey either by scanning a code with the camera or by picking an image or
 * file. InitializeAsync checks and, if needed, requests camera permission, sets IsCameraAllowed
 * from the outcome and then switches IsScanning on. Scan results and picked files both end in
 * IAirKeysManager.ParseAndValidateAirKey, whose result is passed to AddAirKeyDetailsPage under the
 * key nameof(AirKeyVm). Validation failures arrive as AirKeyException and are shown as alerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using GoogleVisionBarCodeScanner;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Exceptions;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;
using QuadeMex.Models.AirKeys;
using QuadeMex.Resources;
using Xamarin.Essentials;

namespace QuadeMex.ViewModels.AirKeys
{
    public class AddAirKeyPageViewModel : SeltezoViewModelBase
    {
        private readonly IAirKeysManager _airKeysManager;

        public AddAirKeyPageViewModel(INavigationService navigationService,
            ILogger logger, IPageDialogService pageDialogService, IUserDialogs userDialogs,
            IAirKeysManager airKeysManager) : base(navigationService,
                logger, pageDialogService, userDialogs)
        {
            _airKeysManager = airKeysManager;
        }


        /// <summary>
        /// Set only during InitializeAsync from the permission outcome.
        /// </summary>
        private bool _isCameraAllowed;

        public bool IsCameraAllowed
        {
            get => _isCameraAllowed;
            set => SetProperty(ref _isCameraAllowed, value);
        }


        /// <summary>
        /// Set to true at the end of InitializeAsync and again after a rejected scan; this class
        /// never sets it to false.
        /// </summary>
        private bool _isScanning;

        public bool IsScanning
        {
            get => _isScanning;
            set => SetProperty(ref _isScanning, value);
        }

        private ICommand _scanResultCommand;

        /// <summary>
        /// Receives the barcodes found by the scanner; CanExecute depends on IsBusy and is
        /// re-evaluated whenever it changes.
        /// </summary>
        public ICommand ScanResultCommand =>
            _scanResultCommand ??= new DelegateCommand<List<BarcodeResult>>(
                    arg => WrapTaskWithLoggingDefault(() => OnScanResult(arg), nameof(ScanResultCommand)),
                    arg => !IsBusy)
                .ObservesProperty(() => IsBusy);


        private async Task OnScanResult(List<BarcodeResult> scanResult)
        {
            // Only the first barcode is used; a null or empty list returns without any message.
            var source = scanResult?.FirstOrDefault();
            if (source == null) return;

            try
            {
                var result = await _airKeysManager.ParseAndValidateAirKey(source.RawValue);

                // Navigation only happens when parsing succeeds; the parsed key travels as the
                // AirKeyVm parameter that AddAirKeyDetailsPage reads in Initialize.
                await NavigationService.NavigateAsync("AddAirKeyDetailsPage",
                    new NavigationParameters {{nameof(AirKeyVm), result}});
            }
            catch (AirKeyException ake)
            {
                // A bad code is logged as a warning and reported, and scanning is switched on
                // again so the user can retry without leaving the page.
                Log.LogWarning(ake, nameof(OnScanResult));
                await DisplayErrorAsync(ake);
                IsScanning = true;
            }
        }



        private ICommand _pickFileCommand;

        public ICommand PickFileCommand =>
            _pickFileCommand ??= new DelegateCommand(
                    () => WrapTaskWithLoggingDefault(OnPickFile, nameof(PickFileCommand)), () => !IsBusy)
                .ObservesProperty(() => IsBusy);

        private async Task OnPickFile()
        {
            // Item1 carries the chosen source and Item2 tells whether it is an image; a null Item1
            // means nothing was chosen.
            var result = await this.ChooseAirKeyImageOrFile(PageDialogService);
            if (result.Item1 == null) return;

            try
            {
                // Images are decoded for barcodes and then go through OnScanResult, which catches
                // its own AirKeyException, so the catch below covers mainly a file parsed
                // directly.
                if (result.Item2)
                {
                    var barcodeResult = await Methods.ScanFromImage(result.Item1);
                    await OnScanResult(barcodeResult);
                    return;
                }

                // Non-image choices are handed to the parser as they are.
                var key = await _airKeysManager.ParseAndValidateAirKey(result.Item1);

                await NavigationService.NavigateAsync("AddAirKeyDetailsPage",
                    new NavigationParameters {{nameof(AirKeyVm), key}});
            }
            catch (AirKeyException ake)
            {
                DisplayError(ake);
            }
        }


        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            var cameraStatus = await Permissions.CheckStatusAsync<Permissions.Camera>();

            // When permission is missing, a rationale alert comes first if the platform says one
            // should be shown, then the system request runs on the main thread.
            if (cameraStatus != PermissionStatus.Granted)
            {
                if (Permissions.ShouldShowRationale<Permissions.Camera>())
                {
                    await MainThread.InvokeOnMainThreadAsync(() =>
                        PageDialogService.DisplayAlertAsync("Permission required",
                            "We need access to Camera to perform QR code scanning", "Ok"));
                }

                cameraStatus = await MainThread.InvokeOnMainThreadAsync(Permissions.RequestAsync<Permissions.Camera>);
                if (cameraStatus == PermissionStatus.Granted)
                {
                    IsCameraAllowed = true;
                }
                else
                {
                    // A refusal leaves IsCameraAllowed false and warns that the feature stays off
                    // until permission is granted in system settings.
                    IsCameraAllowed = false;
                    await MainThread.InvokeOnMainThreadAsync(() =>
                        PageDialogService.DisplayAlertAsync("Permission warning",
                            "Some feature of the app will be unavailable until permission granted. You can grant permissions in System App Settings",
                            "Ok"));
                }
            }
            else
            {
                IsCameraAllowed = true;
            }

            // Scanning is switched on whatever the permission result, before the base
            // initialization runs.
            IsScanning = true;
            await base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Starts the alert on the main thread without awaiting it, falling back from errorMessage
        /// to the exception message to a generic text, then calls the base method.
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
    }
}
