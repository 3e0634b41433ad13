// Start program written for this build: does the phone platform's part of starting the app (headless Xamarin.Forms,
// the Application object and its start), shows the current page as text and applies typed commands.
using System;
using System.Threading;
using System.Threading.Tasks;
using Headless;
using QuadeMex.Effects;
using Xamarin.Forms;

namespace Host
{
    public static class Program
    {
        static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(400), MaxWait = TimeSpan.FromSeconds(20);

        public static int Main(string[] args)
        {
            HeadlessForms.Init();
            using var servers = new TryServers();
            servers.Start(System.IO.Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "try"));
            var main = HeadlessForms.Main;
            TaskScheduler.UnobservedTaskException += (s, e) => Console.Error.WriteLine("[unobserved] " + e.Exception.GetBaseException());
            PageText.LongPressProperties.Add((ButtonOptions.LongPressCommandProperty, ButtonOptions.LongPressCommandParamsProperty));

            // As the Android head does: create the App, make it current, then start it.
            try
            {
                main.Invoke(() =>
                {
                    var app = new QuadeMex.App(new HostInitializer());
                    Application.Current = app;
                    app.SendStart();
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("The app failed to start: " + e);
                return 1;
            }
            main.WaitIdle(Quiet, MaxWait);
            for (var waited = 0; waited < 100 && Render(main).Contains("(SplashPage)"); waited++)
                Thread.Sleep(200);
            main.WaitIdle(Quiet, MaxWait);
            Show(main);

            string line, copied = null;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit" || line == "exit") break;
                Console.WriteLine("> " + line);
                try
                {
                    var words = line.Split(' ', 2);
                    if (words[0] == "pick") Xamarin.Essentials.FilePicker.PickFilePath = words.Length > 1 ? words[1] : null;
                    if (words[0] == "controller") { Console.WriteLine(servers.Controllers(words.Length > 1 ? words[1] : "")); continue; }
                    var message = words[0] == "pick" ? "picked " + Xamarin.Essentials.FilePicker.PickFilePath
                        : words[0] == "scan" ? main.Invoke(() => Task.FromResult(TryReaders.Scan(PageText.CurrentRoot(), words.Length > 1 ? words[1] : ""))).GetAwaiter().GetResult()
                        : main.Invoke(() => PageInput.Run(line)).GetAwaiter().GetResult();
                    if (message != null) Console.WriteLine(message);
                }
                catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException().Message); }
                main.WaitIdle(Quiet, MaxWait);
                if (Xamarin.Essentials.Clipboard.GetTextAsync().Result is var clip && clip != copied) Console.WriteLine("[clipboard] " + (copied = clip));
                // Work the page shows as busy (a pass request, a sign-in) ends before the page is shown.
                for (var waited = 0; waited < 100 && Render(main).Contains("(busy)"); waited++) Thread.Sleep(100);
                Show(main);
            }
            main.Invoke(() => Application.Current?.SendSleep()).Wait(TimeSpan.FromSeconds(5));
            return 0;
        }

        static string Render(MainLoop main) => main.Invoke(() => Task.FromResult(PageText.Render())).GetAwaiter().GetResult();

        static void Show(MainLoop main) => Console.Write(Render(main));
    }
}
