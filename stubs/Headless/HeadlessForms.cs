// Stand-in written for this build: a headless Xamarin.Forms platform. Pages and XAML build and bind with no screen;
// everything that would run on the UI thread runs on one dedicated main-thread loop.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Headless
{
    /// <summary>One thread that runs every posted action in order; its SynchronizationContext posts back to it.</summary>
    public sealed class MainLoop : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new();
        readonly Thread _thread;
        int _busy;

        public MainLoop()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == _thread;
        public DateTime LastActivity { get; private set; } = DateTime.UtcNow;
        public bool IsIdle => _queue.Count == 0 && Volatile.Read(ref _busy) == 0;
        public event Action<Exception> UnhandledException;

        void Run()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in _queue.GetConsumingEnumerable())
            {
                Interlocked.Exchange(ref _busy, 1);
                try { callback(state); }
                catch (Exception e) { if (UnhandledException != null) UnhandledException(e); else Console.Error.WriteLine("[main] " + e); }
                finally { LastActivity = DateTime.UtcNow; Interlocked.Exchange(ref _busy, 0); }
            }
        }

        public override void Post(SendOrPostCallback d, object state) { LastActivity = DateTime.UtcNow; _queue.Add((d, state)); }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread) { d(state); return; }
            Invoke(() => d(state)).GetAwaiter().GetResult();
        }

        public override SynchronizationContext CreateCopy() => this;

        public void Post(Action action) => Post(_ => action(), null);

        /// <summary>Runs the function on the main thread and gives its result (awaiting an async function there).</summary>
        public Task<T> Invoke<T>(Func<Task<T>> func)
        {
            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Post(async () => { try { tcs.SetResult(await func()); } catch (Exception e) { tcs.SetException(e); } });
            return tcs.Task;
        }

        public Task Invoke(Action action) => Invoke(() => { action(); return Task.FromResult(true); });

        /// <summary>Waits until nothing was posted for <paramref name="quiet"/>, at most <paramref name="max"/>.</summary>
        public void WaitIdle(TimeSpan quiet, TimeSpan max)
        {
            var end = DateTime.UtcNow + max;
            while (DateTime.UtcNow < end)
            {
                if (IsIdle && DateTime.UtcNow - LastActivity >= quiet) return;
                Thread.Sleep(20);
            }
        }
    }

    public static class HeadlessForms
    {
        public static MainLoop Main { get; private set; }
        public static string DataFolder { get; private set; }

        public static void Init()
        {
            if (Main != null) return;
            Main = new MainLoop();
            var root = Environment.GetEnvironmentVariable("QUADEMEX_DATA") is string r && r.Length > 0
                ? r : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuadeMex");
            DataFolder = Path.Combine(root, "forms");
            Directory.CreateDirectory(DataFolder);

            Device.PlatformServices = new HeadlessPlatformServices(Main, DataFolder);
            Device.Info = new HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.Register<ISystemResourcesProvider, HeadlessResources>();
            DependencyService.Register<IDeserializer, HeadlessDeserializer>();
            // Like Forms.Init on a phone: the registrar and DependencyService scan the loaded assemblies once, so the
            // XAML assembly (its resource loader for ResourceDictionary Source) must be loaded before.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Xamarin.Forms.Xaml.Extensions).TypeHandle);
            Registrar.RegisterAll(new Type[0]);
            Dialogs.Init();
        }

    }

    class HeadlessDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// The screen size and scaling factor are fixed here, unlike Xamarin.Forms on a device,
        /// which reads them from the display.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    class HeadlessTicker : Ticker
    {
        Timer _timer;
        protected override void EnableTimer() => _timer = new Timer(_ => HeadlessForms.Main.Post(() => SendSignals()), null, 16, 16);
        protected override void DisableTimer() { _timer?.Dispose(); _timer = null; }
    }

    class HeadlessPlatformServices : IPlatformServices
    {
        readonly MainLoop _main;
        readonly string _folder;
        public HeadlessPlatformServices(MainLoop main, string folder) { _main = main; _folder = folder; }

        public bool IsInvokeRequired => !_main.IsMainThread;
        /// <summary>
        /// The platform is always reported as Android and the theme as Light here, whatever the
        /// host runs, unlike a device, which reports the system's current theme.
        /// </summary>
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => _main.Post(action);
        public Ticker CreateTicker() => new HeadlessTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Header => 96, NamedSize.Subtitle => 16,
            NamedSize.Title => 24, _ => 14
        };

        public Color GetNamedColor(string name) => Color.Default;
        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using var client = new System.Net.Http.HttpClient();
            return await client.GetStreamAsync(uri, cancellationToken);
        }
        public IIsolatedStorageFile GetUserStoreForApplication() => new HeadlessStorage(_folder);
        /// <summary>
        /// Opening a URI only prints it here, unlike Xamarin.Forms on Android, which hands it to
        /// the system to open in another app.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine($"[open uri] {uri}");
        public void QuitApplication() => Console.WriteLine("[quit application]");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _main.Post(() =>
            {
                if (!callback()) timer.Dispose();
                else timer.Change(interval, Timeout.InfiniteTimeSpan);
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Every native size is 100 by 20, capped by the constraints, unlike a device, where the
        /// platform measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(Math.Min(100, widthConstraint), Math.Min(20, heightConstraint)));
    }

    class HeadlessStorage : IIsolatedStorageFile
    {
        readonly string _root;
        public HeadlessStorage(string root) { _root = root; }
        string P(string path) => Path.Combine(_root, path.TrimStart('/', '\\'));

        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(P(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
            Task.FromResult<Stream>(new FileStream(P(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(P(path), mode, access, share));
    }

    /// <summary>The system styles Xamarin.Forms' Device.Styles refer to.</summary>
    class HeadlessResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var d = new ResourceDictionary();
            void Add(string key, double size) => d[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
            Add(Device.Styles.TitleStyleKey, 24); Add(Device.Styles.SubtitleStyleKey, 16); Add(Device.Styles.BodyStyleKey, 16);
            Add(Device.Styles.CaptionStyleKey, 12); Add(Device.Styles.ListItemTextStyleKey, 16); Add(Device.Styles.ListItemDetailTextStyleKey, 14);
            return d;
        }
    }

    /// <summary>Application.Properties kept in a file under the app data folder.</summary>
    class HeadlessDeserializer : IDeserializer
    {
        static string FilePath => Path.Combine(HeadlessForms.DataFolder, "properties.txt");

        /// <summary>
        /// Values are saved as text through ToString and always come back as strings, so a number
        /// or bool saved in Application.Properties returns as a string. Xamarin.Forms on a device
        /// serializes them with DataContractSerializer and keeps their types.
        /// </summary>
        public Task<System.Collections.Generic.IDictionary<string, object>> DeserializePropertiesAsync()
        {
            var d = new System.Collections.Generic.Dictionary<string, object>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var i = line.IndexOf('=');
                    if (i > 0) d[line.Substring(0, i)] = line.Substring(i + 1);
                }
            return Task.FromResult<System.Collections.Generic.IDictionary<string, object>>(d);
        }

        public Task SerializePropertiesAsync(System.Collections.Generic.IDictionary<string, object> properties)
        {
            var sb = new StringBuilder();
            foreach (var p in properties) sb.Append(p.Key).Append('=').Append(p.Value).Append('\n');
            File.WriteAllText(FilePath, sb.ToString());
            return Task.CompletedTask;
        }
    }
}
