/*
 * Ranges Bluetooth beacons in one fixed region through a shared beacon manager that scans as a
 * foreground service, and raises BeaconsDetected with each non-empty batch mapped to MacsBeacon
 * objects. Settings and a logger are resolved lazily by Initialize, which every entry point calls
 * first, from the service locator when one is set and otherwise from locally built objects. A
 * bound screen-state service can start and stop ranging through delegates that the nested
 * connection installs. The screen path records whether ranging was already on, so a
 * screen-triggered stop only ends ranging that the screen itself started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;
using QuabeLia.BoundBeacon;
using QuabeLia.BoundBeacon.Service;
using CommonServiceLocator;
using ControllerSubModule.Logger;
using Java.Lang;
using Microsoft.Extensions.Logging;
using QuadeMex.Constants;
using QuadeMex.Droid.Helpers;
using QuadeMex.Droid.Services.ScreenDetection;
using QuadeMex.Enums;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using QuadeMex.Models.Beacons;
using QuadeMex.Resources;
using QuadeMex.Services;
using Xamarin.Essentials;
using XamBasePacket.Services.Storage;
using Class = Java.Lang.Class;
using Exception = System.Exception;
using IllegalStateException = Java.Lang.IllegalStateException;
using Object = Java.Lang.Object;

namespace QuadeMex.Droid.Services
{
    public class BeaconService : Object, IMacsBeaconService, IRangeNotifier, IMonitorNotifier
    {
        #region Private variables

        private bool _isDisposed;
        private const int UniqueJobId = 2779;
        private const string NotificationChannel = "Seltezo beacon channel";
        /// <summary>
        /// The region has only a first identifier, and its null second and third identifiers match
        /// any value, so every beacon sharing that first identifier is ranged.
        /// </summary>
        private static readonly Region MacsRegion = new Region("macs-monitoring", Identifier.Parse("030013AC-4202-2985-EB11-1CAffE6D767D"), null, null);

        private BeaconManager _beaconManager ; 

        private ScreenStateServiceConnection _screenStateServiceConnection;
        private IAppSettingsService _appSettingsService;
        private ILogger _logger;
        private bool _isInitialized;
        /// <summary>
        /// Whether ranging was already on when the screen service asked to start;
        /// StopMonitoringForScreen reads it to decide whether to stop.
        /// </summary>
        private bool _originalRanging;
        /// <summary>
        /// True between a screen-triggered start and stop; it is passed with every detection so
        /// handlers can tell how ranging was started.
        /// </summary>
        private bool _screenActivation;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor used when the Java side creates the managed wrapper; both constructors run
        /// the same setup.
        /// </summary>
        public BeaconService(IntPtr intPtr, Android.Runtime.JniHandleOwnership ownership) : base(intPtr, ownership)
        {
            InitManager();
        }

        public BeaconService() : base()
        {
            InitManager();
        }

        /// <summary>
        /// Clears the manager's parser list before adding one layout, so only beacons matching that
        /// layout are reported.
        /// </summary>
        private void InitManager()
        {
            Initialize();
           _beaconManager = BeaconManager.GetInstanceForApplication(Platform.AppContext);
            _beaconManager.BeaconParsers.Clear();
            _beaconManager.BeaconParsers.Add(new BeaconParser().SetBeaconLayout("m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24"));
        }
        #endregion

        #region Events

        public event EventHandler<MacsBeaconEventArgs> BeaconsDetected;

        #endregion

        #region Properties

        public bool IsRanging { get; private set; }

        #endregion

        #region Methods

        public async Task StartMonitoring()
        {
            await StartMonitoringInternal();
        }

        /// <summary>
        /// IsRanging stays true for 700 ms after the stop calls, so a start issued in that window
        /// logs "already running" and returns without restarting.
        /// </summary>
        public async Task StopMonitoring()
        {
            StopMonitoringInternal();
            await Task.Delay(700);
            _logger.LogInformation("Stopped monitoring in region");
            IsRanging = false;
        }

        /// <summary>
        /// Starts the screen-state service in the foreground and then binds to it with AutoCreate;
        /// the binding's connection wires the screen start and stop callbacks. Both failures are
        /// logged, and the method always returns a completed ValueTask.
        /// </summary>
        public ValueTask StartScreenStateDetection()
        {
            try
            {
                var screenServiceIntent = new Intent(Platform.AppContext, Class.FromType(typeof(ScreenStateService)));
                
                
                ContextCompat.StartForegroundService(Platform.AppContext, screenServiceIntent);
                Platform.AppContext.BindService(screenServiceIntent, _screenStateServiceConnection, Bind.AutoCreate);

            }
            catch (IllegalArgumentException e)
            {
                _logger.LogWarning(e, "StartScreenStateDetection");
            }
            catch (SecurityException e)
            {
                _logger.LogError(e, "StartScreenStateDetection");
            }
            return default;
        }

        /// <summary>
        /// An IllegalArgumentException, which Android raises when unbinding a connection that is
        /// not bound, is ignored without logging.
        /// </summary>
        public ValueTask StopScreenDetection()
        {
            try
            {
                Platform.AppContext.StopService(new Intent(Platform.AppContext, Class.FromType(typeof(ScreenStateService))));
                Platform.AppContext.UnbindService(_screenStateServiceConnection);
            }
            catch (IllegalArgumentException)
            {
            }
            catch (SecurityException e)
            {
                _logger.LogError(e, "StopScreenDetection");
            }
            catch (IllegalStateException e)
            {
                _logger.LogError(e, "StopScreenDetection");
            }
            return default;
        }
        public void BeaconHandled()
        {
            // Does nothing while the screen service is not connected.
            _screenStateServiceConnection?.ScreenStateService?.BluetoothManagerOnBeaconHandledResult();
        }

    

        /// <summary>
        /// Steps run in order: guard against a second start, stop any manager consumer that is
        /// still bound, set the RSSI sample expiry, switch to foreground scanning, register this
        /// instance as the only range notifier, then start ranging.
        /// </summary>
        private async Task StartMonitoringInternal()
        {
            Initialize();
            if (IsRanging)
            {
                _logger.LogInformation("BeaconService already running");
                return;
            }

            if (_beaconManager.IsAnyConsumerBound)
            {
                // Awaiting StopMonitoring here includes its 700 ms delay before ranging restarts.
                await StopMonitoring();
            }

            // RSSI samples older than RangingTimeInMs drop out of the running average used for
            // distance.
            RunningAverageRssiFilter.SetSampleExpirationMilliseconds(_appSettingsService.RangingTimeInMs);
            // Notification channels exist only from Android O, so older versions pass an empty
            // channel id.
            var channelId = Build.VERSION.SdkInt >= BuildVersionCodes.O
                ? AndroidHelpers.CreateNotificationChannel("BeaconService", NotificationChannel, Platform.AppContext)
                : string.Empty;
            _logger.LogInformation("Starting foreground service");
            _beaconManager.EnableForegroundServiceScanning(AndroidHelpers.CreteDefaultServiceNotificationWithIntent(Platform.AppContext, channelId,
                Platform.AppContext.Resources, "SelteZo", AppResource.BeaconDetectionNotificationMessage), UniqueJobId);

            // Scheduled scan jobs stay off while the foreground service scans;
            // StopMonitoringInternal turns them back on.
            _beaconManager.SetEnableScheduledScanJobs(false);

            // Zero pause between background scans with 1100 ms scan periods keeps background
            // scanning continuous.
            _beaconManager.BackgroundBetweenScanPeriod = 0;
            _beaconManager.BackgroundScanPeriod = 1100;

            // Removing every notifier first keeps this instance registered once, so each ranging
            // result raises one event.
            _beaconManager.RemoveAllRangeNotifiers();
            _beaconManager.AddRangeNotifier(this);
            _logger.LogInformation("Added range notifiers");

           _beaconManager.StartRangingBeacons(MacsRegion);
            _logger.LogInformation("Started ranging beacons in region");
            IsRanging = true;

        }
      
        /// <summary>
        /// Example: if ranging was off, this starts it and records false, so the later screen stop
        /// ends it; if it was on, the stop leaves it running.
        /// </summary>
        private async Task StartMonitoringForScreen()
        {
            _logger.LogInformation("BeaconService starting monitor from screen");
            _screenActivation = true;
            _originalRanging = IsRanging;
            if (!IsRanging)
            {
                await StartMonitoringInternal();
            }
        }
        private async Task StopMonitoringForScreen()
        {
            _logger.LogInformation("BeaconService stopping monitor from screen");
            _screenActivation = false;
            if (!_originalRanging && IsRanging)
            {
                await StopMonitoring();
            }
        }

        /// <summary>
        /// Leaves IsRanging untouched; StopMonitoring and Dispose are the callers.
        /// </summary>
        private void StopMonitoringInternal()
        {
            Initialize();
            _logger.LogInformation("Removing range notifiers");
            _beaconManager.RemoveAllRangeNotifiers();
            _logger.LogInformation("Stopping monitoring in region");
            _beaconManager.StopRangingBeacons(MacsRegion);
            _beaconManager.DisableForegroundServiceScanning();
            _beaconManager.SetEnableScheduledScanJobs(true);
        }

        /// <summary>
        /// Runs once per instance; later calls return at once because of _isInitialized.
        /// </summary>
        private void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }
            _screenStateServiceConnection = new ScreenStateServiceConnection(this);
            if (ServiceLocator.IsLocationProviderSet)
            {
                // If the locator returns no settings service, a local one backed by storage
                // services is built instead.
                _appSettingsService = ServiceLocator.Current.GetInstance<IAppSettingsService>() ??
                                      new AppSettingsService(new StorageService(), new SecureStorageService());
                _logger = ServiceLocator.Current.GetInstance<ILoggerFactory>().CreateLogger(nameof(BeaconService));
                _logger.LogInformation("Initialize Beacon service initialized from App Scope");
            }
            else
            {
                // Without a service locator, the logger factory is set up through MainActivity
                // before MacsLogger's factory is used.
                MainActivity.CreateLogger();
                _appSettingsService = new AppSettingsService(new StorageService(), new SecureStorageService());
                _logger = MacsLogger.LoggerFactory.CreateLogger(nameof(BeaconService));
                _logger.LogInformation("Initialize Beacon service initialized from background");
            }

            _isInitialized = true;
        }
        #endregion
        
        public void DidDetermineStateForRegion(int state, Region region)
        {
            _logger.LogInformation("I have just switched from seeing/not seeing beacons: " + state);
        }

        public void DidEnterRegion(Region region)
        {
            _logger.LogInformation("I just saw an beacon for the first time!");
        }

        public void DidExitRegion(Region region)
        {
            _logger.LogInformation("I no longer see an beacon");
        }

        /// <summary>
        /// Empty or null batches raise no event. Select is deferred, so beacons are converted to
        /// MacsBeacon only when a handler enumerates them.
        /// </summary>
        public void DidRangeBeaconsInRegion(ICollection<Beacon> beacons, Region region)
        {
            if (beacons == null || beacons.Count <= 0)
            {
                return;
            }
            if (QuadeMex.Constants.Constants.AppEnvironment != ApplicationEnvironment.Production)
            {
                _logger.LogInformation($"The first beacon I see is about { beacons.FirstOrDefault()?.Distance} meters away.");
            }

            BeaconsDetected?.Invoke(this, new MacsBeaconEventArgs(
                beacons.Select(d => new MacsBeacon(
                    d.Id1.ToUuid().ToString(),
                    d.BluetoothAddress,
                    d.Rssi, d.Distance,
                    d.Id2.ToByteArray(),
                    d.Id3.ToByteArray()
                )), _screenActivation));
        }
       

        /// <summary>
        /// The base wrapper is disposed before the guard, and only a managed dispose stops ranging
        /// and releases the screen connection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                StopMonitoringInternal();
                _beaconManager = null; 
                _screenStateServiceConnection?.Dispose();
                _screenStateServiceConnection = null;
            }
            _logger.LogInformation("Service disposed");
            _isDisposed = true;
        }


        /// <summary>
        /// Links the bound screen service to the outer BeaconService so the screen service can call
        /// its private start and stop methods.
        /// </summary>
        private class ScreenStateServiceConnection : Object, IServiceConnection
        {
            private readonly BeaconService _beaconService;

            public ScreenStateService ScreenStateService { get; private set; }

            public ScreenStateServiceConnection(BeaconService beaconService) => _beaconService = beaconService;


            public void OnServiceConnected(ComponentName name, IBinder service)
            {
                // Binders of any other type are ignored, leaving ScreenStateService null.
                if (service is not ScreenStateService.ScreenStateServiceBinder serviceBinder) {return;}
                ScreenStateService = serviceBinder.ScreenStateService;
                ScreenStateService.StartScreenMonitoring = _beaconService.StartMonitoringForScreen;
                ScreenStateService.StopScreenMonitoring = _beaconService.StopMonitoringForScreen;
            }

            public void OnServiceDisconnected(ComponentName name)
            {
                ScreenStateService.StartScreenMonitoring = null;
                ScreenStateService.StopScreenMonitoring = null;
                ScreenStateService = null;
            }
        }
    }
}
