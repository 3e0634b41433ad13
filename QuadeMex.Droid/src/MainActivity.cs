/*
 * Hosts the Xamarin.Forms app on Android and turns incoming view or share intents into a file path
 * the shared code can read. OnCreate starts App Center, builds the global Serilog logger, and
 * initializes the platform plugins and Xamarin.Forms. It then records the launch intent's file and
 * loads the Prism App with a lazily created static initializer. That initializer owns the
 * AndroidParameters instance registered in the container, so later intents update the same object
 * the app resolved. Only those later intents raise FileReceived.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Acr.UserDialogs;
using AndroidX.Core.Content;
using ControllerSubModule.Logger;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup;
using GoogleVisionBarCodeScanner.Droid;
using Plugin.Fingerprint;
using Prism;
using Prism.Ioc;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using QuadeMex.Constants;
using QuadeMex.Droid.Services;
using QuadeMex.Interfaces;
using QuadeMex.Interfaces.AirKeys;
using Xamarin.Essentials;
using Xamarin.Forms;
using Platform = Xamarin.Essentials.Platform;
using FFImageLoading.Forms.Platform;
using PanCardView.Droid;

namespace QuadeMex.Droid
{
    /// <summary>
    /// Opens .bin and .vke files from file or content URIs, with path patterns covering paths that
    /// have several dot-separated segments before the extension.
    /// </summary>
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[]
        {
                Intent.CategoryDefault,
                Intent.CategoryBrowsable
        },
        DataSchemes = new[]
        {
                    "file",
                    "content"
        },
        DataMimeType = "*/*",
        DataHost = "*",
        DataPort = "*",
        // Storage emulate simulate SD Card used by varieties model of Androids
        DataPathPatterns = new[] { ".*\\\\.bin", ".*\\\\..*\\\\.bin",  ".*\\\\..*\\\\..*\\\\.bin",  ".*\\\\..*\\\\..*\\\\..*\\\\.bin", ".*\\\\.vke", ".*\\\\..*\\\\.vke", ".*\\\\..*\\\\..*\\\\.vke", ".*\\\\..*\\\\..*\\\\..*\\\\.vke"}
    )]
    [IntentFilter(new[]
        {
            Intent.ActionGetContent,
            Intent.ActionSend
        },
        Categories = new[] { Intent.CategoryDefault },
        DataMimeType = "*/*"
    )]
    [Activity(Label = "SelteZo", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round",
        Theme = "@style/MainTheme", MainLauncher = false,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        LaunchMode = LaunchMode.SingleInstance, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        // Start prism app using one of activities
        private static AndroidInitializer _platformInitializer;

        // Static and created on first use, so a recreated activity in the same process keeps the
        // same parameters and device service already registered with the container.
        private static AndroidInitializer PlatformInitializer => _platformInitializer ?? (_platformInitializer = new AndroidInitializer());

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // App Center starts first so it is running before the logger that adds an App Center
            // crash sink is built.
            InitAppCenter();
            CreateLogger();
            // Set before base.OnCreate, because FormsAppCompatActivity reads these layout
            // resources during its own creation.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            InitPlugins(savedInstanceState);
            // Passes false here, so on launch only FilePath is set and no FileReceived event is
            // raised before the app is loaded.
            FillPlatformParameters(Intent);
            base.OnCreate(savedInstanceState);
            
            LoadApplication(new App(PlatformInitializer));
            
        }

        protected override void OnNewIntent(Intent intent)
        {
            // With SingleInstance launch mode, files opened while the activity exists arrive here,
            // so the event is raised so the running app can react.
            FillPlatformParameters(intent, true);
            base.OnNewIntent(intent);
        }

        public override void OnBackPressed()
        {
            // Lets an open Rg popup consume the back press first; base.OnBackPressed runs only
            // when the popup plugin hands it back.
            Popup.SendBackPressed(base.OnBackPressed);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            // Forwards the result to Xamarin.Essentials so its pending permission requests can
            // complete.
            Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // Re-applies the app theme once the base class has taken in the new configuration.
            App.ApplyTheme();
        }

        private void FillPlatformParameters(Intent intent, bool proceedToSettings = false)
        {
            if (!string.IsNullOrEmpty(intent.DataString) && intent.Action == Intent.ActionView)
            {
                PlatformInitializer.PlatformParameters.FilePath = intent.DataString;
                if (proceedToSettings)
                {
                    PlatformInitializer.PlatformParameters.RaiseFileReceived();
                }
                return;
            }
            if (intent.Action == Intent.ActionSend)
            {
                if (intent.GetParcelableExtra(Intent.ExtraStream) is Android.Net.Uri uri)
                {
                    PlatformInitializer.PlatformParameters.FilePath = uri.ToString();
                    if (proceedToSettings)
                    {
                        PlatformInitializer.PlatformParameters.RaiseFileReceived();
                    }
                }
            }
        }

        private void InitPlugins(Bundle savedInstanceState)
        {
            // Required for Xamarin.Essentials
            Platform.Init(this, savedInstanceState);

            // Required for ZXing Plugin so to Render QR code as Bitmap which enables to share it by messages etc.
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            RendererInitializer.Init();

            //Create UserDialogs, provides native cross platform interface that can be used for prompts, alerts, confirmations, loading bars etc.
            UserDialogs.Init(() => this);
            // The flag must be set before Forms.Init and is only added when not already present.
            const string indicatorViewFlag = "IndicatorView_Experimental";
            if (Forms.Flags == null || !Forms.Flags.Contains(indicatorViewFlag))
                Forms.SetFlags(indicatorViewFlag);
            //Binds Xamarin.Forms to the Android native elements.
            //savedInstanceState is a collection of pair that can be used to keep information saved when things changes
            Forms.Init(this, savedInstanceState);
            //This is specific to cardview parallels in order to preserve the resources of the native layouts and make them available
            CardsViewRenderer.Preserve();

            //Resolves the current activity for the fingerprint plugin
            CrossFingerprint.SetCurrentActivityResolver(() => Xamarin.Essentials.Platform.CurrentActivity);
            //Cached Images Initing the FFImage
            CachedImageRenderer.Init(true);
            //For the load of popups
            Popup.Init(this);
            

        }

        // Environment-specific configuration is extended with a Platform property and an Android
        // log sink, and errors and above also go to App Center Crashes.
        public static void CreateLogger()
        {
            // Set properties to global logger
            var loggerConfiguration = LoggerProvider.GetLoggerConfiguration(Constants.Constants.AppEnvironment.ToString())
                .Enrich.WithProperty("Platform", "Android")
                .WriteTo.AndroidLog();
            var logger = loggerConfiguration
                .WriteTo.AppCenterCrashes(Constants.Constants.AppCenterOptions.AndroidKey, LogEventLevel.Error)
                .CreateLogger();

            if (Log.Logger == logger)
            {
                return;
            }

            // Clears the MacsLogger state before the new global logger replaces the old one.
            MacsLogger.ResetLogger();
            Log.Logger = logger;

            // Trace output is attached to crash reports sent through App Center.
            logger.AttachTraceLogToCrashReport();

            MacsLogger.CategoryName = "SelteZo";

            // Records the OS SDK level and device identity once per logger creation to aid crash
            // diagnosis.
            Log.Information($"CreateLogger\nAndroid:{Build.VERSION.SdkInt}\n" +
                $"Model:{Build.Model}\n" +
                $"Brand:{Build.Brand}\n" +
                $"Manufacturer:{Build.Manufacturer}\n" +
                $"Board:{Build.Board}");
        }

        public static void InitAppCenter()
        {
            AppCenter.Start(Constants.Constants.AppCenterOptions.AndroidKey,
                typeof(Analytics), typeof(Crashes));
        }

        // Prism calls RegisterTypes during app startup, and this initializer supplies the Android
        // implementations to the container.
        private class AndroidInitializer : IPlatformInitializer
        {
            public readonly AndroidParameters PlatformParameters;

            public readonly ILocalDeviceService LocalDeviceService;

            /// <summary>
            /// The url argument becomes the initial FilePath; the static property passes none, so
            /// it starts null.
            /// </summary>
            public AndroidInitializer(string url = null)
            {
                LocalDeviceService = new LocalDeviceService();
                PlatformParameters = new AndroidParameters(url);
            }

            public void RegisterTypes(IContainerRegistry containerRegistry)
            {
                // Registered as transient, so each resolve yields a new SoundEffectService.
                containerRegistry.Register<ISoundEffectService, SoundEffectService>();
                // Registered as instances so the container hands out the same objects this
                // activity keeps updating.
                containerRegistry.RegisterInstance(LocalDeviceService);
                containerRegistry.RegisterInstance<IPlatformParameters>(PlatformParameters);
                // Registered only when absent, so a beacon service registered earlier keeps its
                // registration and is not replaced.
                if (!containerRegistry.IsRegistered<IMacsBeaconService>())
                {
                    containerRegistry.RegisterSingleton<IMacsBeaconService, BeaconService>();
                }
            }
        }

        // Mutable holder shared between the activity and the app: the activity writes FilePath and
        // raises FileReceived, and the app reads or subscribes through IPlatformParameters.
        private class AndroidParameters : IPlatformParameters
        {
            public AndroidParameters()
            {
            }

            public AndroidParameters(string url)
            {
                FilePath = url;
            }

            public string FilePath { get; set; }

            public event EventHandler<EventArgs> FileReceived;

            public void RaiseFileReceived()
            {
                // Null-conditional invoke, so raising with no subscribers does nothing.
                FileReceived?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
