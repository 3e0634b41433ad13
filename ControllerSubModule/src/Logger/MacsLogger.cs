/*
 * Lazily creates one Microsoft.Extensions.Logging factory over Serilog.Log.Logger and one logger
 * for CategoryName, caching both in static fields. The factory wraps whatever Serilog.Log.Logger
 * holds at first access, so Serilog must be configured before then. ResetLogger disposes the
 * factory and clears both fields, so the next access wraps the current Serilog logger and reads
 * CategoryName again.
 */
using Microsoft.Extensions.Logging;
using Serilog.Extensions.Logging;

namespace ControllerSubModule.Logger
{
    /// <summary>
    /// Use <see cref="MacsLogger.Logger" /> for static shared logging
    /// Use Xamarin.PRISM to inject capability to logging classes in first place
    /// For instnace:
    ///  public MainPageViewModel(
    ///     INavigationService navigationService,
    ///     IWorkerService service,
    ///     ILogger logger) // this is injected logger 
    /// </summary>
    public static class MacsLogger
    {
        public static string CategoryName = "MACS";

        private static ILogger _logger;

        public static ILogger Logger => _logger ?? (_logger = LoggerFactory.CreateLogger(CategoryName));

        private static ILoggerFactory _loggerFactory;

        public static ILoggerFactory LoggerFactory => _loggerFactory ?? (_loggerFactory =
            new SerilogLoggerFactory(Serilog.Log.Logger));

        public static void ResetLogger()
        {
            _logger = null;
            _loggerFactory?.Dispose();
            _loggerFactory = null;
        }
    }
}
