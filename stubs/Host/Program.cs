// Start program written for this build: does the phone platform's part of starting the app (headless Xamarin.Forms,
// the Application object and its start), shows the current page as text and applies typed commands.
using System;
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
            Show(main);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit" || line == "exit") break;
                Console.WriteLine("> " + line);
                try
                {
                    var message = main.Invoke(() => PageInput.Run(line)).GetAwaiter().GetResult();
                    if (message != null) Console.WriteLine(message);
                }
                catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException().Message); }
                main.WaitIdle(Quiet, MaxWait);
                Show(main);
            }
            main.Invoke(() => Application.Current?.SendSleep()).Wait(TimeSpan.FromSeconds(5));
            return 0;
        }

        static void Show(MainLoop main) => Console.Write(main.Invoke(() => Task.FromResult(PageText.Render())).GetAwaiter().GetResult());
    }
}
