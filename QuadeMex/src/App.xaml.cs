/*
 * Sets up the Prism application on a Unity container, logs lifecycle events, and picks light or
 * dark styles from the system theme. Startup goes to SplashPage, and ResolveInitialNavigation
 * later builds the tabbed root page. When the platform service reports a received file with a
 * non-empty path, the app navigates again and pushes SettingsPage on top of the tabs.
 */
using Microsoft.Extensions.Logging;
using Prism;
using Prism.Ioc;
using Prism.Unity;
using Unity;
using QuadeMex.Interfaces;
using QuadeMex.Resources.Styles;
using System;
using System.Collections.Generic;
using XamBasePacket.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuadeMex
{
    public partial class App : Prism.Unity.PrismApplication, IApplication
    {
        private ILogger _logger;

        public App(IPlatformInitializer initializer) : base(initializer)
        {
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            Bootstrapper.Init(this, containerRegistry);

            // The logger comes from the container after Bootstrapper.Init, so the logger factory
            // must be registered by then, and the lifecycle overrides rely on this field being
            // set.
            _logger = containerRegistry.GetContainer().Resolve<ILoggerFactory>().CreateLogger<App>();
        }

        private void OnFileReceived(object sender, EventArgs e)
        {
            // A null service or an empty path is ignored, so nothing navigates.
            if (!string.IsNullOrEmpty(Container.Resolve<IPlatformParameters>()?.FilePath))
            {
                // Navigation is dispatched to the main thread, whatever thread raised the event.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await ResolveInitialNavigation();
                });
            }
        }

        protected override void OnSleep()
        {
            base.OnSleep();

            _logger.LogInformation($"App {nameof(OnSleep)}");
        }

        protected override void OnStart()
        {
            base.OnStart();

            _logger.LogInformation($"App {nameof(OnStart)}");
        }

        protected override void OnResume()
        {
            base.OnResume();

            _logger.LogInformation($"App {nameof(OnResume)}");
        }

        protected override async void OnInitialized()
        {
            InitializeComponent();

            var platformParametersService = Container.Resolve<IPlatformParameters>();
            // Detaching first keeps a repeated OnInitialized from attaching OnFileReceived twice.
            platformParametersService.FileReceived -= OnFileReceived;
            platformParametersService.FileReceived += OnFileReceived;

            ApplyTheme();

            await NavigationService.NavigateAsync("SplashPage");
        }

        public async System.Threading.Tasks.Task<Prism.Navigation.INavigationResult> ResolveInitialNavigation()
        {
            // With a file path set, the target becomes
            // ".../RootTabbedPage?createTab=ViKeysPage&createTab=AirKeysPage/SettingsPage", and
            // without one it stops at the tabbed page. The leading slash makes it an absolute
            // route that replaces the stack.
            string postPage = string.IsNullOrEmpty(Container.Resolve<IPlatformParameters>().FilePath) ? string.Empty : "/SettingsPage";

            return await NavigationService.NavigateAsync("/NavigationPage/RootTabbedPage?createTab=ViKeysPage&createTab=AirKeysPage" + postPage);
        }

        public static void ApplyTheme()
        {
            var mergedDictionaries = Current.Resources.MergedDictionaries;
            if (mergedDictionaries != null)
            {
                ResetStyles(ref mergedDictionaries, AppInfo.RequestedTheme);
            }
        }

        private static void ResetStyles(ref ICollection<ResourceDictionary> mergedDictionary, AppTheme theme)
        {
            // Clearing first drops the previous theme. Adding the theme dictionary last lets it
            // override keys in Fonts and BaseStyles. Any theme other than Dark, including
            // unspecified, gets LightTheme.
            mergedDictionary.Clear();

            if (theme == AppTheme.Dark)
            {
                mergedDictionary.Add(new Fonts());
                mergedDictionary.Add(new BaseStyles());
                mergedDictionary.Add(new DarkTheme());
            }
            else
            {
                mergedDictionary.Add(new Fonts());
                mergedDictionary.Add(new BaseStyles());
                mergedDictionary.Add(new LightTheme());
            }
        }
    }
}
