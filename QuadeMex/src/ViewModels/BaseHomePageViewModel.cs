/*
 * Generic base for home pages that show a list of TKey items plus a collection of TController
 * items. Subclasses supply the list loading in UpdateListData, the choose-file action and the
 * reaction to a new selection. The base wires these into ChooseFileCommand, RefreshCommand and the
 * SelectedKey setter. Refresh runs the load on a background task only when IsRefreshEnabled is
 * true, and it resets the pull-to-refresh flag afterwards. The commands are built on first access
 * and then cached.
 */
using Acr.UserDialogs;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.PrismEvents;
using Xamarin.Essentials;
using QuadeMex.Resources;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace QuadeMex.ViewModels
{
    public abstract class BaseHomePageViewModel<TKey, TController> : SeltezoViewModelBase where TKey : IKey
    {
        protected readonly IEncryptionService EncryptionService;
        protected readonly IEventAggregator EventAggregator;

        private ObservableCollection<TController> _controlPointsData;

        private ObservableCollection<TKey> _keys;

        private TKey _selectedKey;

        private bool _isPullLoading;

        private ICommand _chooseFileCommand;
        private ICommand _refreshCommand;
        private ICommand _settingsCommand;

        public abstract bool IsRefreshEnabled { get; }
        protected abstract void OnSelectedKeyChanged();
        protected abstract void OnChooseFile();

        protected abstract ValueTask UpdateListData(TKey selectedKey, bool force);

        protected BaseHomePageViewModel(
            INavigationService navigationService,
            ILogger logger,
            IPageDialogService pageDialogService,
            IEncryptionService encryptionService,
            IEventAggregator eventAggregator,
            IUserDialogs userDialogs
            )
            : base(navigationService, logger, pageDialogService, userDialogs)
        {
            EncryptionService = encryptionService;
            EventAggregator = eventAggregator;
        }
        
        public ObservableCollection<TController> ControlPointsData
        {
            get => _controlPointsData;
            set
            {
                // SetProperty calls PositionChanged only when a different collection is assigned.
                // PositionChanged does nothing unless a subclass overrides it.
                SetProperty(ref _controlPointsData, value, PositionChanged);
            }
        }
        protected virtual void PositionChanged()
        {
        }
        
        public ObservableCollection<TKey> Keys
        {
            get => _keys;
            set => SetProperty(ref _keys, value);
        }

        public TKey SelectedKey
        {
            get => _selectedKey;
            // OnSelectedKeyChanged runs only when the new key differs from the current one, so
            // assigning the same key again does nothing.
            set => SetProperty(ref _selectedKey, value, OnSelectedKeyChanged);
        }

        public bool IsPullLoading
        {
            get => _isPullLoading;
            set => SetProperty(ref _isPullLoading, value);
        }

        /// <summary>
        /// CanExecute is false while IsBusy is set and is checked again whenever IsBusy changes.
        /// </summary>
        public ICommand ChooseFileCommand => _chooseFileCommand ??=
            new DelegateCommand(OnChooseFile, () => !IsBusy).ObservesProperty(() => IsBusy);
        
        public ICommand RefreshCommand => _refreshCommand ??=
            new DelegateCommand(OnRefresh, () => !IsBusy).ObservesProperty(() => IsBusy);

        /// <summary>
        /// Runs as an async void command handler. Every exception is caught and logged, so none
        /// leaves the handler.
        /// </summary>
        protected virtual async void OnRefresh()
        {
            try
            {
                ShowLoader();
                if (IsRefreshEnabled)
                {
                    // The load runs on a thread-pool task, so UpdateListData implementations must
                    // move their UI updates to the main thread themselves.
                    await Task.Run(async () =>
                    {
                        await UpdateListData(SelectedKey, true);
                    });
                }
            }
            catch (Exception ex)
            {
                Log.LogError(ex, nameof(OnRefresh));
            }
            finally
            {
                // IsPullLoading is cleared here directly and again through the main thread, so the
                // pull indicator resets whichever thread finishes the method.
                IsPullLoading = false;
                HideLoader();
                MainThread.BeginInvokeOnMainThread(() => IsPullLoading = false);
            }
        }

        /// <summary>
        /// No CanExecute delegate is given, so the command stays enabled while busy.
        /// ObservesProperty only raises CanExecuteChanged when IsBusy changes.
        /// </summary>
        public ICommand SettingsCommand => _settingsCommand ??=
            new DelegateCommand(
                    () =>
                    {
                        WrapTaskWithLoggingDefault(OnSettings, nameof(SettingsCommand));
                    })
                .ObservesProperty(() => IsBusy);

        /// <summary>
        /// Navigates to SettingsPage. Subclasses can override this to change the target.
        /// </summary>
        protected virtual async Task OnSettings() => await NavigationService.NavigateAsync("SettingsPage");

    }
}
