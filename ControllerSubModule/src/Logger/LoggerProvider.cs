/*
 * Fixes the log folder under the app data directory once, in the static constructor, and builds
 * the Serilog configuration that writes there. The file sink rolls daily from log.txt, which is
 * why LoggerExtensions enumerates *.txt rather than opening log.txt directly.
 */
using System;
using System.IO;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xamarin.Essentials;

namespace ControllerSubModule.Logger
{
    public static class LoggerProvider
    {
        public const string LogFolderName = "logs";

        public static readonly string LogFolderPath;

        public const string LogFileName = "log.txt";

        static LoggerProvider()
        {
            LogFolderPath = Path.Combine(FileSystem.AppDataDirectory, LogFolderName);
        }

        /// <summary>
        /// Creates the folder if it is absent, then returns a configuration that enriches events
        /// with log context and Environment. It keeps every level from Verbose up and writes daily
        /// files capped at 5,000,000 bytes each; the caller still has to build the logger from it.
        /// </summary>
        public static LoggerConfiguration GetLoggerConfiguration(string environment)
        {
            const string outputTemplate =
                "[{Timestamp:dd.MM.yyyy HH:mm:ss.fff zzz} {Level:u3} for {Platform} in {Environment}({SourceContext})] {Message:lj} {Exception}{NewLine}";

            if (!Directory.Exists(LogFolderPath))
            {
                Directory.CreateDirectory(LogFolderPath);
            }

            return new LoggerConfiguration()
                  .Enrich.FromLogContext()
                  .Enrich.WithProperty("Environment", environment)
                  .MinimumLevel.Verbose()
                  .WriteTo.File(Path.Combine(LogFolderPath, LogFileName), LogEventLevel.Verbose, outputTemplate,
                                null,
                                5_000_000,
                                rollingInterval: RollingInterval.Day);
        }
    }
}
