// Start program written for this build: does the phone platform's part of starting the app (headless Xamarin.Forms,
// the Application object and its start), shows the current page as text and applies typed commands.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Headless;
using QuadeMex.Effects;
using AndroidSystem = Android.App.AndroidSystem;
using Android.Content;
using QuadeMex.Droid;
using Xamarin.Forms;

namespace Host
{
    public static class Program
    {
        static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(400), MaxWait = TimeSpan.FromSeconds(20);

        static MainLoop _main;
        static string _copied;

        public static TryServers Servers { get; private set; }

        public static int Main(string[] args)
        {
            try { Start(); }
            catch (Exception e)
            {
                Console.Error.WriteLine("The app failed to start: " + e);
                return 1;
            }
            Console.Write(Render());

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit" || line == "exit") break;
                Console.WriteLine("> " + line);
                Console.Write(Step(line));
            }
            // Application.Current gets SendSleep only here, once when the loop ends, and the wait
            // is capped at five seconds. On Android, Xamarin.Forms sends sleep from the activity's
            // OnPause each time the app goes to the background.
            _main.Invoke(() => Application.Current?.SendSleep()).Wait(TimeSpan.FromSeconds(5));
            Servers.Dispose();
            return 0;
        }

        /// <summary>Starts the servers, then the app as Android does: the launcher activity (SplashActivity) starts
        /// MainActivity, whose OnCreate runs Forms.Init and LoadApplication; waits until the first page after the splash.</summary>
        public static void Start()
        {
            HeadlessForms.Init();
            _main = HeadlessForms.Main;
            AndroidSystem.MainThread = _main;
            Servers = new TryServers();
            Servers.Start(System.IO.Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "try"));
            TaskScheduler.UnobservedTaskException += (s, e) => Console.Error.WriteLine("[unobserved] " + e.Exception.GetBaseException());
            Xamarin.Essentials.Browser.Opened += uri => Console.WriteLine("[browser] opens " + uri);
            Xamarin.Essentials.Share.Requested += r => Console.WriteLine($"[share] {r.Title}: " + (r is Xamarin.Essentials.ShareFileRequest f ? Shared(f.File.FullPath) : ((Xamarin.Essentials.ShareTextRequest)r).Text));
            Xamarin.CommunityToolkit.Helpers.ToastLog.ToastShown += (_, o) => Console.WriteLine("[toast] " + o.MessageOptions?.Message);
            Xamarin.Essentials.Vibration.Vibrating += d => Console.WriteLine($"[vibrate] {d.TotalMilliseconds} ms");
            Plugin.SimpleAudioPlayer.RecordingAudioPlayer.Playing += n => Console.WriteLine($"[sound] {n} bytes played");
            Android.Media.AudioManager.Played += e => Console.WriteLine($"[sound] {e}");
            PageText.LongPressProperties.Add((ButtonOptions.LongPressCommandProperty, ButtonOptions.LongPressCommandParamsProperty));

            Beacons.BeaconRadio.Install();
            AndroidCommands.Init();
            AndroidSystem.StartActivity(new Intent(AndroidSystem.App, typeof(SplashActivity)));
            for (var waited = 0; waited < 150 && !(AndroidSystem.Current is MainActivity && Application.Current?.MainPage != null); waited++) Thread.Sleep(100);
            _main.WaitIdle(Quiet, MaxWait);
            for (var waited = 0; waited < 100 && Render().Contains("(SplashPage)"); waited++) Thread.Sleep(200);
            _main.WaitIdle(Quiet, MaxWait);
        }

        /// <summary>Applies one typed line; gives what it printed and the page shown after it.</summary>
        public static string Step(string line)
        {
            var words = line.Split(' ', 2);
            var argument = words.Length > 1 ? words[1] : "";
            string message;
            try
            {
                switch (words[0])
                {
                    case "widget": message = AndroidCommands.Widget(argument); break;
                    case "beacon": message = AndroidCommands.Beacon(argument); break;
                    case "screen": message = AndroidCommands.Screen(argument); break;
                    case "open":
                        // As Android does when a file is opened with the app: an ActionView intent to the running MainActivity.
                        AndroidSystem.NewIntent(AndroidSystem.Current, new Intent(Intent.ActionView).SetData(Android.Net.Uri.Parse("file://" + System.IO.Path.GetFullPath(argument))));
                        message = "opened " + argument;
                        break;
                    case "back" when Dialogs.Pending.Count == 0:
                        AndroidSystem.BackPressed(AndroidSystem.Current);
                        message = null;
                        break;
                    case "pick":
                        Xamarin.Essentials.FilePicker.PickFilePath = argument;
                        message = "picked " + argument;
                        break;
                    case "scan": message = _main.Invoke(() => Task.FromResult(TryReaders.Scan(PageText.CurrentRoot(), argument))).GetAwaiter().GetResult(); break;
                    case "theme": return Theme(argument) + Environment.NewLine;
                    case "controller": return Servers.Controllers(argument) + Environment.NewLine;
                    default: message = _main.Invoke(() => PageInput.Run(line)).GetAwaiter().GetResult(); break;
                }
            }
            catch (Exception e) { message = "error: " + e.GetBaseException().Message; }
            _main.WaitIdle(Quiet, MaxWait);
            if (Xamarin.Essentials.Clipboard.GetTextAsync().Result is var clip && clip != _copied) message += Environment.NewLine + "[clipboard] " + (_copied = clip);
            // Work the page shows as busy (a pass request, a sign-in) ends before the page is shown.
            for (var waited = 0; waited < 100 && Render().Contains("(busy)"); waited++) Thread.Sleep(100);
            return (message != null ? message + Environment.NewLine : "") + Render();
        }

        // The phone's dark-mode setting: Android tells the activity, whose OnConfigurationChanged applies the theme.
        static string Theme(string theme)
        {
            if (!Enum.TryParse(theme, true, out Xamarin.Essentials.AppTheme t)) return "theme dark|light";
            Xamarin.Essentials.AppInfo.RequestedTheme = t;
            AndroidSystem.ConfigurationChanged(AndroidSystem.Current);
            return _main.Invoke(() => Task.FromResult("[theme] " + string.Join(", ", Application.Current.Resources.MergedDictionaries.Select(d => d.GetType().Name)))).GetAwaiter().GetResult();
        }

        static string Shared(string path)
        {
            if (path == null || !path.EndsWith(".zip")) return path ?? "(no file)";
            using var zip = System.IO.Compression.ZipFile.OpenRead(path);
            return path + " [" + string.Join(", ", zip.Entries.Select(e => $"{e.FullName} {e.Length} bytes")) + "]";
        }

        public static string Render() => _main.Invoke(() => Task.FromResult(PageText.Render())).GetAwaiter().GetResult();
    }
}
