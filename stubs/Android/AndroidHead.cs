// Stand-in for the Android platform (Mono.Android), written for this build: the app-side types the Android head (QuadeMex.Droid)
// uses — contexts, activities, services, intents, broadcasts, widgets, notifications — and AndroidSystem, the system's
// part (starting activities and services, delivering broadcasts and pending intents) that a host program drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    /// <summary>The system's part: what Android itself does when an app starts an activity, a service or sends a broadcast.</summary>
    public static class AndroidSystem
    {
        static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> Receivers = new List<(BroadcastReceiver, IntentFilter)>();
        static readonly Dictionary<Type, Service> RunningServices = new Dictionary<Type, Service>();
        static int _startId;

        /// <summary>The process's application context.</summary>
        public static Application App { get; } = new Application();

        /// <summary>The main thread (Android's main looper); activities are created and called on it.</summary>
        public static SynchronizationContext MainThread { get; set; }

        public static List<Activity> Activities { get; } = new List<Activity>();
        public static Activity Current => Activities.LastOrDefault(a => !a.IsFinishing);

        /// <summary>Creates the activity the intent names and runs OnCreate, OnStart and OnResume, on the main thread.</summary>
        public static Activity StartActivity(Intent intent)
        {
            Activity activity = null;
            OnMain(() =>
            {
                // The lifecycle runs at once and the new activity is returned, while Android's
                // startActivity returns nothing and calls OnCreate, OnStart and OnResume later.
                // Launch mode and the activity's attribute flags are not consulted, so each call
                // creates a new instance.
                activity = (Activity)Activator.CreateInstance(intent.ComponentType);
                activity.Intent = intent;
                Activities.Add(activity);
                activity.PerformCreate(null);
                activity.PerformStart();
                activity.PerformResume();
            });
            return activity;
        }

        public static void NewIntent(Activity activity, Intent intent) => OnMain(() => activity.PerformNewIntent(intent));

        public static void BackPressed(Activity activity) => OnMain(activity.OnBackPressed);

        /// <summary>The device's configuration changed (e.g. its dark mode): the activity hears of it.</summary>
        public static void ConfigurationChanged(Activity activity) => OnMain(() => activity.OnConfigurationChanged(new Configuration()));

        public static Service StartService(Intent intent)
        {
            // OnCreate and OnStartCommand run on the calling thread, not through OnMain, and the
            // StartCommandResult is ignored, while Android makes both calls later on the main
            // thread.
            if (!RunningServices.TryGetValue(intent.ComponentType, out var service))
            {
                service = (Service)Activator.CreateInstance(intent.ComponentType);
                RunningServices[intent.ComponentType] = service;
                service.OnCreate();
            }
            // One counter is shared by every service, so a service may see start ids 1 then 5,
            // where Android numbers each service's starts 1, 2 and so on. The flags are always 0.
            service.LastStartId = Interlocked.Increment(ref _startId);
            service.OnStartCommand(intent, 0, service.LastStartId);
            return service;
        }

        public static bool StopService(Type type)
        {
            // The service is destroyed even while connections are bound to it, unlike Android,
            // which keeps a bound service alive until it is unbound.
            if (!RunningServices.Remove(type, out var service)) return false;
            service.OnDestroy();
            return true;
        }

        public static void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { lock (Receivers) Receivers.Add((receiver, filter)); }
        public static void UnregisterReceiver(BroadcastReceiver receiver) { lock (Receivers) Receivers.RemoveAll(r => r.Receiver == receiver); }

        /// <summary>Delivers the broadcast to the receivers registered for its action (or to the one it names).</summary>
        public static void SendBroadcast(Context context, Intent intent)
        {
            List<BroadcastReceiver> targets;
            // Receivers match on the action alone, with categories and data ignored, and they run
            // synchronously on the caller's thread, while Android delivers broadcasts later on the
            // main thread.
            lock (Receivers) targets = Receivers.Where(r => r.Filter.Actions.Contains(intent.Action)).Select(r => r.Receiver).ToList();
            if (intent.ComponentType != null) targets.Add((BroadcastReceiver)Activator.CreateInstance(intent.ComponentType));
            foreach (var receiver in targets) receiver.OnReceive(context, intent);
        }

        // Runs on the main thread; an exception there ends the app on a phone: here it is written out and rethrown.
        static void OnMain(Action action)
        {
            void Run()
            {
                try { action(); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[android] FATAL EXCEPTION: main " + e);
                    throw;
                }
            }
            if (MainThread == null || SynchronizationContext.Current == MainThread) Run();
            else MainThread.Send(_ => Run(), null);
        }
    }

    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public class Application : Context
    {
        public static Context Context => AndroidSystem.App;
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public Result ResultCode { get; private set; }
        public Intent ResultData { get; private set; }
        public int ContentView { get; private set; }

        internal void PerformCreate(Bundle state) => OnCreate(state);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        public void SetContentView(int layoutResId) => ContentView = layoutResId;
        /// <summary>
        /// The id is ignored and each call builds a new view of type T, so this never returns null,
        /// unlike Android, which returns the existing view or null.
        /// </summary>
        public T FindViewById<T>(int id) where T : Views.View => (T)Activator.CreateInstance(typeof(T), new object[] { this });
        public void SetResult(Result resultCode) => ResultCode = resultCode;
        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish()
        {
            // The activity is removed at once, with no pause, stop or destroy callbacks, and its
            // result reaches no caller.
            IsFinishing = true;
            AndroidSystem.Activities.Remove(this);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
        public string Value { get; set; }
    }

    public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : Context
    {
        protected Service() { }
        protected Service(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public bool IsForeground { get; private set; }
        public Notification ForegroundNotification { get; private set; }

        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        [Register("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
        public abstract IBinder OnBind(Intent intent);

        /// <summary>
        /// Only the state is recorded and no notification is posted. StopForeground keeps
        /// ForegroundNotification whatever removeNotification says.
        /// </summary>
        public void StartForeground(int id, Notification notification) { IsForeground = true; ForegroundNotification = notification; }
        public void StopForeground(bool removeNotification) => IsForeground = false;
        public void StopSelf() => AndroidSystem.StopService(GetType());
        /// <summary>Stops the service only if startId is its most recent start, as Android does.</summary>
        public void StopSelf(int startId) { if (startId == LastStartId) StopSelf(); }
        internal int LastStartId;
    }

    [Register("android/app/Notification", DoNotGenerateAcw = true)]
    public class Notification : Java.Lang.Object
    {
        public Notification() { }
        protected Notification(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public string ChannelId { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public int SmallIcon { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public bool Ongoing { get; set; }
    }

    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, [GeneratedEnum] NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public List<NotificationChannel> Channels { get; } = new List<NotificationChannel>();
        public void CreateNotificationChannel(NotificationChannel channel) { Channels.RemoveAll(c => c.Id == channel.Id); Channels.Add(channel); }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864 }

    [Register("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        internal PendingIntent(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        PendingIntent(Intent intent, string kind) { Intent = intent; Kind = kind; }
        public Intent Intent { get; }
        public string Kind { get; }

        /// <summary>
        /// requestCode and flags are ignored and each call makes a new object, where Android
        /// returns a shared token for matching intents. Send below then starts its target
        /// synchronously.
        /// </summary>
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(intent, "service");
        public static PendingIntent GetForegroundService(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(intent, "service");
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(intent, "activity");

        /// <summary>What the system does when the pending intent fires (e.g. a widget button is pressed).</summary>
        public void Send()
        {
            if (Kind == "service") AndroidSystem.StartService(Intent);
            else AndroidSystem.StartActivity(Intent);
        }
    }
}

namespace Android.Content
{
    [Flags]
    public enum Bind { AutoCreate = 1 }

    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        static readonly NotificationManager Notifications = new NotificationManager();
        public const string NotificationService = "notification";

        /// <summary>
        /// This is a fixed package name, the same for every context.
        /// </summary>
        public string PackageName => "com.fenrevel.SelteZo";
        public Context ApplicationContext => AndroidSystem.App;
        public Resources Resources { get; } = new Resources();
        public PackageManager PackageManager { get; } = new PackageManager();
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public void StartActivity(Intent intent) => AndroidSystem.StartActivity(intent);
        /// <summary>
        /// This returns null, where Android returns the started service's ComponentName.
        /// </summary>
        public ComponentName StartService(Intent service) { AndroidSystem.StartService(service); return null; }
        public ComponentName StartForegroundService(Intent service) => StartService(service);
        public bool StopService(Intent service) => AndroidSystem.StopService(service.ComponentType);
        public void SendBroadcast(Intent intent) => AndroidSystem.SendBroadcast(this, intent);
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { AndroidSystem.RegisterReceiver(receiver, filter); return null; }
        public void UnregisterReceiver(BroadcastReceiver receiver) => AndroidSystem.UnregisterReceiver(receiver);

        /// <summary>Starts the service if asked and hands its binder to the connection, as the system does.</summary>
        public bool BindService(Intent service, IServiceConnection conn, [GeneratedEnum] Bind flags)
        {
            // The service is started and OnStartCommand is called even without AutoCreate, which
            // Android does not do for a bind. The connection hears of it synchronously, with a
            // null ComponentName.
            var running = AndroidSystem.StartService(service);
            lock (Bound) Bound.Add(conn);
            conn.OnServiceConnected(null, running.OnBind(service));
            return true;
        }

        /// <summary>As on Android: unbinding calls nothing back, and a connection never bound is refused.</summary>
        public void UnbindService(IServiceConnection conn)
        {
            lock (Bound)
                if (!Bound.Remove(conn)) throw new Java.Lang.IllegalArgumentException("Service not registered: " + conn);
        }

        static readonly List<IServiceConnection> Bound = new List<IServiceConnection>();

        public object GetSystemService(string name) => name switch
        {
            "audio" => new Media.AudioManager(),
            NotificationService => Notifications,
            _ => null
        };

        public Java.IO.File GetExternalFilesDir(string type)
        {
            var dir = Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "external", type ?? "");
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
        public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string ExtraStream = "android.intent.extra.STREAM";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Context packageContext, Java.Lang.Class type) { ComponentType = type.Type; }
        protected Intent(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public string Action { get; set; }
        public Type ComponentType { get; set; }
        public Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public Bundle Extras { get; private set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Net.Uri data) { Data = data; return this; }
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int[] value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        public Java.Lang.Object GetParcelableExtra(string name) => Extras?.Get(name) as Java.Lang.Object;

        Intent Put(string name, object value)
        {
            (Extras ??= new Bundle()).Put(name, value);
            return this;
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }
        public List<string> Actions { get; } = new List<string>();
        public void AddAction(string action) => Actions.Add(action);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string[] DataSchemes { get; set; }
        public string DataMimeType { get; set; }
        public string DataHost { get; set; }
        public string DataPort { get; set; }
        public string[] DataPathPatterns { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Label { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>Opens file: and content: addresses (content: stands for a file path here).</summary>
        public Stream OpenInputStream(Net.Uri uri)
        {
            var path = uri.ToString();
            path = path.StartsWith("file://") ? new Uri(path).LocalPath : path.StartsWith("content://") ? path.Substring("content://".Length) : path;
            if (!File.Exists(path)) throw new Java.IO.FileNotFoundException(path);
            return File.OpenRead(path);
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, UiMode = 512 }
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum Permission { Denied = -1, Granted = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The installed package's version, from the app's assembly.</summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            // This never throws NameNotFoundException, whatever the package name. Version 2.3.4
            // gives VersionName "2.3.4" and LongVersionCode 2*10000 + 3*100 + 4 = 20304, and an
            // undefined build (-1) counts as 0.
            var version = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(PackageManager).Assembly).GetName().Version ?? new Version(1, 0);
            return new PackageInfo { PackageName = packageName, VersionName = $"{version.Major}.{version.Minor}.{Math.Max(version.Build, 0)}", LongVersionCode = version.Major * 10000 + version.Minor * 100 + Math.Max(version.Build, 0) };
        }

        public class NameNotFoundException : Java.Lang.Exception { }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object { }
    public class Resources : Java.Lang.Object { }
}

namespace Android.OS
{
    public enum BuildVersionCodes { M = 23, N = 24, NMr1 = 25, O = 26, P = 28, Q = 29 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The API level is fixed at 29 whatever host runs it. The Build strings below are
            /// fixed too, and GetSerial gives the machine name.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }

        public static string Serial => "unknown";
        public static string Model => "Host";
        public static string Brand => "Host";
        public static string Manufacturer => "Host";
        public static string Board => "Host";
        public static string GetSerial() => System.Environment.MachineName;
    }

    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";
    }

    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        public Bundle() { }
        internal Bundle(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public int GetInt(string key, int defaultValue) => _values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
        internal void Put(string key, object value) => _values[key] = value;
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object, IParcelable
    {
        readonly string _text;
        Uri(string text) { _text = text; }
        /// <summary>
        /// A null string gives null here, while Android throws NullPointerException. No string is
        /// parsed or checked.
        /// </summary>
        public static Uri Parse(string uriString) => uriString == null ? null : new Uri(uriString);
        public override string ToString() => _text;
        public int DescribeContents() => 0;
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { }
    }
}

namespace Android.Appwidget
{
    public class AppWidgetManager : Java.Lang.Object
    {
        public const int InvalidAppwidgetId = 0;
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
        public const string ExtraAppwidgetIds = "appWidgetIds";
        static readonly AppWidgetManager Instance = new AppWidgetManager();

        /// <summary>What each widget shows now.</summary>
        public Dictionary<int, Widget.RemoteViews> Views { get; } = new Dictionary<int, Widget.RemoteViews>();
        public event Action<int, Widget.RemoteViews> Updated;

        public static AppWidgetManager GetInstance(Context context) => Instance;

        public void UpdateAppWidget(int appWidgetId, Widget.RemoteViews views)
        {
            lock (Views) Views[appWidgetId] = views;
            Updated?.Invoke(appWidgetId, views);
        }
    }

    public class AppWidgetProvider : BroadcastReceiver
    {
        public virtual void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds) { }
        public virtual void OnDeleted(Context context, int[] appWidgetIds) { }

        /// <summary>Dispatches the widget broadcasts to OnUpdate / OnDeleted, as the platform's provider does.</summary>
        public override void OnReceive(Context context, Intent intent)
        {
            var ids = intent.Extras?.Get(AppWidgetManager.ExtraAppwidgetIds) as int[];
            // Only the update and deleted actions reach a callback, and enabled, disabled and
            // options broadcasts are dropped. Deleted ids come from the appWidgetIds array, which
            // can be null, where Android reads a single appWidgetId extra.
            if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate && ids != null) OnUpdate(context, AppWidgetManager.GetInstance(context), ids);
            else if (intent.Action == "android.appwidget.action.APPWIDGET_DELETED") OnDeleted(context, ids);
        }
    }
}

namespace Android.Widget
{
    public class RemoteViews : Java.Lang.Object
    {
        public RemoteViews(string packageName, int layoutId) { LayoutId = layoutId; }
        public int LayoutId { get; }
        public Dictionary<int, string> Texts { get; } = new Dictionary<int, string>();
        public Dictionary<int, Graphics.Color> TextColors { get; } = new Dictionary<int, Graphics.Color>();
        public Dictionary<int, int> Images { get; } = new Dictionary<int, int>();
        public Dictionary<int, App.PendingIntent> Clicks { get; } = new Dictionary<int, App.PendingIntent>();

        public void SetTextViewText(int viewId, string text) => Texts[viewId] = text;
        public void SetTextColor(int viewId, Graphics.Color color) => TextColors[viewId] = color;
        public void SetImageViewResource(int viewId, int srcId) => Images[viewId] = srcId;
        public void SetOnClickPendingIntent(int viewId, App.PendingIntent pendingIntent) => Clicks[viewId] = pendingIntent;
    }
}

namespace Android.Views
{
    public enum SoundEffect { Click = 0, KeyClick = 0 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
    }
}

namespace Android.Media
{
    public class AudioManager : Java.Lang.Object
    {
        public static event Action<Views.SoundEffect> Played;
        /// <summary>
        /// The volume is ignored and no sound plays; only the static Played event is raised.
        /// </summary>
        public void PlaySoundEffect(Views.SoundEffect effectType, float volume) => Played?.Invoke(effectType);
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { Argb = argb; }
        public int Argb { get; }
        public override string ToString() => $"#{Argb:X8}";
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }
}

namespace Android.Animation
{
    public class StateListAnimator : Java.Lang.Object { }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ForegroundService = "android.permission.FOREGROUND_SERVICE";
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
    }
}
