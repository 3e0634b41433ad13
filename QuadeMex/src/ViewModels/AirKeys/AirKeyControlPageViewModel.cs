/*
 * Shows one AirKey with its readers and access history, and lets the user copy its codes, rename
 * it, add or open readers and delete it. InitializeAsync takes the key from navigation, runs the
 * base initialization and then loads history from IHistoryRepo. UpdateData reloads the key and its
 * readers from the database whenever AirReadersUpdateEvent fires, through a subscription made in
 * the constructor and removed in Destroy. Deletion takes two steps: DeleteCommand opens a
 * confirmation popup, and OnNavigatedTo performs the removal when it receives a positive answer.
 * Changes to keys are announced with AirKeysUpdatedEvent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Prism.AppModel;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models.AirKeys;
using QuadeMex.PrismEvents;
using QuadeMex.Views.Popups;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppResource = QuadeMex.Resources.AppResource;

namespace QuadeMex.ViewModels.AirKeys
{
    public class AirKeyControlPageViewModel : BaseAirKeyViewModel, IDestructible, IApplicationLifecycleAware
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly ISeltezoDbContextFactory _contextFactory;
        private readonly IMapper _mapper;
        private readonly IHistoryRepo _historyRepo;

        public AirKeyControlPageViewModel(INavigationService navigationService,
            ILogger logger, IPageDialogService pageDialogService,
            IUserDialogs userDialogs, IEventAggregator eventAggregator,
            IMapper mapper, ISeltezoDbContextFactory contextFactory, IAirKeysManager airKeysManager,
            IHistoryRepo historyRepo, IMacsBeaconService beaconService, ILocalDeviceService localDeviceService) :
            base(navigationService, logger, pageDialogService, userDialogs, airKeysManager, beaconService,
                localDeviceService)
        {
            _eventAggregator = eventAggregator;
            _mapper = mapper;
            _contextFactory = contextFactory;

            // Handled on the UI thread because UpdateData assigns the bound Key property; paired
            // with the Unsubscribe in Destroy.
            _eventAggregator.GetEvent<AirReadersUpdateEvent>()
                .Subscribe(UpdateData, ThreadOption.UIThread);

            _historyRepo = historyRepo;
        }


        /// <summary>
        /// Filled directly by InitializeAsync, which bypasses SetProperty, and replaced as a whole
        /// by UpdateData with a freshly mapped instance.
        /// </summary>
        private AirKeyVm _key;

        public AirKeyVm Key
        {
            get => _key;
            set => SetProperty(ref _key, value);
        }


        private List<AirKeyHistory> _history;

        public List<AirKeyHistory> History
        {
            get => _history;
            set => SetProperty(ref _history, value);
        }


        private ICommand _addReaderCommand;

        public ICommand AddReaderCommand =>
            _addReaderCommand ??= new DelegateCommand(
                    () => WrapTaskWithLoggingDefault(OnAddReader, nameof(AddReaderCommand)), () => !IsBusy)
                .ObservesProperty(() => IsBusy);

        /// <summary>
        /// Passes the current key as the AirKeyVm parameter to AirReaderInitializePopup.
        /// </summary>
        private async Task OnAddReader()
        {
            await NavigationService.NavigateAsync("AirReaderInitializePopup",
                new NavigationParameters {{nameof(AirKeyVm), Key}});
        }


        private ICommand _selectReaderCommand;

        public ICommand SelectReaderCommand =>
            _selectReaderCommand ??= new DelegateCommand<AirReaderVm>(
                    arg => WrapTaskWithLoggingDefault(() => OnSelectReader(arg), nameof(SelectReaderCommand)),
                    arg => !IsBusy)
                .ObservesProperty(() => IsBusy);

        private async Task OnSelectReader(AirReaderVm reader)
        {
            // A null selection is ignored.
            if (reader == null) return;

            await NavigationService.NavigateAsync("AirReaderDetailsPage",
                new NavigationParameters {{nameof(AirReaderVm), reader}});
        }


        private ICommand _deleteCommand;

        public ICommand DeleteCommand =>
            _deleteCommand ??= new DelegateCommand(
                    () => WrapTaskWithLoggingDefault(OnDelete, nameof(DeleteCommand)), () => !IsBusy)
                .ObservesProperty(() => IsBusy);

        private async Task OnDelete()
        {
            // Only opens the confirmation; OnNavigatedTo looks for InfoActionKey and PopupValue
            // parameters to carry out the deletion.
            await NavigationService.NavigateAsync("InfoActionPopup",
                new NavigationParameters
                {
                    {
                        nameof(InfoActionOptions),
                        new InfoActionOptions {
                            Value = Key,
                            FormattedText = new FormattedString
                            {
                                Spans = { new Span
                                       {
                                           // The first span is a bold, medium-size heading; the
                                           // second fills the SureDeleteKey format with the
                                           // literal text AirKey.
                                           Text = $"{AppResource.Delete}\n",
                                           FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Span)),
                                           FontFamily = (string)Application.Current.Resources["BoldFont"]
                                       },
                                    new Span {Text = string.Format(AppResource.SureDeleteKey,"AirKey"),
                                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span))}}
                            },
                            FrameText = new FormattedString
                            {
                                Spans = { new Span
                                {
                                    // The frame shows the key's name, or a dash when it has none.
                                    Text = $"{AppResource.Name} ",
                                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span)),
                                },
                                    new Span {Text = $"{Key.Name ?? "-"}",
                                        FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Span)),
                                        FontFamily = (string)Application.Current.Resources["BoldFont"]}}
                            }
                        }
                    }
                });
        }


        private ICommand _copyToClipboardCommand;

        /// <summary>
        /// No ObservesProperty is attached here, so CanExecute is re-queried only when something
        /// raises CanExecuteChanged.
        /// </summary>
        public ICommand CopyToClipboardCommand =>
            _copyToClipboardCommand ??= new DelegateCommand<WiegandType?>(
                arg => WrapTaskWithLoggingDefault(() => OnCopyToClipboard(arg), nameof(CopyToClipboardCommand)),
                arg => !IsBusy);

        private async Task OnCopyToClipboard(WiegandType? code)
        {
            // Null and Unknown are ignored; each known type copies the matching text and publishes
            // a Copied toast, and Serial is converted with ToString.
            if (code == null || code == WiegandType.Unknown) return;

            switch (code)
            {
                case WiegandType.Wiegand26:
                    await Clipboard.SetTextAsync(Key.Wiegand26);
                    _eventAggregator.GetEvent<DisplayToastEvent>().Publish(AppResource.Copied);
                    break;
                case WiegandType.Wiegand34:
                    await Clipboard.SetTextAsync(Key.Wiegand34);
                    _eventAggregator.GetEvent<DisplayToastEvent>().Publish(AppResource.Copied);
                    break;
                case WiegandType.Serial:
                    await Clipboard.SetTextAsync(Key.Serial.ToString());
                    _eventAggregator.GetEvent<DisplayToastEvent>().Publish(AppResource.Copied);
                    break;
            }
        }


        private ICommand _saveNameCommand;

        public ICommand SaveNameCommand =>
            _saveNameCommand ??= new DelegateCommand<bool?>(
                    arg => WrapTaskWithLoggingDefault(() => OnSaveName(arg), nameof(SaveNameCommand)), arg => !IsBusy)
                .ObservesProperty(() => IsBusy);

        private async Task OnSaveName(bool? arg)
        {
            // Only an explicit false saves; null or true returns at once, and Key.Name is written
            // as it stands.
            if (arg == null || arg.Value) return;

            try
            {
                // Set by hand here and cleared in finally, so commands observing IsBusy recover
                // even if the database call throws.
                IsBusy = true;
                await Task.Run(async () =>
                {
                    // A fresh context for each operation, disposed asynchronously when the lambda
                    // ends.
                    await using var context = _contextFactory.CreateSelteZoDbContext();

                    // FindAsync looks the metadata up by primary key; the Name change on the
                    // tracked entity is persisted by CommitAsync.
                    var key = await context.AirKeysMetadata.FindAsync(Key.Id);
                    key.Name = Key.Name;

                    await context.CommitAsync();
                });

                _eventAggregator.GetEvent<AirKeysUpdatedEvent>().Publish();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Event handler, hence async void; the query runs on a worker thread and Key is assigned
        /// after the await.
        /// </summary>
        private async void UpdateData()
        {
            AirKeyMetadata metadata = null;

            await Task.Run(async () =>
            {
                await using var context = _contextFactory.CreateSelteZoDbContext();

                // AsNoTracking reads without change tracking since the entity is only mapped, and
                // Include loads Readers so the mapped AirKeyVm carries the reader list.
                metadata = await context.AirKeysMetadata
                    .AsNoTracking()
                    .Include(d => d.Readers)
                    .FirstOrDefaultAsync(d => d.Id == Key.Id);
            });

            // If the key is no longer in the database, Key is left unchanged.
            if (metadata != null)
            {
                Key = _mapper.Map<AirKeyVm>(metadata);
            }
        }


        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            // TryGetValue writes the field directly, so PropertyChanged is raised by hand for
            // bindings to see the new key.
            if (parameters.TryGetValue(nameof(AirKeyVm), out _key))
            {
                RaisePropertyChanged(nameof(Key));
            }

            await base.InitializeAsync(parameters);

            // Runs after base initialization and reads Key.Id, so it relies on Key having been
            // set.
            var records = await Task.Run(() => _historyRepo.GetAirRecords(Key.Id));
            History = _mapper.Map<List<AirKeyHistory>>(records);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Both parameters must be present; removal runs only when InfoActionKey is true and
            // PopupValue is a non-null key, and it removes Key, this page's own key.
            if (parameters.TryGetValue("InfoActionKey", out bool infoActionKey) &&
                parameters.TryGetValue("PopupValue", out AirKeyVm key))
            {
                if (infoActionKey && key != null)
                {
                    try
                    {
                        ShowLoader();
                        // Removal and StopDetectingIfNeeded run in that order on a worker thread;
                        // the event and back navigation follow only if both finish.
                        await Task.Run(async () =>
                        {
                            await AirKeysManager.RemoveKey(Key);
                            await StopDetectingIfNeeded();
                        });
                        _eventAggregator.GetEvent<AirKeysUpdatedEvent>().Publish();

                        await NavigationService.GoBackAsync();
                    }
                    catch (Exception ex)
                    {
                        // Any failure is only logged; the page stays open and the loader is hidden
                        // in finally.
                        Log.LogError(ex, "Failed to delete key");
                    }
                    finally
                    {
                        HideLoader();
                    }
                }
            }
        }

        public void Destroy()
        {
            // Undoes the constructor's subscription.
            _eventAggregator.GetEvent<AirReadersUpdateEvent>().Unsubscribe(UpdateData);
        }

        public void OnResume()
        {
            // The task is not awaited, so OnResume returns at once while RestartScanning carries
            // on.
            RestartScanning().ConfigureAwait(false);
        }

        public void OnSleep()
        {
        }
    }
}
