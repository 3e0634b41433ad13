/*
 * Runs a controller pass request as a foreground service when a widget is tapped. OnStartCommand
 * reads the widget id, looks up its controller in WidgetStorage and hands the work to PassRequest
 * on a thread-pool task. PassRequest loads the control point and its key from the SQLite database.
 * It makes sure the cloud host, port and sender are stored, fetching them by sign-in when they are
 * missing. It then sends the TCP pass request, saves any new key, records history and moves the
 * widget through Loading, result and Idle. A counter of active requests decides when the service
 * stops itself.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using AutoMapper;
using CommonServiceLocator;
using ControllerSubModule.Device;
using ControllerSubModule.Logger;
using ControllerSubModule.Models;
using ControllerSubModule.WebApi;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuadeMex.Data;
using QuadeMex.Entities;
using QuadeMex.Enums;
using QuadeMex.Extensions;
using QuadeMex.Helpers;
using QuadeMex.Interfaces;
using QuadeMex.Models.Controller;
using QuadeMex.Repositories;
using QuadeMex.Resources;
using QuadeMex.Services;
using XamBasePacket.Interfaces.Api;
using XamBasePacket.Interfaces.Storage;
using XamBasePacket.Services.Api;
using XamBasePacket.Services.Storage;

namespace QuadeMex.Droid.Widgets
{
    [Service(Exported = false, 
        Permission = Android.Manifest.Permission.ForegroundService)]
    public class PassRequestService : Service
    {
        /// <summary>
        /// Static logger shared across instances; it is set in OnCreate and named after the widget
        /// provider.
        /// </summary>
        private static ILogger _logger;
        private const string NotificationChannel = "Seltezo widget channel";
        /// <summary>
        /// Seconds that a result or an error stays on the widget before it returns to Idle.
        /// </summary>
        private const int DisplayTimeInSeconds = 3;
        /// <summary>
        /// Id of the foreground notification passed to StartForeground.
        /// </summary>
        private const int UniqueJobId = 2777;

        private IAppSettingsService _appSettings;

        /// <summary>
        /// Created on first use, over the widget storage backend.
        /// </summary>
        private IAppSettingsService AppSettingsService =>
            _appSettings ?? (_appSettings = new AppSettingsService(WidgetStorage.Instance.StorageService, null));

        private ISimpleAudioService _audioService;

        private ISimpleAudioService LocalAudioService =>
            _audioService ?? (_audioService = new SimpleAudioService());
        private ILoggerFactory _loggerFactory;
        /// <summary>
        /// Number of requests started by OnStartCommand that have not finished yet. It is changed
        /// with Interlocked because requests complete on thread-pool threads.
        /// </summary>
        private int _activeRequests;
        /// <summary>
        /// Latest startId, handed to StopSelf so the service stops only if no newer start has
        /// arrived in the meantime.
        /// </summary>
        private int _lastStartId;

        /// <summary>
        /// Called once per OnStartCommand: right away for a rejected intent, or from the finally
        /// block of PassRequest. When the count reaches zero, the service stops with the latest
        /// start id. Example: two quick taps raise the count to 2; the first to finish leaves 1 and
        /// nothing stops; the second drops it to 0 and calls StopSelf.
        /// </summary>
        private void ReleaseRequest()
        {
            if (Interlocked.Decrement(ref _activeRequests) == 0)
            {
                StopSelf(Volatile.Read(ref _lastStartId));
            }
        }

        public override void OnCreate()
        {
            // Uses the service locator's logger factory when the app has registered one; otherwise
            // it builds a Serilog factory after MainActivity.CreateLogger. _loggerFactory is also
            // passed to ControllerTcpService later.
            if (ServiceLocator.IsLocationProviderSet)
            {
                _loggerFactory = ServiceLocator.Current.GetInstance<ILoggerFactory>();
                _logger = _loggerFactory.CreateLogger(nameof(ControllerButtonWidgetProvider));
            }
            else
            {
                MainActivity.CreateLogger();
                _loggerFactory = new Serilog.Extensions.Logging.SerilogLoggerFactory(Serilog.Log.Logger);
                _logger = _loggerFactory.CreateLogger(nameof(ControllerButtonWidgetProvider));
            }


            // Notification channels exist from Android O onward; older versions get an empty
            // channel id.
            string channelId = Build.VERSION.SdkInt >= BuildVersionCodes.O
                ? Helpers.AndroidHelpers.CreateNotificationChannel(nameof(PassRequestService), NotificationChannel, this)
                : string.Empty;
            // From Android O the tap starts this service through GetForegroundService, which
            // requires the service to enter the foreground soon after it starts. Doing it here
            // happens once per service instance, and the service stays in the foreground until
            // OnDestroy.
            StartForeground(UniqueJobId,
                Helpers.AndroidHelpers.CreateDefaultServiceNotification(this, channelId, Resources, AppResource.WidgetNotificationTitle, AppResource.WidgetNotificationContent));
            base.OnCreate();
        }

        public override void OnDestroy()
        {
            // true also removes the foreground notification.
            StopForeground(true);
            base.OnDestroy();
        }

        /// <summary>
        /// Counts the request and records its start id before any check, so every return path is
        /// matched by exactly one ReleaseRequest. An intent without a widget id, or a widget whose
        /// stored controller id is 0, is released at once.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Interlocked.Increment(ref _activeRequests);
            Volatile.Write(ref _lastStartId, startId);
            int widgetId = intent?.Extras?.GetInt("appWidgetId", 0) ?? 0;
            if (widgetId == 0)
            {
                ReleaseRequest();
                return base.OnStartCommand(intent, flags, startId);
            }
            int controllerId = WidgetStorage.Instance.GetControllerId(widgetId);
            if (controllerId == 0)
            {
                ReleaseRequest();
                return base.OnStartCommand(intent, flags, startId);
            }

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("WidgetClicked");
            // The task is not awaited, so OnStartCommand returns immediately. PassRequest catches
            // its own exceptions and releases the request in its finally block.
            Task.Run(() => PassRequest(widgetId, controllerId));
            return base.OnStartCommand(intent, flags, startId);
        }

        private async Task PassRequest(int appWidgetId, int controllerId)
        {
            // The stored name labels the final Idle redraw in case the database record is never
            // read.
            string cpName = WidgetStorage.Instance.GetControllerName(appWidgetId);
            try
            {
                // The Loading layout replaces the button while the request runs.
                ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                    AppWidgetManager.GetInstance(ApplicationContext), appWidgetId, null,
                    ControllerButtonWidgetProvider.SelteZoWidgetState.Loading);

                // Web API client for cloud sign-in; the using blocks dispose it when PassRequest
                // leaves, including on early returns.
                using (HttpClientProvider clientProvider = new HttpClientProvider())
                using (WebApiManager manager = new WebApiManager(new SelteZoApiService(clientProvider), new Logger<ControllerButtonWidgetProvider>(new NullLoggerFactory())))
                {
                    await using (var provider = new EfCoreSqLiteProvider())
                    {
                        var factory = new SelteZoDbContextFactory(provider);
                        await using var context = factory.CreateSelteZoDbContext();
                        // Loads the control point together with its key; a missing record or a
                        // missing key ends in an error display.
                        var controlPoint = await context.ControlPoints.Include(d => d.KeyInfo).FirstOrDefaultAsync(d => d.Id == controllerId);
                        if ((controlPoint?.KeyInfo is null))
                        {
                            await ShowError(ControllerSubModule.Resources.ErrorResource.NoKeyAvailable, appWidgetId);
                            return;
                        }
                        if (AppSettingsService.IsVibroConfirmation)
                        {
                            CommonHelpers.Vibrate();
                        }

                        // From here on, the final Idle redraw uses the name from the database.
                        cpName = controlPoint.Name;
                        // A sender of 0 or an empty host means the cloud details are not stored
                        // yet. They are fetched by sign-in, saved and read back. If they are still
                        // missing after a successful fetch, the cloud-credentials error is shown.
                        GetAndSetSettingsFromStorage(appWidgetId, out string hostName, out int port, out uint sender);
                        if (sender == 0 || String.IsNullOrEmpty(hostName))
                        {
                            var (isAdditionalInfoUpdated, error) = await UpdateWidgetAdditionalData(appWidgetId, manager, controlPoint);
                            if (!isAdditionalInfoUpdated)
                            {
                                await ShowError(error, appWidgetId);
                                return;
                            }
                            GetAndSetSettingsFromStorage(appWidgetId, out hostName, out port, out sender);
                            if (sender == 0 || String.IsNullOrEmpty(hostName))
                            {
                                await ShowError(ErrorResource.CloudCredentialsNotFound, appWidgetId);
                                return;
                            }
                        }

                        // The packet prefix joins the key metadata id with "_enKey". The stored
                        // key, the controller serial number and the protocol flag go with it, and
                        // Sender is the value obtained from cloud sign-in.
                        var request = new ControllerPacket<PassRequestModel>(new PassRequestModel
                        {
                            Prefix = $"{controlPoint.KeyMetadataId}_enKey",
                            Key = controlPoint.KeyInfo.Key
                        }, hostName, port, serialNumber: (uint)controlPoint.SerialNumber, isProtocol485: controlPoint.IsProtocol485)
                        { Sender = sender };

                        // A new AutoMapper configuration is built per request and used by
                        // EncryptionService together with the database context factory.
                        var mapper = new MapperConfiguration(cfg =>
                        {
                            cfg.AddProfile<QuadeMexProfile>();
                        }).CreateMapper();
                        var controllerTcpService = new ControllerTcpService(new EncryptionService(mapper, factory), _loggerFactory);
                        var history = new HistoryRepo(factory);

                        try
                        {
                            var passResponse = await controllerTcpService.PassRequest(request);
                            // A returned key replaces the stored one and is committed unless the
                            // status is SyncKeyError. This happens before the status is mapped, so
                            // the new key is kept even when access is denied.
                            if (passResponse.Key != null && passResponse.Status != KeyStatus.SyncKeyError)
                            {
                                controlPoint.KeyInfo.Key = passResponse.Key;
                                await context.CommitAsync();
                            }

                            DeviceStatus status;
                            // Maps the controller status to a history status and a widget state.
                            // Ok shows granted for DisplayTimeInSeconds with one sound. KeyIsOut,
                            // AccessDenied and AccessTimeDenied show denied with two sounds 400 ms
                            // apart. Any other status records a warning, plays the wrong beep and
                            // refreshes the cloud data without drawing a result view.
                            switch (passResponse.Status)
                            {
                                case KeyStatus.Ok:
                                    status = DeviceStatus.AccessGranted;
                                    ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                                        AppWidgetManager.GetInstance(ApplicationContext), appWidgetId, controlPoint.Name,
                                        ControllerButtonWidgetProvider.SelteZoWidgetState.AccessGranted);
                                    if (AppSettingsService.IsAudioConfirmation)
                                    {
                                        LocalAudioService.Play();
                                    }
                                    await Task.Delay(TimeSpan.FromSeconds(DisplayTimeInSeconds));
                                    ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                                        AppWidgetManager.GetInstance(ApplicationContext), appWidgetId, controlPoint.Name);
                                    break;
                                case KeyStatus.KeyIsOut:
                                case KeyStatus.AccessDenied:
                                case KeyStatus.AccessTimeDenied:
                                    status = DeviceStatus.AccessDenied;
                                    ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                                        AppWidgetManager.GetInstance(ApplicationContext), appWidgetId, controlPoint.Name,
                                        ControllerButtonWidgetProvider.SelteZoWidgetState.AccessDenied);
                                    if (AppSettingsService.IsAudioConfirmation)
                                    {
                                        LocalAudioService.Play();
                                        await Task.Delay(400);
                                        LocalAudioService.Play();
                                    }
                                    // WhenAll keeps the denied view up for at least three seconds,
                                    // and longer if the cloud refresh is slower; the result of the
                                    // refresh is ignored here.
                                    await Task.WhenAll(Task.Delay(TimeSpan.FromSeconds(DisplayTimeInSeconds)),
                                        UpdateWidgetAdditionalData(appWidgetId, manager, controlPoint));
                                    ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                                        AppWidgetManager.GetInstance(ApplicationContext), appWidgetId, controlPoint.Name);
                                    break;
                                default:
                                    status = DeviceStatus.Warning;
                                    if (AppSettingsService.IsAudioConfirmation)
                                    {
                                        LocalAudioService.WrongBeep();
                                    }
                                    await UpdateWidgetAdditionalData(appWidgetId, manager, controlPoint);
                                    break;
                            }
                            // Adds one history record for each request that got a controller
                            // response, with the mapped status.
                            await history.AddRecord(controllerId, status);
                        }
                        catch (ControllerException e)
                        {
                            // Records a common error, then starts the cloud refresh and shows the
                            // message at the same time; the refresh is awaited after the error
                            // display ends.
                            await history.AddRecord(controllerId, DeviceStatus.CommonError);
                            var updTask =  UpdateWidgetAdditionalData(appWidgetId, manager, controlPoint);
                            await ShowError(e.Message, appWidgetId);
                            await updTask;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a database or sign-in exception outside the inner
                // try, is shown as an error for DisplayTimeInSeconds.
                await ShowError(ex.Message, appWidgetId);
            }
            finally
            {
                // Runs on every path: it returns the widget to Idle, which attaches the tap intent
                // again, and releases the request count.
                ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                    AppWidgetManager.GetInstance(ApplicationContext), appWidgetId, message: cpName,
                    ControllerButtonWidgetProvider.SelteZoWidgetState.Idle);
                ReleaseRequest();
            }
        }

        /// <summary>
        /// Reads the three cloud settings for the widget; entries that are not stored come back as
        /// an empty host, port 2777 and sender 0.
        /// </summary>
        private void GetAndSetSettingsFromStorage(int appWidgetId, out string hostName, out int port, out uint sender)
        {
            sender = WidgetStorage.Instance.GetSender(appWidgetId);
            hostName = WidgetStorage.Instance.GetIP(appWidgetId);
            port = WidgetStorage.Instance.GetPort(appWidgetId);
        }

        /// <summary>
        /// Signs in to the cloud with the credentials stored on the control point and, on success,
        /// saves the cloud IP, port and sender for the widget. On failure it returns false with the
        /// response error, or the cloud-unavailable text when no error is given. Any exception
        /// inside is caught and returned as its message, so callers can await it without a try
        /// block.
        /// </summary>
        private async Task<(bool isSuccess, string error)> UpdateWidgetAdditionalData(int appWidgetId,
            WebApiManager manager, ControlPoint controlPoint)
        {
            try
            {
                var tokenResponse =
                    await manager.SelteZoSignIn(controlPoint.KeyInfo.RawSelteZo, controlPoint.KeyInfo.SelteZoPassword, controlPoint.KeyInfo.CloudUrl);
                if (!tokenResponse.IsSuccess || !tokenResponse.Content.Status || (tokenResponse.Content.Data?.Settings is null || tokenResponse.Content.Data?.Key is null))
                {
                    return (false, tokenResponse.ErrorMessage ?? ControllerSubModule.Resources.ErrorResource.CloudUnavailable);
                }

                string cloudIp = tokenResponse.Content.Data.Settings.CloudIp;
                int port = tokenResponse.Content.Data.Settings.Port;
                uint sender = tokenResponse.Content.Data.Key?.Value ?? 0;
                WidgetStorage.Instance.SaveWidgetAdditionalInfo(appWidgetId, cloudIp, port, sender);
                return (true, null);
            }
            catch (Exception e)
            {
                return (false, e.Message);
            }
        }

        /// <summary>
        /// Shows the error text in the Error state for DisplayTimeInSeconds, then redraws Idle with
        /// the stored controller name. A caller that awaits it keeps the request open for those
        /// seconds.
        /// </summary>
        private async Task ShowError(string error, int widgetId)
        {
            ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                AppWidgetManager.GetInstance(ApplicationContext), widgetId, message: error,
                ControllerButtonWidgetProvider.SelteZoWidgetState.Error);
            await Task.Delay(TimeSpan.FromSeconds(DisplayTimeInSeconds));
            ControllerButtonWidgetProvider.UpdateAppWidget(ApplicationContext,
                AppWidgetManager.GetInstance(ApplicationContext), widgetId,
                message: WidgetStorage.Instance.GetControllerName(widgetId),
                ControllerButtonWidgetProvider.SelteZoWidgetState.Idle);
        }

        /// <summary>
        /// Binding returns no interface; the service is driven by start intents.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }
    }
}
