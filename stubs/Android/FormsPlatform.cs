// Stand-in written for this build: the Android side of Xamarin.Forms (Forms.Init, FormsAppCompatActivity), of
// Xamarin.Essentials (Platform), AndroidX and of the plug-ins the Android head initializes. Forms.Init sets the
// headless Xamarin.Forms platform (stubs/Headless), so pages build, bind and navigate with no screen.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static System.Collections.Generic.IReadOnlyList<string> Flags { get; private set; }
        public static bool IsInitialized { get; private set; }

        public static void SetFlags(params string[] flags) => Flags = flags;

        public static void Init(Context activity, Bundle bundle)
        {
            Headless.HeadlessForms.Init();
            AndroidSystem.MainThread ??= Headless.HeadlessForms.Main;
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }
        Application _application;

        /// <summary>Keeps the app and makes it current; it starts with the activity.</summary>
        protected void LoadApplication(Application application)
        {
            _application = application;
            Application.Current = application;
        }

        protected override void OnStart()
        {
            base.OnStart();
            _application?.SendStart();
        }

        /// <summary>Back goes to the Xamarin.Forms page first; when it doesn't handle it, the activity closes.</summary>
        public override void OnBackPressed()
        {
            if (_application?.MainPage?.SendBackButtonPressed() != true) base.OnBackPressed();
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color) =>
            new global::Android.Graphics.Color((int)((uint)(color.A * 255) << 24 | (uint)(color.R * 255) << 16 | (uint)(color.G * 255) << 8 | (uint)(color.B * 255)));
    }

    public static class PageExtensions
    {
        public static AndroidX.Fragment.App.Fragment CreateSupportFragment(this ContentPage page, Context context) => new AndroidX.Fragment.App.Fragment { Page = page };
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity => AndroidSystem.Current;
        public static Context AppContext => AndroidSystem.App;
        /// <summary>
        /// Both do nothing in this stub, unlike Xamarin.Essentials, whose Init records the activity
        /// and whose OnRequestPermissionsResult completes pending permission requests;
        /// CurrentActivity and AppContext come from AndroidSystem instead.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle) { }
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar
    {
        public string Title { get; set; }
        public global::Android.Graphics.Drawables.Drawable Background { get; private set; }
        public void SetBackgroundDrawable(global::Android.Graphics.Drawables.Drawable drawable) => Background = drawable;
    }

    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }
        public Fragment.App.FragmentManager SupportFragmentManager { get; } = new Fragment.App.FragmentManager();
        /// <summary>
        /// The toolbar is ignored and each call makes a new, empty ActionBar, so a title or
        /// background set before the call is lost.
        /// </summary>
        public void SetSupportActionBar(AppCompat.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar();
    }

    public static class AppCompatDelegate
    {
        public const int ModeNightFollowSystem = -1, ModeNightNo = 1, ModeNightYes = 2;
        public static int DefaultNightMode { get; set; } = ModeNightFollowSystem;
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : global::Android.Views.View
    {
        public Toolbar(Context context) : base(context) { }
    }
}

namespace AndroidX.Fragment.App
{
    /// <summary>A fragment; one made from a Xamarin.Forms page holds that page.</summary>
    public class Fragment : Java.Lang.Object
    {
        public Xamarin.Forms.Page Page { get; set; }
    }

    public class FragmentManager
    {
        /// <summary>The fragment shown in each container.</summary>
        public System.Collections.Generic.Dictionary<int, Fragment> Containers { get; } = new System.Collections.Generic.Dictionary<int, Fragment>();
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
    }

    public class FragmentTransaction
    {
        readonly FragmentManager _manager;
        readonly System.Collections.Generic.Dictionary<int, Fragment> _changes = new System.Collections.Generic.Dictionary<int, Fragment>();
        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { _changes[containerViewId] = fragment; return this; }
        /// <summary>
        /// Applies the replacements at once and returns 0, whereas AndroidX commits asynchronously
        /// and returns a negative number unless the transaction was added to the back stack.
        /// </summary>
        public int Commit()
        {
            foreach (var change in _changes) _manager.Containers[change.Key] = change.Value;
            return 0;
        }
    }
}

namespace AndroidX.Core.App
{
    public static class NotificationCompat
    {
        public class Builder
        {
            readonly Notification _n = new Notification();
            public Builder(Context context, string channelId) { _n.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { _n.Title = title; return this; }
            public Builder SetContentText(string text) { _n.Text = text; return this; }
            public Builder SetSmallIcon(int icon) { _n.SmallIcon = icon; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _n.ContentIntent = intent; return this; }
            public Builder SetOngoing(bool ongoing) { _n.Ongoing = ongoing; return this; }
            public Notification Build() => _n;
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static void StartForegroundService(Context context, Intent intent) => context.StartForegroundService(intent);
        /// <summary>
        /// Returns one fixed color whatever the id, where AndroidX resolves the color resource.
        /// </summary>
        public static int GetColor(Context context, int id) => unchecked((int)0xFFFFFFFF);
    }
}

namespace AndroidX.Core.Content.PM
{
    public static class PackageInfoCompat
    {
        public static long GetLongVersionCode(PackageInfo info) => info.LongVersionCode;
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer { public static void Init(bool? enableFastRenderer) { } }
}

namespace PanCardView.Droid
{
    public static class CardsViewRenderer { public static void Preserve() { } }
}

namespace GoogleVisionBarCodeScanner.Droid
{
    public static class RendererInitializer { public static void Init() { } }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform { public static void Init() { } }
}

namespace Serilog
{
    /// <summary>Logcat and the crash-report service are not here: these sinks take the events and drop them.</summary>
    public static class AndroidSinks
    {
        sealed class DroppingSink : Serilog.Core.ILogEventSink { public void Emit(LogEvent logEvent) { } }

        public static LoggerConfiguration AndroidLog(this LoggerSinkConfiguration sinkConfiguration) => sinkConfiguration.Sink(new DroppingSink());

        public static LoggerConfiguration AppCenterCrashes(this LoggerSinkConfiguration sinkConfiguration, string appSecret, LogEventLevel restrictedToMinimumLevel) =>
            sinkConfiguration.Sink(new DroppingSink(), restrictedToMinimumLevel);
    }
}
