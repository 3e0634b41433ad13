/*
 * View model for a page that lists stored keys and, for the selected key, its control points
 * (doors). Control points are shown from the local database first, then refreshed from the web API
 * after signing in, and kept in a 90-second cache under the key id. Each control point's online
 * status is then probed over the controller TCP service. Tapping a control point sends a pass
 * request using the network settings and sender value held in AuthStorageHelper.AccessTokenCached
 * for that key id, which only GetAccessToken fills, so taps fail until a sign-in for that key has
 * succeeded. A KeysUpdatedEvent subscription reruns InitializeAsync whenever keys change, and
 * Destroy removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using ControllerSubModule.Device;
using ControllerSubModule.Models;
using ControllerSubModule.Models.Seltezo;
using ControllerSubModule.WebApi;
using FourTwenty.Core.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Exceptions;
using QuadeMex.Extensions;
using QuadeMex.Helpers;
using QuadeMex.Interfaces;
using QuadeMex.Models;
using QuadeMex.Models.Controller;
using QuadeMex.Interfaces.SqLite;
using QuadeMex.PrismEvents;
using QuadeMex.Resources;
using QuadeMex.Services;
using XamBasePacket.Bases;
using XamBasePacket.Helpers;
using XamEssentials = Xamarin.Essentials;

namespace QuadeMex.ViewModels
{
    /// <summary>
    /// Implements IDestructible so Destroy can detach the event handler, and IConfirmNavigation so
    /// CanNavigate can hold the page while a request or pull refresh is running.
    /// </summary>
    public class ViKeysPageViewModel : BaseHomePageViewModel<KeyVm, ControlPointVm>, IDestructible, IConfirmNavigation
    {
        private readonly IAppSettingsService _appSettingsService;
        private readonly ISoundEffectService _soundEffectService;
        private readonly ISimpleAudioService _audioService;
        private readonly ISeltezoDbContextFactory _dbContextFactory;
        private readonly IMapper _mapper;
        private readonly IWebApiService _webApiService;
        private readonly IControllerTcpService _controllerTcpService;
        private readonly IPlatformParameters _platformParameters;
        private readonly ICacheService _cacheService;
        private readonly IHistoryRepo _history;

        /// <summary>
        /// Index into ControlPointsData of the control point shown as current; PreviousName,
        /// CurrentName and NextName all read it.
        /// </summary>
        private int _position;
        /// <summary>
        /// Starts as a ready instance so DisplayError can call ShowStatusBox on it without a null
        /// check.
        /// </summary>
        private ErrorBoxViewModel _errorModel = new ErrorBoxViewModel();

        public ViKeysPageViewModel(INavigationService navigationService,
            IAppSettingsService appSettingsService,
            IPageDialogService pageDialogService,
            ISoundEffectService soundEffectService,
            IMapper mapper,
            IWebApiService webApiService,
            IControllerTcpService controllerTcpService,
            IPlatformParameters platformParameters,
            ISimpleAudioService audioService,
            ICacheService cacheService,
            ISeltezoDbContextFactory dbContextFactory,
            IHistoryRepo history,
            ILoggerFactory loggerProvider,
            IEventAggregator eventAggregator,
            IEncryptionService encryptionService,
            Acr.UserDialogs.IUserDialogs userDialogs) :
            base(navigationService,
                loggerProvider.CreateLogger(nameof(ViKeysPageViewModel)),
                pageDialogService,
                encryptionService,
                eventAggregator,
                userDialogs)
        {
            _appSettingsService = appSettingsService;
            _soundEffectService = soundEffectService;
            _mapper = mapper;
            _webApiService = webApiService;
            _controllerTcpService = controllerTcpService;
            _platformParameters = platformParameters;
            _audioService = audioService;
            _cacheService = cacheService;
            _dbContextFactory = dbContextFactory;
            _history = history;

            // The handler runs on the UI thread and stays subscribed until Destroy is called.
            EventAggregator
                .GetEvent<KeysUpdatedEvent>()
                .Subscribe(KeysUpdated, ThreadOption.UIThread);
        }

        /// <summary>
        /// True when no list is loaded or no control point is busy. Busy changes on individual
        /// items do not notify this property, so OnDeviceTap raises it by hand in its finally
        /// block.
        /// </summary>
        public override bool IsRefreshEnabled => ControlPointsData == null ||
                                                 !ControlPointsData.Any(x => x.IsBusy);

        public bool IsVibro => _appSettingsService.IsVibroConfirmation;

        public int Position
        {
            get => _position;
            set
            {
                // SetProperty calls PositionChanged only when the value actually changes, which
                // refreshes the three neighbour names.
                SetProperty(ref _position, value, PositionChanged);
            }
        }

        public ErrorBoxViewModel ErrorModel
        {
            get => _errorModel;
            set => SetProperty(ref _errorModel, value);
        }

        /// <summary>
        /// Empty at Position 0 or when no list is loaded; for example, Position 2 returns the name
        /// at index 1. ElementAtOrDefault returns null for a missing index, so that case also gives
        /// an empty string.
        /// </summary>
        public string PreviousName => Position > 0 && ControlPointsData?.ElementAtOrDefault(Position - 1)
            is { } cp
            ? ControlPointsData!.ElementAt(Position - 1).Name
            : string.Empty;

        /// <summary>
        /// Gives an empty string when Position is past the end of the list, such as after a key
        /// switch to a shorter list.
        /// </summary>
        public string CurrentName => Position >= 0 && ControlPointsData?.ElementAtOrDefault(Position)
            is { } cp
            ? ControlPointsData!.ElementAt(Position).Name
            : string.Empty;

        /// <summary>
        /// The explicit Count check makes the last index return an empty string; for example, with
        /// 3 items and Position 2, index 3 is not read.
        /// </summary>
        public string NextName => ControlPointsData != null &&
                                  Position + 1 < ControlPointsData.Count &&
                                  ControlPointsData?.ElementAtOrDefault(Position + 1)
                                  is { } cp
            ? ControlPointsData!.ElementAt(Position + 1).Name
            : string.Empty;

        private ICommand _deviceLongTapCommand;

        /// <summary>
        /// Created lazily on first access. It can run only while the page is not busy, and
        /// ObservesProperty re-evaluates that whenever IsBusy changes. The async handler is started
        /// through WrapTaskWithLoggingDefault rather than awaited.
        /// </summary>
        public ICommand DeviceLongTapCommand => _deviceLongTapCommand ??= new DelegateCommand<ControlPointVm>(
                arg =>
                {
                    WrapTaskWithLoggingDefault(() => OnDeviceLongTap(arg), nameof(DeviceLongTapCommand));
                },
                device => !IsBusy)
            .ObservesProperty(() => IsBusy);

        private async Task OnDeviceLongTap(ControlPointVm device)
        {
            if (device == null)
                return;

            // The cache key is the key id as a string. Schedules learned by earlier taps live on
            // the cached instances, which can differ from the displayed ones, so they are copied
            // onto the tapped device before navigating.
            if (SelectedKey != null && !_cacheService.IsExpired($"{SelectedKey.Id}"))
            {
                var cp = _cacheService.Get<IEnumerable<ControlPointVm>>($"{SelectedKey.Id}")
                    ?.FirstOrDefault(x => x.SerialNumber == device.SerialNumber);
                if (cp?.Schedules != null)
                {
                    device.Schedules = _mapper.Map<List<ScheduleItemVm>>(cp.Schedules);
                }
            }

            // The target page's view model must read the device under this same "ControlPointVm"
            // parameter name.
            await NavigationService.NavigateAsync(nameof(QuadeMex.Views.DeviceInfoPage), new NavigationParameters
            {
                {"ControlPointVm", device}
            });
        }

        private ICommand _keyTapCommand;

        public ICommand KeyTapCommand => _keyTapCommand ??= new DelegateCommand<KeyVm>(
                arg =>
                {
                    WrapTaskWithLoggingDefault(() => OnKeyTap(arg), nameof(KeyTapCommand));
                },
                key => !IsBusy)
            .ObservesProperty(() => IsBusy);

        private async Task OnKeyTap(KeyVm key)
        {
            // Tapping the key that is already selected does nothing, so the list is not reloaded.
            if (key == null || key.Id == SelectedKey.Id)
                return;

            try
            {
                // Position is reset so the carousel starts at the first control point of the new
                // key. A full API refresh is forced only when that key's cache entry has expired.
                SelectedKey = key;
                Position = 0;
                await UpdateListData(key, _cacheService.IsExpired($"{key.Id}"));
            }
            catch (NullReferenceException e)
            {
                Log.LogError(e, nameof(OnKeyTap));
            }
        }

        private ICommand _deviceTapCommand;

        public ICommand DeviceTapCommand => _deviceTapCommand ??= new DelegateCommand<ControlPointVm>(
                OnDeviceTap,
                device => !IsBusy
            )
            .ObservesProperty(() => IsBusy);

        private async void OnDeviceTap(ControlPointVm device)
        {
            // The auth entry for this key id is added by GetAccessToken during a forced list
            // update. Without it there are no network settings to address the controller.
            if (!AuthStorageHelper.AccessTokenCached.ContainsKey(SelectedKey.Id))
            {
                DisplayError(ErrorResource.CloudCredentialsNotFound);
                return;
            }

            if (device == null)
                return;

            if (_appSettingsService.IsVibroConfirmation)
            {
                CommonHelpers.Vibrate();
            }

            try
            {
                // A busy device makes CanNavigate return false and turns IsRefreshEnabled off.
                device.IsBusy = true;

                // The TCP round trip, database write and status display run off the UI thread.
                await Task.Run(async () =>
                {
                    var networkSettings = AuthStorageHelper.AccessTokenCached[SelectedKey.Id].Settings;
                    var keyInfo = AuthStorageHelper.AccessTokenCached[SelectedKey.Id].Key;

                    if (networkSettings != null && keyInfo != null)
                    {
                        // The prefix is the key id followed by "_enKey". The request carries the
                        // key's current value and uses the cached key info as the sender.
                        var request = new ControllerPacket<PassRequestModel>(
                            new PassRequestModel
                            {
                                Prefix = $"{SelectedKey.Id}_enKey",
                                Key = SelectedKey.Key
                            },
                            networkSettings.CloudIp,
                            networkSettings.Port,
                            serialNumber: device.SerialNumber,
                            isProtocol485: device.IsProtocol485)
                        {
                            Sender = keyInfo.Value
                        };

                        var response = await _controllerTcpService.PassRequest(request);

                        try
                        {
                            // When the controller returns a new key value and knows the key id,
                            // that value replaces SelectedKey.Key and is persisted, so the next
                            // request sends it. Any exception from this write is caught and
                            // ignored, so status handling still runs.
                            if (response.Key != null && response.Status != KeyStatus.UnknownKeyId)
                            {
                                SelectedKey.Key = response.Key;

                                await using var context = _dbContextFactory.CreateSelteZoDbContext();

                                context.KeysMetadata.Update(_mapper.Map<KeyMetadata>(SelectedKey));

                                await context.CommitAsync();
                            }
                        }
                        catch (Exception e)
                        {
                        }

                        // If the key's cache entry is still live, the schedules are stored on the
                        // cached copy of this serial. Otherwise they are set on the tapped device
                        // and the whole current list, or just this device when no list is loaded,
                        // is cached again with a fresh 90-second life.
                        if (response.Schedules != null &&
                            response.Status != KeyStatus.UnknownKeyId &&
                            SelectedKey != null)
                        {
                            if (!_cacheService.IsExpired(SelectedKey.Id.ToString()))
                            {
                                var cp = _cacheService.Get<IEnumerable<ControlPointVm>>($"{SelectedKey.Id}")
                                    ?.FirstOrDefault(x => x.SerialNumber == device.SerialNumber);
                                if (cp != null)
                                {
                                    cp.Schedules = _mapper.Map<List<ScheduleItemVm>>(response.Schedules);
                                }
                            }
                            else
                            {
                                device.Schedules = _mapper.Map<List<ScheduleItemVm>>(response.Schedules);
                                SaveToCache(SelectedKey, ControlPointsData?.ToList() ?? new List<ControlPointVm>()
                                    {
                                        device
                                    }
                                );
                            }
                        }

                        // This is the status each device returns to after the result is shown; it
                        // is restored below once the history record is written.
                        var previewStatus = DeviceStatus.Online;

                        // Busy is cleared before the result is displayed, and the finally block
                        // clears it again.
                        device.IsBusy = false;
                        switch (response.Status)
                        {
                            // Audio plays only when the setting is on and the device's
                            // AlarmLocation equals 1. The granted status stays visible for two
                            // seconds before it is reverted.
                            case KeyStatus.EntryGranted:
                                device.Status = DeviceStatus.AccessGranted;

                                if (_appSettingsService.IsAudioConfirmation)
                                {
                                    if (device.AlarmLocation == 1)
                                    {
                                        Task.Run(() => _audioService.Play());
                                    }
                                }
                                await Task.Delay(TimeSpan.FromSeconds(2));
                                break;
                            // All three denial statuses display as AccessDenied. The two sounds
                            // are started at the same time and are not awaited.
                            case KeyStatus.AccessDenied:
                            case KeyStatus.NotInKeyList:
                            case KeyStatus.PermissionExpired:
                                device.Status = DeviceStatus.AccessDenied;
                                if (_appSettingsService.IsAudioConfirmation)
                                {
                                    if (device.AlarmLocation == 1)
                                    {
                                        _ = Task.Run(() => _audioService.PlayCustom("appbeep.mp3"));
                                        _ = Task.Run(() => _audioService.PlayCustom("wrong2.mp3"));
                                    }
                                }
                                await device.ShowStatusBox(device.Status.GetStatusDescription(), previewStatus);
                                break;
                            // Any other status, including UnknownKeyId, is shown as Unknown with a
                            // wrong beep.
                            default:
                                device.Status = DeviceStatus.Unknown;

                                if (_appSettingsService.IsAudioConfirmation)
                                {
                                    _= Task.Run(() => _audioService.WrongBeep());
                                }
                                await device.ShowStatusBox(device.Status.GetStatusDescription(), previewStatus);
                                break;
                        }

                        // History records the status that was displayed, before it is reverted to
                        // Online.
                        await _history.AddRecord(device.Id, device.Status);

                        device.Status = previewStatus;
                    }
                });
            }
            catch (ControllerException e)
            {
                await _history.AddRecord(device.Id, DeviceStatus.Offline);
                device.Status = DeviceStatus.Unknown;
                device.ShowStatusBox(e.Message, DeviceStatus.Offline);
            }
            finally
            {
                // This runs on every path, including the early return when settings or key info
                // are missing.
                device.IsBusy = false;
                RaisePropertyChanged(nameof(IsRefreshEnabled));
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // IsVibro reads the setting on each get, so raising it here picks up changes made
            // while away from the page.
            RaisePropertyChanged(nameof(IsVibro));

            base.OnNavigatedTo(parameters);
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            try
            {
                IsBusy = true;

                // When the platform supplies a file path, keys are not loaded; the finally block
                // still clears IsBusy.
                if (!string.IsNullOrEmpty(_platformParameters.FilePath))
                {
                    return;
                }

                // A "KeyVm" navigation parameter preselects that key.
                if (parameters != null && parameters.TryGetValue("KeyVm", out KeyVm key))
                {
                    SelectedKey = key;
                }

                await using (var context = _dbContextFactory.CreateSelteZoDbContext())
                {
                    // Loads every stored key together with its control points and maps them to
                    // view models.
                    var mapped = _mapper.Map<List<KeyVm>>(
                        await context.KeysMetadata
                            .Include(d => d.ControlPoints)
                            .ToListAsync());
                    Keys = new ObservableCollection<KeyVm>(mapped);

                    // An empty database clears the control point list and stops here.
                    if (Keys == null || !Keys.Any())
                    {
                        ControlPointsData = null;
                        return;
                    }
                }

                if (SelectedKey == null) SelectedKey = Keys.First();

                // A key passed in or kept from earlier that is not found among the freshly loaded
                // Keys is replaced by the first key.
                if (!Keys.Contains(SelectedKey))
                {
                    SelectedKey = Keys.FirstOrDefault();
                }

                // The forced list update is not awaited, so IsBusy clears as soon as the keys are
                // loaded. Faults from that update are only logged, through the continuation.
                if (SelectedKey != null)
                    _ = Task.Run(() => UpdateListData(SelectedKey, true))
                        .ContinueWith(t => Log.LogError(t.Exception, nameof(UpdateListData)), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception e)
            {
                Log.LogError(e, nameof(InitializeAsync));
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The message shown prefers the explicit text, then the exception's message, then
        /// UnknownError. It is shown on the main thread before the base handling runs.
        /// </summary>
        public override void DisplayError(Exception ex, string errorMessage = null, bool displayError = true)
        {
            XamEssentials.MainThread.BeginInvokeOnMainThread(
                async () =>
                {
                    await ErrorModel.ShowStatusBox(errorMessage ?? ex?.Message ?? ErrorResource.UnknownError);
                });

            base.DisplayError(ex, errorMessage, displayError);
        }

        /// <summary>
        /// Returns the cached token whenever an entry exists for the key id; there is no expiry
        /// check here. Otherwise it signs in with the key's credentials and cloud URL and validates
        /// both the content and its Data.Key. Storing Data caches the Token, Settings and Key that
        /// OnDeviceTap and UpdateDeviceStatuses read.
        /// </summary>
        private async Task<string> GetAccessToken(KeyVm key)
        {
            if (key == null)
                throw new SelteZoAuthException(ErrorResource.NoKey);

            if (AuthStorageHelper.AccessTokenCached.ContainsKey(key.Id))
            {
                return AuthStorageHelper.AccessTokenCached[key.Id].Token;
            }

            var response = await TaskWrapperHelper.WrapWithExceptionHandling(
                TaskWrapperHelper.WrapTaskWithApiResponse(_webApiService.SelteZoSignIn(key.RawSelteZo, key.SelteZoPassword, key.CloudUrl), this),
                this);

            if (!response.IsSuccess)
            {
                throw new SelteZoAuthException(ErrorResource.SelteZoAuthFailed);
            }

            if (!AuthHelper.HandleAuthResponse(response.Content, this, ErrorResource.UnknownError))
            {
                // The extra true argument marks these two failures differently from the sign-in
                // failure above, which UpdateListData checks through AlreadyHandled before showing
                // an error.
                throw new SelteZoAuthException(ErrorResource.UnknownError, true);
            }

            if (!AuthHelper.HandleAuthResponse(response.Content.Data.Key, this, ErrorResource.UnknownError))
            {
                throw new SelteZoAuthException(ErrorResource.UnknownError, true);
            }

            AuthStorageHelper.AccessTokenCached[key.Id] = response.Content.Data;

            return response.Content.Data?.Token;
        }

        /// <summary>
        /// A null result means no file was chosen. Decryption runs on a background thread.
        /// Publishing KeysUpdatedEvent makes KeysUpdated rerun InitializeAsync, which reloads Keys.
        /// The loader is hidden on every path, including cancellation.
        /// </summary>
        protected override async void OnChooseFile()
        {
            try
            {
                ShowLoader();

                var data = await this.ChooseSelteZo(PageDialogService);

                if (data == null) return;

                await Task.Run(async () =>
                {
                    await this.DecryptSelteZoFile(data, EncryptionService, Log);
                });

                EventAggregator.GetEvent<KeysUpdatedEvent>().Publish();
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

        /// <summary>
        /// Shows the stored control points immediately, then replaces them with the latest ones
        /// from the cache or API, then probes their statuses. Collection assignments go through the
        /// main thread because this method can run inside Task.Run. Exceptions other than
        /// SelteZoAuthException propagate to the caller.
        /// </summary>
        [SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
        protected override async ValueTask UpdateListData(KeyVm selectedKey, bool force)
        {
            if (selectedKey == null)
                return;

            await using (var context = _dbContextFactory.CreateSelteZoDbContext())
            {
                var list = await context.ControlPoints
                    .Include(d => d.KeyInfo)
                    .Where(d => d.KeyMetadataId == selectedKey.Id)
                    .ToListAsync();

                var simpleList = _mapper.Map<List<ControlPointVm>>(list);

                await XamEssentials.MainThread.InvokeOnMainThreadAsync(() => ControlPointsData = new ObservableCollection<ControlPointVm>(simpleList));
            }

            try
            {
                var latestControlPoints = await GetLatestControllers(selectedKey, force);

                await XamEssentials.MainThread.InvokeOnMainThreadAsync(() => ControlPointsData = new ObservableCollection<ControlPointVm>(latestControlPoints));

                await UpdateDeviceStatuses(selectedKey);
            }
            catch (SelteZoAuthException e)
            {
                // An auth failure that was not already reported is shown to the user; every auth
                // failure is logged.
                if (!e.AlreadyHandled)
                {
                    DisplayError(e.Message);
                }

                Log.LogError(e, "GetAccessToken");
            }
        }

        /// <summary>
        /// Signs in, fetches the key's control points and syncs the database to them. For example,
        /// if the database holds serials 1, 2 and 3 and the API returns 2, 3 and 4, then 1 is
        /// removed, 2 and 3 are updated and 4 is added. All exceptions are logged and shown as
        /// ControlPointsUpdatedError, never rethrown.
        /// </summary>
        private async Task UpdateDevicesInfo(KeyVm selectedKey)
        {
            try
            {
                if (selectedKey == null)
                    return;

                var accessToken = await GetAccessToken(selectedKey);
                var resp = await _webApiService.GetControlPoints(selectedKey.CloudUrl, accessToken, selectedKey.RawSelteZo.ToString());
                // A failed response or a rejected auth check leaves the database and cache
                // unchanged.
                if (!resp.IsSuccess || !AuthHelper.HandleAuthResponse(resp.Content, this, ErrorResource.UnknownError))
                {
                    return;
                }

                await using (var context = _dbContextFactory.CreateSelteZoDbContext())
                {
                    var keyMetadata = await context.KeysMetadata
                        .Include(d => d.ControlPoints)
                        .FirstOrDefaultAsync(d => d.Id == selectedKey.Id);

                    if (keyMetadata == null)
                    {
                        Log.LogWarning($"No key with name: {selectedKey.Id} - {selectedKey.KeyName} found in DB");
                    }
                    else
                    {
                        // These are serials stored locally but absent from the API response;
                        // Distinct makes each one removed once.
                        int[] serialsToDelete = keyMetadata.ControlPoints.Select(c => c.SerialNumber)
                            .Except(resp.Content.ControlPoints.Select(d => d.Serial)).Distinct().ToArray();

                        if (serialsToDelete.Any())
                        {
                            foreach (var itemSerial in serialsToDelete)
                            {
                                keyMetadata.ControlPoints
                                    .Remove(keyMetadata.ControlPoints.First(d => d.SerialNumber == itemSerial));
                            }
                        }

                        foreach (var dto in resp.Content.ControlPoints)
                        {
                            var destControlPoint = keyMetadata.ControlPoints.FirstOrDefault(d => d.SerialNumber == dto.Serial);
                            if (destControlPoint != null)
                            {
                                // Mapping onto the tracked entity keeps it attached, so the commit
                                // updates the existing row rather than inserting a new one.
                                destControlPoint = _mapper.Map<ControlPointDto, ControlPoint>(dto, destControlPoint);
                                if (String.IsNullOrEmpty(destControlPoint.Name))
                                {
                                    // A control point with an empty name is given its serial
                                    // number as text as its name.
                                    destControlPoint.Name = dto.Serial.ToString();
                                }
                            }
                            else
                            {
                                var controlPoint = _mapper.Map<ControlPoint>(dto);
                                keyMetadata.ControlPoints.Add(controlPoint);
                            }
                        }

                        await context.CommitAsync();

                        // The subtitle shows the count after the sync, such as 3 for the example
                        // above.
                        selectedKey.SubTitle = $"{keyMetadata.ControlPoints.Count} {AppResource.Doors}";

                        // The cached list is built from the synced entities, so
                        // GetLatestControllers can read it right after this call.
                        SaveToCache(selectedKey, _mapper.Map<List<ControlPointVm>>(keyMetadata.ControlPoints));
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogError(e, nameof(UpdateDevicesInfo));
                DisplayError(ErrorResource.ControlPointsUpdatedError);
            }
        }

        private async Task UpdateDeviceStatuses(KeyVm selectedKey)
        {
            // Falls back to the selected key when no key is passed.
            if (selectedKey == null)
                selectedKey = SelectedKey;


            // Without a cached sign-in, or without network settings or key info, no probes are
            // sent and statuses keep their mapped values.
            if (!AuthStorageHelper.AccessTokenCached.ContainsKey(selectedKey.Id))
            {
                return;
            }

            var networkSettings = AuthStorageHelper.AccessTokenCached[selectedKey.Id].Settings;
            var keyInfo = AuthStorageHelper.AccessTokenCached[selectedKey.Id].Key;

            if (networkSettings == null || keyInfo == null)
            {
                return;
            }

            // One Login probe per control point is started at once, and all of them are awaited
            // together.
            var tasks = new List<Task>(ControlPointsData.Count);

            foreach (var cp in ControlPointsData)
            {
                //Update each device status
                tasks.Add(SetControllerStatus(networkSettings, cp, keyInfo.Value));
            }

            await Task.WhenAll(tasks);
        }

        private async Task SetControllerStatus(SettingsModel networkSettings, ControlPointVm cp, uint sender)
        {
            try
            {
                var respondingSerial = await _controllerTcpService.Login(
                    new ControllerPacket(networkSettings.CloudIp, networkSettings.Port,
                        serialNumber: cp.SerialNumber, isProtocol485: cp.IsProtocol485)
                    {
                        Sender = sender
                    });

                // A device is Online only when the controller that answers reports the same
                // serial; an answer from a different serial marks it Offline.
                cp.Status = respondingSerial == cp.SerialNumber ? DeviceStatus.Online : DeviceStatus.Offline;
            }
            catch (ControllerException controllerException)
            {
                // Only ControllerException is mapped to Offline; other exceptions reach
                // Task.WhenAll.
                cp.Status = DeviceStatus.Offline;
            }
        }

        private async Task<List<ControlPointVm>> GetLatestControllers(KeyVm key, bool force = false)
        {
            // A live cache entry is returned when not forcing. When forcing, UpdateDevicesInfo
            // refreshes the database and cache first, and the cache is read if that left a live
            // entry. Otherwise the database is read and cached. For example, with force false and
            // an expired entry, the API is skipped and the database result is cached for 90
            // seconds.
            if (!_cacheService.IsExpired(key.Id.ToString()) && !force)
            {
                return _cacheService.Get<IEnumerable<ControlPointVm>>(key.Id.ToString()).ToList();
            }

            if (force)
            {
                await UpdateDevicesInfo(key);
            }

            if (!_cacheService.IsExpired(key.Id.ToString()))
            {
                return _cacheService.Get<IEnumerable<ControlPointVm>>(key.Id.ToString()).ToList();
            }

            await using var context = _dbContextFactory.CreateSelteZoDbContext();

            var list = await context.ControlPoints
                .Include(d => d.KeyInfo)
                .Where(d => d.KeyMetadataId == key.Id)
                .ToListAsync();

            var simpleList = _mapper.Map<List<ControlPointVm>>(list);

            SaveToCache(key, simpleList);

            return simpleList;
        }

        private void SaveToCache(KeyVm key, List<ControlPointVm> cpList)
        {
            // Entries live for 90 seconds. Keys written here and checked elsewhere are the same id
            // string, whether built with ToString or string interpolation.
            _cacheService.Save(cpList, key.Id.ToString(), TimeSpan.FromSeconds(90));
        }

        /// <summary>
        /// Also called when the selected key changes, because the list behind the names changes
        /// then.
        /// </summary>
        protected override void PositionChanged()
        {
            RaisePropertyChanged(nameof(PreviousName));
            RaisePropertyChanged(nameof(CurrentName));
            RaisePropertyChanged(nameof(NextName));
        }

        private void KeysUpdated()
        {
            // InitializeAsync is started without awaiting; it logs its own exceptions. Passing
            // null keeps the current SelectedKey if it is still among the reloaded keys.
            InitializeAsync(null).ConfigureAwait(false);
        }

        protected override void OnSelectedKeyChanged()
        {
            if (SelectedKey == null)
                return;

            // SelectedKey is flagged even when it is not in Keys; within Keys, only the entry with
            // a matching id stays selected.
            SelectedKey.IsSelected = true;

            foreach (var key in Keys)
            {
                key.IsSelected = key.Id == SelectedKey.Id;
            }

            PositionChanged();
        }

        public void Destroy()
        {
            // After this, the aggregator no longer calls KeysUpdated for a destroyed page.
            EventAggregator.GetEvent<KeysUpdatedEvent>().Unsubscribe(KeysUpdated);
        }

        public bool CanNavigate(INavigationParameters parameters)
        {
            // Leaving is refused during a pull refresh or while any control point is busy; with no
            // list loaded, navigation is allowed.
            return !IsPullLoading && (ControlPointsData?.All(d => d.IsBusy == false) ?? true);
        }
    }
}
