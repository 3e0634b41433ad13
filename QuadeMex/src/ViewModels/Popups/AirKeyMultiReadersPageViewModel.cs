/*
 * Lets the user pick one of an air key's readers and open it over Bluetooth. Initialize copies the
 * reader list from the AirKeyVm parameter, and SelectReaderCommand runs OnSelectReader for the
 * chosen reader. The outcome is written to the history repository as an app-button open. All
 * Bluetooth calls share the page's cancellation source, which Destroy cancels and then nulls; a
 * null source afterwards is how a cancellation caused by leaving the page is told apart from other
 * cancellations.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Exceptions;
using QuadeMex.Helpers;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.AirKeys;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Resources;
using QuadeMex.ViewModels.AirKeys;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;

namespace QuadeMex.ViewModels.Popups
{
    public class AirKeyMultiReadersPageViewModel : SeltezoViewModelBase, IDestructible
    {
        private readonly IBluetoothManager _bluetoothManager;
        private readonly IHistoryRepo _historyRepo;
        private List<AirReaderVm> _readers;
        private ICommand _selectReaderCommand;
        /// <summary>
        /// Cancelled and set to null in Destroy; OnSelectReader checks for null to decide whether a
        /// cancellation gets an error message.
        /// </summary>
        private CancellationTokenSource _pageCts = new CancellationTokenSource();
        public AirKeyMultiReadersPageViewModel(INavigationService navigationService, ILogger logger, 
            IPageDialogService pageDialogService,
            IUserDialogs userDialogs, IBluetoothManager bluetoothManager, IHistoryRepo historyRepo) :
            base(navigationService, logger, pageDialogService, userDialogs)
        {
            _bluetoothManager = bluetoothManager;
            _historyRepo = historyRepo;
        }

        public List<AirReaderVm> Readers
        {
            get => _readers;
            set => SetProperty(ref _readers, value);
        }

        public ICommand SelectReaderCommand
        {
            get
            {
                // ObservesProperty re-evaluates the can-execute check whenever IsBusy changes, so
                // taps are ignored while a previous open is still running.
                return _selectReaderCommand ??= new DelegateCommand<AirReaderVm>(
                        arg => WrapTaskWithLoggingDefault(() => OnSelectReader(arg), "SelectReaderCommand"),
                        arg => !IsBusy)
                    .ObservesProperty(() => IsBusy);
            }
        }

        private async Task OnSelectReader(AirReaderVm reader)
        {
            if (reader == null) return;
            try
            {
                // 0 means the open succeeded; 1 to 4 each name one kind of failure, set by the
                // catch blocks below and handled by the switch after the try.
                byte error = 0;
                BleCommandResult res;
                try
                {
                    ShowLoader();
                    var policy = PollyHelper.GetBlePolicy();
                    // The open call runs through the policy from PollyHelper.GetBlePolicy, and the
                    // page token lets Destroy abort it.
                    res = await policy.ExecuteAsync<BleCommandResult>(() => _bluetoothManager.Open(reader.Id,
                        OpenByMode.AppButton, _pageCts.Token));
                    // History writes run on a worker thread; a successful open records the result
                    // the reader actually returned.
                    await Task.Run(() => _historyRepo.AddAirKeyRecord(reader.AirKeyMetadata.Id, res, OpenByMode.AppButton));
                }
                catch (SelteZoBleException e) when (e.Code == BleErrorCode.Unavailable)
                {
                    // The specific BLE codes are filtered first; any other SelteZoBleException
                    // falls through to the general catch and becomes 3.
                    error = 1;
                }
                catch (SelteZoBleException e) when (e.Code == BleErrorCode.OpenByModeNotAllowed)
                {
                    error = 2;
                }
                catch (SelteZoBleException)
                {
                    error = 3;
                }
                catch (TaskCanceledException)
                {
                    error = 4;
                }

                // Failed opens are still logged with NoContent as the result, so every attempt
                // except a cancelled one leaves a history entry.
                switch (error)
                {
                    case 1:
                        // BluetoothNotAvailable
                        DisplayError(AppResource.BluetoothNotAvailable);
                        await Task.Run(() => _historyRepo.AddAirKeyRecord(reader.AirKeyMetadata.Id,
                            BleCommandResult.NoContent, OpenByMode.AppButton));
                        break;
                    case 2:
                        //OpenByModeNotAllowed
                        DisplayError(AppResource.OpenByModeNotAllowed);
                        await Task.Run(() => _historyRepo.AddAirKeyRecord(reader.AirKeyMetadata.Id,
                            BleCommandResult.NoContent, OpenByMode.AppButton));
                        break;
                    case 3:
                        //BLEConnectionFailed
                        DisplayError(ErrorResource.BLEConnectionFailed);
                        await Task.Run(() => _historyRepo.AddAirKeyRecord(reader.AirKeyMetadata.Id,
                            BleCommandResult.NoContent, OpenByMode.AppButton));
                        break;

                    // A cancellation writes no history. The error is shown only while the page is
                    // alive; a cancellation started by Destroy, which nulls the field right after
                    // cancelling, normally shows nothing.
                    case 4:
                        if (_pageCts != null)
                        {
                            await DisplayErrorAsync(ErrorResource.BLEConnectionFailed);
                        }

                        break;
                }
            }
            finally
            {
                // Runs on success and on any exception, so the loader shown above is always
                // dismissed.
                HideLoader();
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.TryGetValue("AirKeyVm", out AirKeyVm key))
            {
                Readers = key.Readers;
            }
        }

        /// <summary>
        /// Aborts any pending Bluetooth open when the page is torn down. Nulling the source also
        /// marks the view model as destroyed for the cancellation branch.
        /// </summary>
        public void Destroy()
        {
            _pageCts?.Cancel();
            _pageCts?.Dispose();
            _pageCts = null;
        }
    }
}
