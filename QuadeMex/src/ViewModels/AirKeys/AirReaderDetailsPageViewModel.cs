/*
 * Drives the detail page for one air reader. Initialize takes the reader from the navigation
 * parameters and mirrors its stored open modes into three switches. Each switch change runs
 * SaveModes, which turns off one competing switch, writes a single resulting mode to the database
 * and publishes AirReadersUpdateEvent. Deleting goes through a confirmation popup whose answer
 * OnNavigatedTo acts on. IsBusy is the shared guard: the commands are disabled while it is set,
 * and SaveModes waits for it to clear.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Entities;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Exceptions;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.Models.AirKeys;
using QuadeMex.PrismEvents;
using QuadeMex.Views.Popups;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Span = Xamarin.Forms.Span;
using AppResource = QuadeMex.Resources.AppResource;

namespace QuadeMex.ViewModels.AirKeys
{
    /// <summary>
    /// IDestructible lets Prism call Destroy when the page is torn down, which restarts beacon
    /// scanning after changes made here.
    /// </summary>
    public class AirReaderDetailsPageViewModel : BaseAirKeyViewModel, IDestructible
    {
        #region Fields
        private readonly IEventAggregator _eventAggregator;
        private readonly ISeltezoDbContextFactory _contextFactory;

        private AirReaderVm _reader;
        private bool _isScreenEnabled;
        private bool _isDistanceEnabled;
        private bool _isDistanceWithLaserEnabled;

        private ICommand _deleteCommand;
        private ICommand _saveNameCommand;
        #endregion

        #region Ctor

        public AirReaderDetailsPageViewModel(INavigationService navigationService, ILoggerFactory loggerFactory, IPageDialogService pageDialogService, IUserDialogs userDialogs, IAirKeysManager airKeysManager
            , IEventAggregator eventAggregator, ISeltezoDbContextFactory contextFactory, IMacsBeaconService beaconService, ILocalDeviceService localDeviceService)
            : base(navigationService, loggerFactory.CreateLogger<AirReaderDetailsPageViewModel>(), pageDialogService, userDialogs, airKeysManager, beaconService, localDeviceService)
        {
            _eventAggregator = eventAggregator;
            _contextFactory = contextFactory;
        }

        #endregion

        public AirReaderVm Reader
        {
            get => _reader;
            set => SetProperty(ref _reader, value);
        }

        #region ModesSwitchers
        public bool IsScreenEnabled
        {
            get => _isScreenEnabled;
            set
            {
                // Prism's SetProperty runs the callback only when the value actually changes, so
                // setting the same value does not save.
                SetProperty(ref _isScreenEnabled, value, () => SaveModes(OpenByMode.Screen));
            }
        }

        public bool IsDistanceEnabled
        {
            get => _isDistanceEnabled;
            set => SetProperty(ref _isDistanceEnabled, value, () => SaveModes(OpenByMode.Distance));
        }

        public bool IsDistanceWithLaserEnabled
        {
            get => _isDistanceWithLaserEnabled;
            set => SetProperty(ref _isDistanceWithLaserEnabled, value,
                () => SaveModes(OpenByMode.DistanceWithSensor));
        }
        #endregion

        #region Commands

        /// <summary>
        /// Created once on first access. ObservesProperty re-evaluates CanExecute whenever IsBusy
        /// changes, so the command is disabled during saves and deletes.
        /// </summary>
        public ICommand DeleteCommand => _deleteCommand ??= new DelegateCommand(() => WrapTaskWithLoggingDefault(OnDelete), () => !IsBusy)
            .ObservesProperty(() => IsBusy);

        /// <summary>
        /// Only opens the confirmation popup. The removal itself happens in OnNavigatedTo once the
        /// popup navigates back with its answer.
        /// </summary>
        private async Task OnDelete()
        {
            // Reader goes to the popup as Value. OnNavigatedTo expects a reader back under
            // PopupValue, together with the boolean InfoActionKey.
            await NavigationService.NavigateAsync(nameof(InfoActionPopup), new NavigationParameters()
                {
                    {
                        "InfoActionOptions", new InfoActionOptions()
                        {
                            Value = Reader,
                            FormattedText = new FormattedString()
                            {
                                Spans = { new Span()
                                {
                                    // The title line shows Delete in large bold text, followed by
                                    // the SureDeleteKey sentence with the Reader text inserted.
                                    Text = AppResource.Delete + "\n",
                                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Span)),
                                    FontFamily = (string) Application.Current.Resources["BoldFont"]
                                },
                                    new Span()
                                    {
                                        Text = string.Format(AppResource.SureDeleteKey, AppResource.Reader),
                                        FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Span))
                                    }
                                }
                            },
                            FrameText = new FormattedString
                            {
                                Spans =
                                {
                                    new Span()
                                    {
                                        Text = AppResource.Name + " ",
                                        FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Span)),
                                    },
                                    new Span()
                                    {
                                        Text = Reader.Name ?? "-",
                                        FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Span)),
                                        FontFamily = (string)Application.Current.Resources["BoldFont"]
                                    }
                                }
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// The command parameter is a nullable bool, and only false leads to a save.
        /// </summary>
        public ICommand SaveNameCommand => _saveNameCommand ??= new DelegateCommand<bool?>(arg => WrapTaskWithLoggingDefault(() => OnSaveName(arg)),
            arg => !IsBusy).ObservesProperty(() => IsBusy);

        private async Task OnSaveName(bool? arg)
        {
            // Null or true returns without saving, so the name is written only when the parameter
            // is exactly false.
            if (!arg.HasValue || arg.Value)
            {
                return;
            }

            try
            {
                IsBusy = true;

                // Runs on a pool thread with a context created and disposed for this call alone.
                // FindAsync loads the stored row by the reader id, and only its Name is copied
                // from the view model before committing.
                await Task.Run(async () =>
                {
                    await using var context = _contextFactory.CreateSelteZoDbContext();
                    
                    var storedReader = await context.AirReaders.FindAsync(Reader.Id);

                    storedReader.Name = Reader.Name;

                    await context.CommitAsync();
                });

                _eventAggregator.GetEvent<AirReadersUpdateEvent>().Publish();
            }
            finally
            {
                // Cleared in finally, so a failed save does not leave the commands disabled.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs as the switch callback, so it is async void and the setter does not wait for it.
        /// The loop keeps it from starting while another save or delete holds IsBusy.
        /// </summary>
        private async void SaveModes(OpenByMode sentFrom)
        {
            while (IsBusy)
            {
                await WaitForIsBusy();
            }

            try
            {
                IsBusy = true;

                // Keeps the switches exclusive by clearing at most one other switch, picked in a
                // fixed order per sender. Screen clears Distance before laser, Distance clears
                // laser before Screen, and laser clears Distance before Screen.
                switch (sentFrom)
                {
                    case OpenByMode.Screen:
                    {
                        if (IsDistanceEnabled)
                        {
                            //do not call property because it will be an infinite cycle
                            _isDistanceEnabled = false;
                            RaisePropertyChanged(nameof(IsDistanceEnabled));
                        }
                        else if (IsDistanceWithLaserEnabled)
                        {
                            _isDistanceWithLaserEnabled = false;
                            RaisePropertyChanged(nameof(IsDistanceWithLaserEnabled));
                        }
                    }
                        break;


                    case OpenByMode.Distance:
                    {
                        if (IsDistanceWithLaserEnabled)
                        {
                            _isDistanceWithLaserEnabled = false;
                            RaisePropertyChanged(nameof(IsDistanceWithLaserEnabled));
                        }
                        else if (IsScreenEnabled)
                        {
                            _isScreenEnabled = false;
                            RaisePropertyChanged(nameof(IsScreenEnabled));
                        }
                    }
                        break;

                    case OpenByMode.DistanceWithSensor:
                    {
                        if (IsDistanceEnabled)
                        {
                            _isDistanceEnabled = false;
                            RaisePropertyChanged(nameof(IsDistanceEnabled));
                        }
                        else if (IsScreenEnabled)
                        {
                            _isScreenEnabled = false;
                            RaisePropertyChanged(nameof(IsScreenEnabled));
                        }
                    }
                        break;
                }

                await Task.Run(async () =>
                {
                    await using var context = _contextFactory.CreateSelteZoDbContext();
                    
                    var storedReader = await context.AirReaders.FindAsync(Reader.Id);

                    // The stored mode is a single value chosen by priority: Distance, then
                    // DistanceWithSensor, then Screen, else None. For example, if Distance and
                    // Screen were both on, only Distance is stored.
                    var modes = IsDistanceEnabled
                        ? OpenByMode.Distance
                        : (IsDistanceWithLaserEnabled ? OpenByMode.DistanceWithSensor : (IsScreenEnabled ? OpenByMode.Screen : OpenByMode.None));

                    Log.LogInformation($"Setting BLE mode for {Reader.DeviceSerial} to: {modes}");

                    storedReader.CurrentModes = modes;

                    await context.CommitAsync();
                });

                // Published only when the commit succeeded. Any failure above skips it and is
                // logged by the catch below.
                _eventAggregator.GetEvent<AirReadersUpdateEvent>().Publish();
            }
            catch (Exception e)
            {
                Log.LogError(e, "Failed to save reader modes");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Handles the return from the delete popup. Both InfoActionKey and PopupValue must be
        /// present, the answer must be true and the reader non-null; otherwise nothing happens.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            
            if(parameters.TryGetValue("InfoActionKey", out bool result) && parameters.TryGetValue("PopupValue", out AirReaderVm reader))
            {
                if (!result || reader == null) return;
                try
                {
                    ShowLoader();

                    await Task.Run(async () =>
                    {
                        // Removes the page's Reader rather than the returned value, then stops
                        // ranging and screen detection. Destroy later restarts scanning based on
                        // the readers the manager still reports.
                        await AirKeysManager.RemoveReader(Reader);
                        await StopDetectingIfNeeded();
                    });

                    _eventAggregator.GetEvent<AirReadersUpdateEvent>().Publish();
                    // Leaves the page only after listeners are notified. On failure the error is
                    // logged and the page stays open.
                    await NavigationService.GoBackAsync();
                }
                catch (Exception e)
                {
                    Log.LogError(e, "Failed to delete reader");
                }
                finally
                {
                    HideLoader();
                }
            }
        }

        #endregion

        #region Overrides

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);

            // TryGetValue writes straight into the field, so the change is raised by hand. Without
            // the parameter, the page keeps a null reader and all switches stay off.
            if(!parameters.TryGetValue("AirReaderVm", out _reader)) return;
            
            RaisePropertyChanged(nameof(Reader));

            // Each switch mirrors one flag of CurrentModes. Writing the fields instead of the
            // properties avoids starting SaveModes and writing the unchanged modes back.
            _isDistanceEnabled = Reader.CurrentModes.HasFlag(OpenByMode.Distance);
            _isDistanceWithLaserEnabled = Reader.CurrentModes.HasFlag(OpenByMode.DistanceWithSensor);
            _isScreenEnabled = Reader.CurrentModes.HasFlag(OpenByMode.Screen);
            
            RaisePropertyChanged(nameof(IsDistanceEnabled));
            RaisePropertyChanged(nameof(IsDistanceWithLaserEnabled));
            RaisePropertyChanged(nameof(IsScreenEnabled));
        }

        #endregion

        public void Destroy()
        {
            // RestartScanning is started without being awaited, so Destroy returns before scanning
            // has stopped and restarted.
            RestartScanning().ConfigureAwait(false);
        }
    }
}
