/*
 * Lists the air keys stored in the local database and handles taps on them. InitializeAsync runs
 * UpdateListData on a background task, and the base class's refresh command calls UpdateListData
 * as well. Every AirKeysUpdatedEvent or AirReadersUpdateEvent runs InitializeAsync again, and
 * Destroy removes those two subscriptions. Tapping an initialized key with a single reader opens
 * it over Bluetooth under a retry policy and writes a history record whether or not the open
 * succeeds. A key with several readers, or one not yet initialized, leads to another page instead.
 * The key commands are disabled while IsBusy is set.
 */
using AutoMapper;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using FourTwenty.Core.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Polly;
using Polly.Wrap;
using QuadeMex.Constants;
using QuadeMex.Enums;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Exceptions;
using QuadeMex.Helpers;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models.AirKeys;
using QuadeMex.PrismEvents;
using QuadeMex.Resources;
using Xamarin.Essentials;

namespace QuadeMex.ViewModels
{
    public class AirKeysPageViewModel : BaseHomePageViewModel<AirKeyVm, Entities.AirReader>, IDestructible
    {
        private readonly IPlatformParameters _platformParameters;
        private readonly IMapper _mapper;
        private readonly ISeltezoDbContextFactory _dataContextFactory;
        private readonly IBluetoothManager _bluetoothManager;
        private readonly IHistoryRepo _historyRepo;

        /// <summary>
        /// Always true, so the base OnRefresh reloads this list whenever the refresh command runs.
        /// </summary>
        public override bool IsRefreshEnabled => true;

        public AirKeysPageViewModel(
            INavigationService navigationService,
            ILogger logger,
            IPageDialogService pageDialogService,
            IEncryptionService encryptionService,
            IEventAggregator eventAggregator,
            IPlatformParameters platformParameters,
            IMapper mapper,
            ISeltezoDbContextFactory dataContextFactory,
            IUserDialogs userDialogs,
            IBluetoothManager bluetoothManager,
            IHistoryRepo historyRepo) : base(navigationService, logger, pageDialogService, encryptionService, eventAggregator, userDialogs)
        {
            _platformParameters = platformParameters;
            _mapper = mapper;
            _dataContextFactory = dataContextFactory;
            _bluetoothManager = bluetoothManager;
            _historyRepo = historyRepo;
            // With ThreadOption.PublisherThread, KeysUpdated runs on whichever thread published
            // the event. Both subscriptions are removed in Destroy.
            EventAggregator.GetEvent<AirKeysUpdatedEvent>().Subscribe(KeysUpdated, ThreadOption.PublisherThread);
            EventAggregator.GetEvent<AirReadersUpdateEvent>().Subscribe(KeysUpdated, ThreadOption.PublisherThread);
        }

        private ICommand _keyDetailsCommand;

        /// <summary>
        /// The command is built on first access and cached in _keyDetailsCommand. Because of
        /// ObservesProperty, CanExecute is checked again each time IsBusy changes.
        /// </summary>
        public ICommand DetailsCommand => _keyDetailsCommand ??= new DelegateCommand<AirKeyVm>(
            (arg) =>
            {
                WrapTaskWithLoggingDefault(() => OnKeyDetails(arg), nameof(DetailsCommand));
            },
            (arg) => !IsBusy)
                .ObservesProperty(() => IsBusy);

        private async Task OnKeyDetails(AirKeyVm key)
        {
            if (key == null) return;
            // The key is passed under the name "AirKeyVm", taken from nameof, so the target page
            // reads it by that name.
            await NavigationService.NavigateAsync("AirKeyControlPage", (nameof(AirKeyVm), key));
        }
        private ICommand _cardTappedCommand;
        public ICommand CardTappedCommand => _cardTappedCommand ??= new DelegateCommand<AirKeyVm>(
            (arg) =>
            {
                WrapTaskWithLoggingDefault(() => OnCardTapped(arg), nameof(CardTappedCommand));
            },
            (arg) => !IsBusy)
                .ObservesProperty(() => IsBusy);

        /// <summary>
        /// Picks the action from the key's state. An uninitialized key opens the initialize popup.
        /// A key with more than one reader opens the multi-reader page. Any other key opens its
        /// first reader.
        /// </summary>
        private async Task OnCardTapped(AirKeyVm key)
        {
            if (key == null) return;
            if (key.IsInitialized)
            {
                if (key.Readers.Count > 1)
                {
                    await NavigationService.NavigateAsync("AirKeyMultiReadersPage", (nameof(AirKeyVm), key));
                    return;
                }

                try
                {
                    // The open call runs inside the policy from PollyHelper.GetBlePolicy. The
                    // result it returns is what the history record stores.
                    var res = await PollyHelper.GetBlePolicy()
                        .ExecuteAsync(() => _bluetoothManager.Open(key.Readers.First().Id, OpenByMode.AppButton));
                    
                    // The history write runs on a thread-pool task and is awaited before the
                    // method returns.
                    await Task.Run(() => _historyRepo.AddAirKeyRecord(key.Id, res, OpenByMode.AppButton));
                }
                catch (SelteZoBleException e) when (e.Code == BleErrorCode.Unavailable)
                {
                    await Task.Run(() => _historyRepo.AddAirKeyRecord(key.Id, BleCommandResult.NoContent, OpenByMode.AppButton));
                    await DisplayErrorAsync(AppResource.BluetoothNotAvailable);
                }
                catch (SelteZoBleException e) when (e.Code == BleErrorCode.OpenByModeNotAllowed)
                {
                    await Task.Run(() => _historyRepo.AddAirKeyRecord(key.Id, BleCommandResult.NoContent, OpenByMode.AppButton));
                    await DisplayErrorAsync(AppResource.OpenByModeNotAllowed);
                }
                catch (SelteZoBleException)
                {
                    await Task.Run(() => _historyRepo.AddAirKeyRecord(key.Id, BleCommandResult.NoContent, OpenByMode.AppButton));
                    await DisplayErrorAsync(ErrorResource.BLEConnectionFailed);
                }
            }
            else
            {
                await NavigationService.NavigateAsync("AirReaderInitializePopup", (nameof(AirKeyVm), key));
            }
        }

        /// <summary>
        /// Shows the loader while navigating to AddAirKeyPage. Any exception is logged and shown as
        /// an unknown error, and finally hides the loader in every case.
        /// </summary>
        protected override async void OnChooseFile()
        {
            try
            {
                ShowLoader();
                await NavigationService.NavigateAsync("AddAirKeyPage");
            }
            catch (Exception e)
            {
                Log.LogError(e, nameof(OnChooseFile));
                DisplayError(ErrorResource.UnknownError);
            }
            finally
            {
                HideLoader();
            }
        }

        protected override async ValueTask UpdateListData(AirKeyVm selectedKey, bool force)
        {
            // The context is disposed asynchronously when the method ends, after the query has
            // finished.
            await using ISeltezoDbContext context = _dataContextFactory.CreateSelteZoDbContext();
            {
                // The query loads every key's metadata without tracking, and Include brings each
                // key's Readers in the same query. The mapped AirKeyVm objects therefore carry the
                // reader lists that OnCardTapped counts and opens.
                var keys = _mapper.Map<List<AirKeyVm>>(await context.AirKeysMetadata
                    .AsNoTracking()
                    .Include(d => d.Readers)
                    .ToListAsync());
                // Keys is replaced with a new collection rather than changed in place. The
                // assignment is posted to the main thread because both callers run this method
                // inside Task.Run.
                MainThread.BeginInvokeOnMainThread(() => { Keys = new ObservableCollection<AirKeyVm>(keys); });
            }
        }

        /// <summary>
        /// IsBusy is set for the whole call, which disables the key commands. When the platform
        /// reports a non-empty FilePath the load is skipped, and finally still clears IsBusy.
        /// Exceptions are logged but no message is shown.
        /// </summary>
        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            try
            {
                IsBusy = true;
                if (!string.IsNullOrEmpty(_platformParameters.FilePath))
                {
                    return;
                }
                await Task.Run(async () =>
                {
                    await UpdateListData(SelectedKey, true);
                });
            }
            catch (Exception ex)
            {
                Log.LogError(ex, nameof(InitializeAsync));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void KeysUpdated()
        {
            // The returned task is not awaited, so the publisher does not wait for the reload.
            // Errors are already logged inside InitializeAsync.
            InitializeAsync(null).ConfigureAwait(false);
        }

        public void Destroy()
        {
            EventAggregator.GetEvent<AirKeysUpdatedEvent>().Unsubscribe(KeysUpdated);
            EventAggregator.GetEvent<AirReadersUpdateEvent>().Unsubscribe(KeysUpdated);
        }

        /// <summary>
        /// A change of selection needs no action on this page.
        /// </summary>
        protected override void OnSelectedKeyChanged()
        {
        }
    }
}
