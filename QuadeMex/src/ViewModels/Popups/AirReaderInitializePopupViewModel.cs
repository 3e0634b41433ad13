/*
 * Scans for nearby Bluetooth readers and initializes the one the user picks for an air key.
 * InitializeAsync checks Bluetooth availability and location permission, then starts a background
 * scan whose discovered devices collect in BleDevices. Selecting a device initializes the reader
 * with the key and rejects a serial already registered for that key. On success it replaces this
 * popup with the finish popup, which carries a new AirReaderVm. Scanning and initialization share
 * the page cancellation source; Destroy cancels and nulls it, which ends the scan and suppresses
 * the error that cancellation would otherwise show.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Plugin.BLE.Abstractions.Contracts;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Exceptions;
using QuadeMex.Extensions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.AirKeys;
using QuadeMex.Resources;
using QuadeMex.ViewModels.AirKeys;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuadeMex.ViewModels.Popups
{
    public class AirReaderInitializePopupViewModel : SeltezoViewModelBase, IDestructible
    {
        private readonly IBluetoothManager _bluetoothManager;
        private readonly IAirKeysManager _airKeysManager;
        /// <summary>
        /// Set from the AirKeyVm navigation parameter; its Key and Id are used when initializing a
        /// device and when checking uniqueness.
        /// </summary>
        private AirKeyVm _keyVm;
        private bool _isInitialized;
        private bool _isScanning;
        private IDevice _selectedDevice;
       
        /// <summary>
        /// Shared by StartBleScanning and InitializeReader; null after Destroy.
        /// </summary>
        private CancellationTokenSource _pageCts = new CancellationTokenSource();
        public AirReaderInitializePopupViewModel(INavigationService navigationService, ILogger logger,
            IPageDialogService pageDialogService,
            IUserDialogs userDialogs, IBluetoothManager bluetoothManager, IAirKeysManager airKeysManager) :
            base(navigationService, logger, pageDialogService, userDialogs)
        {
            _bluetoothManager = bluetoothManager;
            _airKeysManager = airKeysManager;
        }

        public bool IsInitialized
        {
            get => _isInitialized;
            set => SetProperty(ref _isInitialized, value);
        }

        public bool IsScanning
        {
            get => _isScanning;
            set => SetProperty(ref _isScanning, value);
        }

        public IDevice SelectedDevice
        {
            get => _selectedDevice;
            // IsDeviceSelected is computed from SelectedDevice, so its change is raised together
            // with it.
            set => SetProperty(ref _selectedDevice, value, () => RaisePropertyChanged(nameof(IsDeviceSelected)));
        }
        

        public bool IsDeviceSelected => SelectedDevice != null;

        private ObservableCollection<IDevice> _bleDevices = new ObservableCollection<IDevice>();

        public ObservableCollection<IDevice> BleDevices
        {
            get => _bleDevices;
            set => SetProperty(ref _bleDevices, value);
        }

        private ICommand _cancelCommand;

        public ICommand CancelCommand
        {
            get
            {
                // Cancel only navigates back; stopping the scan is left to Destroy, which cancels
                // the page token.
                return _cancelCommand ??= new DelegateCommand(() => WrapTaskWithLoggingDefault(OnCancel, "CancelCommand"), () => !IsBusy);
            }
        }

        private Task OnCancel() => NavigationService.GoBackAsync();

        private ICommand _selectBleCommand;

        public ICommand SelectBleCommand
        {
            get
            {
                return _selectBleCommand ??= new DelegateCommand<IDevice>(
                        arg => WrapTaskWithLoggingDefault(() => OnSelectBle(arg), "SelectBleCommand"),
                        arg => !IsBusy)
                    .ObservesProperty(() => IsBusy);
            }
        }

        private async Task OnSelectBle(IDevice device)
        {
            // Set before the null check, so a null argument also clears the selection, and
            // IsDeviceSelected stays true while the chosen reader is being initialized.
            SelectedDevice = device;
            if (SelectedDevice == null) return;
      
            // 0 means success; 1 is a duplicate reader, 2 any other BLE failure, 3 a cancellation.
            byte error = 0;
            AirKeyInitializeResult result;
            try
            {
                result = await _bluetoothManager.InitializeReader(device, _keyVm.Key, _pageCts.Token);
                // The uniqueness check runs off the UI thread and compares the serial reported by
                // the device with readers already stored for this key. A duplicate is turned into
                // a BLE exception so it shares the error path below.
                if (!await Task.Run(() => _airKeysManager.IsReaderUnique(_keyVm.Id, result.Serial)))
                {
                    throw new SelteZoBleException("Reader already added", BleErrorCode.ReaderDuplicate);
                }

                // Closes this popup before opening the finish popup, so this popup is no longer on
                // the stack behind it.
                await NavigationService.GoBackAsync();
                // The new reader starts with no current open modes. Its allowed modes, serial, id
                // and name come from the device's initialization result, and the name can be
                // edited on the finish popup.
                await NavigationService.NavigateAsync(
                    "AirReaderInitializeFinishPopup",
                    ("AirKeyVm", _keyVm),
                    ("AirReaderVm",
                        new AirReaderVm()
                        {
                            AirKeyMetadataId = _keyVm.Id,
                            DeviceSerial = result.Serial,
                            AllowedModes = result.Modes,
                            DeviceId = result.Id,
                            CurrentModes = OpenByMode.None,
                            Name = result.Name,
                        })
                );
            }
            catch (SelteZoBleException e) when (e.Code == BleErrorCode.ReaderDuplicate)
            {
                error = 1;
            }
            catch (SelteZoBleException)
            {
                error = 2;
            }
            catch (TaskCanceledException)
            {
                error = 3;
            }

            // Every failure clears the selection so another device can be tried.
            switch (error)
            {
                case 1:
                    //ReaderAlreadyAdded
                    await DisplayErrorAsync(ErrorResource.ReaderAlreadyAdded);
                    SelectedDevice = null;
                    break;
                case 2:
                    //BLEConnectionFailed
                    await DisplayErrorAsync(ErrorResource.BLEConnectionFailed);
                    SelectedDevice = null;
                    break;
                case 3:
                    // Shows an error only while the page is alive; after Destroy the field is null
                    // and the cancellation stays silent.
                    if (_pageCts != null)
                    {
                        await DisplayErrorAsync(ErrorResource.BLEConnectionFailed);
                    }

                    SelectedDevice = null;
                    break;
            }

            
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            // Without the key parameter the method returns before scanning and before the base
            // initialization.
            if (!parameters.TryGetValue("AirKeyVm", out _keyVm))
                return;
            // Throwing stops initialization after the error has been queued for display, so no
            // scan starts.
            if (!_bluetoothManager.IsBleAvailable)
            {
                DisplayError(AppResource.BluetoothNotAvailable);
                throw new SelteZoBleException("BLE not available or disabled", BleErrorCode.Unavailable);
            }

            // Location permission is requested before any scan; a refusal ends initialization with
            // NoPermissionException.
            if (!await PageDialogService.AskForLocationWhenInUsePermission())
            {
                throw new NoPermissionException(AppResource.PermissionDenied);
            }
            // Started without awaiting, so initialization finishes while scanning continues. Scan
            // errors are handled inside StartLoadingBle.
            StartLoadingBle().ConfigureAwait(false);
            await base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Same alert handling as the finish popup: marshalled to the main thread when needed,
        /// shown without awaiting, then passed to the base handler.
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
        /// Only IsBusy is toggled, and the select command observes it.
        /// </summary>
        public override void ShowLoader()
        {
            IsBusy = true;
        }

        public override void HideLoader()
        {
            IsBusy = false;
        }

        private async Task StartLoadingBle()
        {
            try
            {
                byte error = 0;
                try
                {
                    // Subscribing before the scan starts means devices reported right away are not
                    // missed.
                    IsScanning = true;
                    _bluetoothManager.DeviceDiscovered += BleAdapterOnDeviceDiscovered;
                    await _bluetoothManager.StartBleScanning(_pageCts.Token);
                }
                catch (SelteZoBleException e) when (e.Code == BleErrorCode.Unavailable)
                {
                    error = 1;
                }
                catch (SelteZoBleException)
                {
                    error = 2;
                }
                catch (TaskCanceledException)
                {
                }

                // A cancellation leaves error at 0, so stopping the scan through the page token
                // shows nothing.
                switch (error)
                {
                    case 1:
                        // BluetoothNotAvailable
                        await DisplayErrorAsync(AppResource.BluetoothNotAvailable);
                        break;
                    case 2:
                        //BLEConnectionFailed
                        await DisplayErrorAsync(ErrorResource.BLEConnectionFailed);
                        break;
                }
            }
            finally
            {
                // Unsubscribing in finally runs on every exit, so later discoveries no longer
                // reach this view model once its scan has ended.
                IsScanning = false;
                _bluetoothManager.DeviceDiscovered -= BleAdapterOnDeviceDiscovered;
            }
        }

        private void BleAdapterOnDeviceDiscovered(object sender, Plugin.BLE.Abstractions.EventArgs.DeviceEventArgs e)
        {
            // A device may be reported more than once; Contains uses IDevice equality, so each
            // device is listed once.
            if (!BleDevices.Contains(e.Device))
            {
                BleDevices.Add(e.Device);
            }
        }

        /// <summary>
        /// Ends any running scan or initialization when the page is torn down. The null field then
        /// marks the page as destroyed for the cancellation branches.
        /// </summary>
        public void Destroy()
        {
            _pageCts?.Cancel();
            _pageCts?.Dispose();
            _pageCts = null;
        }
    }
}
