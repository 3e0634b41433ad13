/*
 * Prism registration helpers for navigation, logging and analytics. RegisterLogger stores the
 * current Serilog.Log.Logger and MacsLogger objects as instances, so Serilog must be configured
 * first. A later MacsLogger.ResetLogger does not change what the container hands out.
 */
using ControllerSubModule.Analytics;
using ControllerSubModule.Logger;
using ControllerSubModule.Navigation;
using Prism.Ioc;
using Prism.Navigation;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace ControllerSubModule.Extensions
{
    public static class ContainerExtensions
    {
        /// <summary>
        /// Registers MacsNavigationService as the scoped INavigationService and also under the name
        /// "PageNavigationService", the key Prism uses when it creates a page's navigation service.
        /// </summary>
        public static IContainerRegistry RegisterMacsNavigationService(this IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterScoped<INavigationService, MacsNavigationService>();
            return containerRegistry.Register<INavigationService, MacsNavigationService>("PageNavigationService");
        }

        public static IContainerRegistry RegisterLogger(this IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance(Serilog.Log.Logger);
            containerRegistry.RegisterInstance(MacsLogger.Logger);
            return containerRegistry.RegisterInstance(MacsLogger.LoggerFactory);
        }

        /// <summary>
        /// Both analytics services are registered as singletons, so every resolve shares one
        /// instance of each.
        /// </summary>
        public static void RegisterAnalytics(this IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IAppCenterAnalyticsService, AppCenterAnalyticsService>();
            containerRegistry.RegisterSingleton<IFenrevelAnalyticsService, FenrevelAnalyticsService>();
        }
    }
}
