// Replacement for the Xamarin.Essentials API, written for this build: desktop stand-ins for the
// device features the app calls (files, settings, main thread, app/device info, pickers, sharing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// Data goes under QUADEMEX_DATA when that variable is set and not empty, and otherwise
        /// under the desktop's local application data folder, not the app's private storage on the
        /// device. AppDataDirectory and CacheDirectory create their folder on every read.
        /// </summary>
        static string Root => Environment.GetEnvironmentVariable("QUADEMEX_DATA") is string r && r.Length > 0
            ? r : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuadeMex");

        static string Ensure(string dir) { Directory.CreateDirectory(dir); return dir; }

        public static string AppDataDirectory => Ensure(Path.Combine(Root, "data"));
        public static string CacheDirectory => Ensure(Path.Combine(Root, "cache"));
    }

    static class JsonFileStore
    {
        public static Dictionary<string, string> Load(string path) =>
            File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>() : new Dictionary<string, string>();

        public static void Save(string path, Dictionary<string, string> values) => File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
    }

    public static class Preferences
    {
        static readonly object Gate = new object();
        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

        /// <summary>
        /// Preferences here is a JSON file, not platform preferences storage. Each Set reads the
        /// whole file and writes it back. Each Get reads it again.
        /// </summary>
        public static void Set(string key, string value)
        {
            lock (Gate)
            {
                var v = JsonFileStore.Load(FilePath);
                if (value == null) v.Remove(key); else v[key] = value;
                JsonFileStore.Save(FilePath, v);
            }
        }

        public static string Get(string key, string defaultValue)
        {
            lock (Gate) return JsonFileStore.Load(FilePath).TryGetValue(key, out var v) ? v : defaultValue;
        }
    }

    public static class SecureStorage
    {
        static readonly object Gate = new object();
        /// <summary>
        /// Values are kept as plain JSON text in the app data folder, with no encryption. The real
        /// SecureStorage encrypts them through the platform key store.
        /// </summary>
        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "securestorage.json");

        public static Task<string> GetAsync(string key)
        {
            lock (Gate) return Task.FromResult(JsonFileStore.Load(FilePath).TryGetValue(key, out var v) ? v : null);
        }

        public static Task SetAsync(string key, string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            lock (Gate) { var v = JsonFileStore.Load(FilePath); v[key] = value; JsonFileStore.Save(FilePath, v); }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (Gate)
            {
                var v = JsonFileStore.Load(FilePath);
                if (!v.Remove(key)) return false;
                JsonFileStore.Save(FilePath, v);
                return true;
            }
        }
    }

    public static class MainThread
    {
        static bool UseForms => Xamarin.Forms.Device.PlatformServices != null;

        /// <summary>
        /// When Xamarin.Forms platform services are not set, every thread counts as the main
        /// thread. BeginInvokeOnMainThread then runs the action at once on the calling thread
        /// instead of posting it to a UI thread.
        /// </summary>
        public static bool IsMainThread => UseForms ? Xamarin.Forms.Device.PlatformServices.IsInvokeRequired == false : true;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (UseForms) Xamarin.Forms.Device.BeginInvokeOnMainThread(action); else action();
        }

        public static Task InvokeOnMainThreadAsync(Action action) =>
            InvokeOnMainThreadAsync(() => { action(); return Task.FromResult(true); });

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func) => InvokeOnMainThreadAsync(() => Task.FromResult(func()));

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) =>
            InvokeOnMainThreadAsync(async () => { await funcTask(); return true; });

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            if (IsMainThread) return funcTask();
            var tcs = new TaskCompletionSource<T>();
            BeginInvokeOnMainThread(async () =>
            {
                try { tcs.TrySetResult(await funcTask()); } catch (Exception ex) { tcs.TrySetException(ex); }
            });
            return tcs.Task;
        }
    }

    public enum AppTheme { Unspecified, Light, Dark }

    public static class AppInfo
    {
        static readonly System.Reflection.Assembly Entry = System.Reflection.Assembly.GetEntryAssembly();
        public static string Name => Entry?.GetName().Name ?? "QuadeMex";
        public static string PackageName => Name;
        public static string VersionString => Entry?.GetName().Version?.ToString(3) ?? "1.0.0";
        public static string BuildString => Entry?.GetName().Version?.Revision.ToString() ?? "0";
        /// <summary>
        /// Unlike the read-only system value in Xamarin.Essentials, this is settable, and it starts
        /// from QUADEMEX_THEME, or Light when that variable is missing or cannot be parsed.
        /// ShowSettingsUI opens nothing and only counts calls.
        /// </summary>
        public static AppTheme RequestedTheme { get; set; } =
            Enum.TryParse(Environment.GetEnvironmentVariable("QUADEMEX_THEME"), true, out AppTheme t) ? t : AppTheme.Light;
        public static int SettingsUIRequests { get; private set; }
        public static void ShowSettingsUI() => SettingsUIRequests++;
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string _name;
        DevicePlatform(string name) { _name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");
        public static DevicePlatform Create(string name) => new DevicePlatform(name);
        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name);
        public override bool Equals(object obj) => obj is DevicePlatform p && Equals(p);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name ?? string.Empty;
        public static bool operator ==(DevicePlatform a, DevicePlatform b) => a.Equals(b);
        public static bool operator !=(DevicePlatform a, DevicePlatform b) => !a.Equals(b);
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// Model gives the processor architecture, and Manufacturer is fixed. Platform wraps the OS
        /// description string, so it equals DevicePlatform.Android only if that string is exactly
        /// "Android".
        /// </summary>
        public static string Model => RuntimeInformation.OSArchitecture.ToString();
        public static string Manufacturer => "Unknown";
        public static string Name => Environment.MachineName;
        public static string VersionString => Environment.OSVersion.VersionString;
        public static DevicePlatform Platform => DevicePlatform.Create(RuntimeInformation.OSDescription);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, double refreshRate) { Width = width; Height = height; Density = density; RefreshRate = refreshRate; }
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
        public double RefreshRate { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// The display is a fixed, settable 1080 by 1920 at density 1 and 60 Hz. It is not read
        /// from a real screen.
        /// </summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new DisplayInfo(1080, 1920, 1, 60);
    }

    public static class Clipboard
    {
        /// <summary>
        /// The clipboard is one string inside this process and never touches the system clipboard.
        /// </summary>
        static string _text;
        public static bool HasText => !string.IsNullOrEmpty(_text);
        public static Task SetTextAsync(string text) { _text = text; return Task.CompletedTask; }
        public static Task<string> GetTextAsync() => Task.FromResult(_text);
    }

    public class FileBase
    {
        public FileBase(string fullPath) { FullPath = fullPath; FileName = Path.GetFileName(fullPath); }
        public string FullPath { get; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public class FileResult : FileBase { public FileResult(string fullPath) : base(fullPath) { } }

    public class ShareFile : FileBase { public ShareFile(string fullPath) : base(fullPath) { } }

    public class FilePickerFileType
    {
        public FilePickerFileType(IDictionary<DevicePlatform, IEnumerable<string>> fileTypes) { FileTypes = fileTypes; }
        public IDictionary<DevicePlatform, IEnumerable<string>> FileTypes { get; }
    }

    public class PickOptions
    {
        public string PickerTitle { get; set; }
        public FilePickerFileType FileTypes { get; set; }
    }

    // A host picks by setting PickFilePath (or QUADEMEX_PICK_FILE); no file means the user cancelled.
    public static class FilePicker
    {
        public static string PickFilePath { get; set; }

        /// <summary>
        /// The options, including any file types, are ignored and no picker is shown. PickFilePath
        /// is not cleared after a pick, so later picks return the same file until a host changes
        /// it.
        /// </summary>
        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            var path = PickFilePath ?? Environment.GetEnvironmentVariable("QUADEMEX_PICK_FILE");
            return Task.FromResult(!string.IsNullOrEmpty(path) && File.Exists(path) ? new FileResult(path) : null);
        }
    }

    public class ShareRequestBase { public string Title { get; set; } }

    public class ShareFileRequest : ShareRequestBase
    {
        public ShareFileRequest() { }
        public ShareFileRequest(string title, ShareFile file) { Title = title; File = file; }
        public ShareFile File { get; set; }
    }

    public class ShareTextRequest : ShareRequestBase
    {
        public string Text { get; set; }
        public string Uri { get; set; }
    }

    public static class Share
    {
        public static ShareRequestBase LastRequest { get; private set; }
        public static event Action<ShareRequestBase> Requested;
        /// <summary>
        /// Nothing is shown to the user. The request is stored and raised through Requested, as
        /// Browser.OpenAsync raises Opened and always reports true, and Email only keeps the last
        /// message.
        /// </summary>
        public static Task RequestAsync(ShareFileRequest request) { LastRequest = request; Requested?.Invoke(request); return Task.CompletedTask; }
        public static Task RequestAsync(ShareTextRequest request) { LastRequest = request; Requested?.Invoke(request); return Task.CompletedTask; }
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        public static Uri LastOpenedUri { get; private set; }
        public static event Action<Uri> Opened;
        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            LastOpenedUri = uri;
            Opened?.Invoke(uri);
            return Task.FromResult(true);
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; } = new List<string>();
    }

    public static class Email
    {
        public static EmailMessage LastMessage { get; private set; }
        public static Task ComposeAsync(EmailMessage message) { LastMessage = message; return Task.CompletedTask; }
    }

    public static class Vibration
    {
        public static TimeSpan? LastDuration { get; private set; }
        public static void Vibrate() => Vibrate(TimeSpan.FromMilliseconds(500));
        public static void Vibrate(double duration) => Vibrate(TimeSpan.FromMilliseconds(duration));
        public static event Action<TimeSpan> Vibrating;
        public static void Vibrate(TimeSpan duration) { LastDuration = duration; Vibrating?.Invoke(duration); }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message = null) : base(message) { }
    }

    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public static class Connectivity
    {
        /// <summary>
        /// The result is Internet whenever the operating system reports any network as available,
        /// and None otherwise. Local and ConstrainedInternet never occur.
        /// </summary>
        public static NetworkAccess NetworkAccess =>
            System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkAccess.Internet : NetworkAccess.None;
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

    // Desktop permissions: every permission is granted unless a host sets it otherwise in Status.
    public static class Permissions
    {
        public static readonly Dictionary<Type, PermissionStatus> Status = new Dictionary<Type, PermissionStatus>();

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync() =>
                Task.FromResult(Status.TryGetValue(GetType(), out var s) ? s : PermissionStatus.Granted);
            /// <summary>
            /// RequestAsync shows no prompt and gives the same status as CheckStatusAsync.
            /// </summary>
            public virtual Task<PermissionStatus> RequestAsync() => CheckStatusAsync();
            public virtual bool ShouldShowRationale() => false;
        }

        public class Camera : BasePermission { }
        public class StorageRead : BasePermission { }
        public class StorageWrite : BasePermission { }
        public class LocationWhenInUse : BasePermission { }
        public class LocationAlways : BasePermission { }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().CheckStatusAsync();
        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new() => new TPermission().RequestAsync();
        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new() => new TPermission().ShouldShowRationale();
    }
}
