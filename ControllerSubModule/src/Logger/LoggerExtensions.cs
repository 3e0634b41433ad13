/*
 * Extension methods that format call-site log lines for both Serilog's ILogger and
 * Microsoft.Extensions.Logging's ILogger. The compiler fills in the calling member's name, and
 * AttachArgumentsToLogs appends any string arguments. The file helpers find log files in
 * LoggerProvider.LogFolderPath. They either copy the newest one to a "-temp" file in the cache
 * directory and read it back as text, or pass all of them to FileHelper.QuickZip to build a
 * timestamped zip. AttachTraceLogToCrashReport hooks that text reader into App Center, and the
 * AppCenterCrashes overloads add a crash sink to a Serilog configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ControllerSubModule.Helpers;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using XamBasePacket.Bases;
using ILogger = Serilog.ILogger;

namespace ControllerSubModule.Logger
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// Logs at Information as "MethodStarted &lt;prefix&gt; &lt;method&gt;". For example,
        /// prefix "Vm", methodName "Load" and args {"id=3"} give "MethodStarted Vm Load args -
        /// [id=3]".
        /// </summary>
        public static void MethodStarted(this ILogger logger,
                                         [CallerMemberName] string methodName = null,
                                         string prefix = null,
                                         params string[] args)
        {
            logger.Information("MethodStarted " + prefix + " " + methodName
                                              .AttachArgumentsToLogs(args));
        }

        /// <summary>
        /// Same format as MethodStarted but with the "MethodEnded" marker, so start and end lines
        /// from one member can be paired by name and prefix.
        /// </summary>
        public static void MethodEnded(this ILogger logger,
                                       [CallerMemberName] string methodName = null,
                                       string prefix = null,
                                       params string[] args)
        {
            logger.Information("MethodEnded " + prefix + " " + methodName
                                              .AttachArgumentsToLogs(args));
        }

        /// <summary>
        /// Same format with no marker word. A null prefix leaves the message starting with a space,
        /// because null concatenates as an empty string.
        /// </summary>
        public static void LogEvent(this ILogger logger,
                                    [CallerMemberName] string eventName = null,
                                    string prefix = null,
                                    params string[] args)
        {
            logger.Information(prefix + " " + eventName
                                        .AttachArgumentsToLogs(args));
        }

        /// <summary>
        /// Records a handled exception with its stack trace at Information rather than Error, so it
        /// stays below the default Error level that AppCenterCrashes passes to its sink.
        /// </summary>
        public static void LogGracefulError(this ILogger logger,
                                            Exception ex,
                                            [CallerMemberName] string eventName = null,
                                            string prefix = null,
                                            params string[] args)
        {
            logger.Information(ex, prefix + " " + eventName
                                            .AttachArgumentsToLogs(args));
        }

        /// <summary>
        /// Error-level entry carrying the exception; Error is also the default
        /// restrictedToMinimumLevel of AppCenterCrashes.
        /// </summary>
        public static void LogError(this ILogger logger,
                                    Exception ex,
                                    [CallerMemberName] string eventName = null,
                                    string prefix = null,
                                    params string[] args)
        {
            logger.Error(ex, prefix + " " + eventName
                                      .AttachArgumentsToLogs(args));
        }


        /// <summary>
        /// Overload for a failure described only by text; the error string goes after the event
        /// name and before any args.
        /// </summary>
        public static void LogError(this ILogger logger,
                                    string error,
                                    [CallerMemberName] string eventName = null,
                                    string prefix = null,
                                    params string[] args)
        {
            logger.Error(prefix + " " + eventName + " " + error
                                                         .AttachArgumentsToLogs(args));
        }

        /// <summary>
        /// Writes one Information line summarising an IResponse, with response.Error attached as
        /// the exception. A null response still logs, showing success [False] and an empty status
        /// code and message, because string.Format prints null arguments as empty.
        /// </summary>
        public static void LogResponse(this ILogger logger,
                                       IResponse response,
                                       [CallerMemberName] string eventName = null,
                                       string prefix = null,
                                       params string[] args)
        {
            logger.Information(
                                response?.Error,
                                string.Format("{0} {1} success [{2}] statusCode [{3}] errorMessage [{4}]",
                                              prefix,
                                              eventName,
                                              response?.IsSuccess ?? false,
                                              response?.StatusCode,
                                              response?.ErrorMessage)
                                       .AttachArgumentsToLogs(args
                                                             )
                              );
        }

        /// <summary>
        /// For args {"a","b"} this appends " args - [a;b]", while null or empty args add nothing.
        /// Callers apply it only to the last operand, but the suffix still ends up at the end of
        /// the whole message, and a null attachTo yields the suffix alone.
        /// </summary>
        private static string AttachArgumentsToLogs(this string attachTo,
                                                    string[] args)
        {
            return attachTo + (args?.Any() == true
                                   ? " args - [" + string.Join(";", args) + "]"
                                   : "");
        }

        /// <summary>
        /// Attaches the latest log file to App Center crash reports.
        /// </summary>
        public static void AttachTraceLogToCrashReport(this ILogger log)
        {
            // Called just before a crash report is sent. Must return an array of ErrorAttachmentLog objects to attach to the crash report.
            Microsoft.AppCenter.Crashes.Crashes.GetErrorAttachments = report =>
                                                                      {
                                                                          // The log is read when the report is sent, not when
                                                                          // the callback is registered. GetErrorAttachments is
                                                                          // a single static property, so registering again
                                                                          // replaces the earlier callback.
                                                                          string latestLog =
                                                                              GetLatestLogsAsPlainText(log);

                                                                          return new[]
                                                                          {
                                                                              ErrorAttachmentLog
                                                                                 .AttachmentWithText(latestLog,
                                                                                                     "traceLog.txt")
                                                                          };
                                                                      };
        }

        /// <summary>
        /// Reads a snapshot rather than the live file. PrepareLogFile picks the newest log and a
        /// cache path, then CopyFileAsync opens the source with FileShare.ReadWrite so the file
        /// sink can keep writing. Any failure, including the null paths returned when no log
        /// exists, is logged and gives null.
        /// </summary>
        public static async Task<string> GetLatestLogsAsPlainTextAsync(this ILogger log)
        {
            try
            {
                (string sourcePath, string destinationPath) = PrepareLogFile(log);

                await FileHelper.CopyFileAsync(sourcePath, destinationPath);
                return await System.IO.File.ReadAllTextAsync(destinationPath);
            }
            catch (Exception e)
            {
                log.Error(e, "Failed to parse text in traceLog");

                return null;
            }
        }

        /// <summary>
        /// Blocking version, used by the synchronous crash-attachment callback; FileHelper.CopyFile
        /// loads the whole source into memory before writing the copy. As with the async version, a
        /// missing log makes the copy fail on null paths, and the method returns null.
        /// </summary>
        public static string GetLatestLogsAsPlainText(this ILogger log)
        {
            try
            {
                (string sourcePath, string destinationPath) = PrepareLogFile(log);

                FileHelper.CopyFile(sourcePath, destinationPath);
                return System.IO.File.ReadAllText(destinationPath);
            }
            catch (Exception e)
            {
                log.Error(e, "Failed to parse text in traceLog");

                return null;
            }
        }

        /// <summary>
        /// Zips every .txt file in the log folder into the cache directory and returns the zip
        /// path, or null when the log folder cannot be read or QuickZip reports failure.
        /// </summary>
        public static async ValueTask<string> GetZippedLogs(this ILogger logger)
        {
            // The name is day, month and year, then a 12-hour "hh" clock and minutes. Two calls in
            // the same minute, or twelve hours apart at the same minute, produce one name, and
            // QuickZip deletes the older zip before writing.
            string zipTempPath = Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory,
                                              $"{DateTime.Now:ddMMyyyy_hh_mm}.zip");

            IEnumerable<(string sourcePath, string destinationPath)> preparedLogFiles = PrepareLogFiles(logger);
            if (preparedLogFiles == null)
            {
                logger.Verbose("Logs zip failed");
                return null;
            }

            if (!await FileHelper.QuickZip(preparedLogFiles
                                               .Select(d => d.sourcePath)
                                               .ToArray(),
                                           zipTempPath,
                                           logger))
            {
                logger.Verbose("Logs zip failed");
                return null;
            }

            return zipTempPath;
        }

        private static (string sourcePath, string destinationPath) PrepareLogFile(ILogger log)
        {
            var folder = new DirectoryInfo(LoggerProvider.LogFolderPath);

            // This enumeration runs outside the try below, so a missing log folder throws to the
            // caller, whose own catch returns null.
            FileInfo lastLogFile = folder
                                  .EnumerateFiles("*.txt")
                                  .OrderByDescending(t => t.LastWriteTime)
                                  .FirstOrDefault();
            if (lastLogFile == null)
            {
                log.Verbose("Log file was not found");
                return (null, null);
            }

            try
            {
                string sourcePath = lastLogFile.FullName;
                string destinationPath = Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory,
                                                      Path.GetFileNameWithoutExtension(lastLogFile.Name) +
                                                      "-temp.txt");
                if (System.IO.File.Exists(destinationPath))
                {
                    System.IO.File.Delete(destinationPath);
                }

                return (sourcePath, destinationPath);
            }
            catch (Exception e)
            {
                log.Error(e, "Failed to parse text in traceLog");

                return (null, null);
            }
        }

        /// <summary>
        /// Wraps the enumeration so that any file-system error is logged and reported as null
        /// instead of thrown.
        /// </summary>
        private static IEnumerable<(string sourcePath, string destinationPath)> PrepareLogFiles(ILogger log)
        {
            try
            {
                return PrepareLogFiles();
            }
            catch (Exception e)
            {
                log.Error(e, "Failed to parse text in traceLog");

                return null;
            }
        }

        /// <summary>
        /// Pairs every .txt file in the log folder with a cache "-temp.txt" path and removes stale
        /// copies. The list is filled before returning, so errors surface inside the caller's try
        /// rather than later during enumeration.
        /// </summary>
        private static IEnumerable<(string sourcePath, string destinationPath)> PrepareLogFiles()
        {
            var folder = new DirectoryInfo(LoggerProvider.LogFolderPath);

            IEnumerable<FileInfo> logFiles = folder
                                            .EnumerateFiles("*.txt");

            List<(string sourcePath, string destinationPath)>
                preparedLogFiles = new List<(string sourcePath, string destinationPath)>();

            foreach (FileInfo logFile in logFiles)
            {
                string sourcePath = logFile.FullName;
                string destinationPath = Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory,
                                                      Path.GetFileNameWithoutExtension(logFile.Name) +
                                                      "-temp.txt");
                if (File.Exists(destinationPath))
                {
                    File.Delete(destinationPath);
                }

                preparedLogFiles.Add((sourcePath, destinationPath));
            }


            return preparedLogFiles;
        }

        /// <summary>
        /// Hands the formatter, extra properties and restrictedToMinimumLevel (Error by default) to
        /// a new CrashSink. A null configuration throws ArgumentNullException before any sink is
        /// created.
        /// </summary>
        public static LoggerConfiguration AppCenterCrashes(
            this LoggerSinkConfiguration loggerConfiguration,
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Error,
            Serilog.Formatting.ITextFormatter formatProvider = null,
            IDictionary<string, string> properties = null)
        {
            if (loggerConfiguration == null)
            {
                throw new ArgumentNullException(nameof(loggerConfiguration));
            }

            return loggerConfiguration.Sink(new CrashSink(formatProvider, properties, restrictedToMinimumLevel));
        }

        /// <summary>
        /// App Center is started only when a secret is given and it is not already enabled, with
        /// the given service types passed to Start; then the same crash sink as above is added.
        /// IsEnabledAsync is awaited synchronously, so the calling thread blocks until the check
        /// finishes.
        /// </summary>
        public static LoggerConfiguration AppCenterCrashes(
            this LoggerSinkConfiguration loggerConfiguration,
            string appCenterSecret,
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Error,
            Serilog.Formatting.ITextFormatter formatProvider = null,
            IDictionary<string, string> properties = null,
            params Type[] types)
        {
            if (!string.IsNullOrEmpty(appCenterSecret))
            {
                if (!AppCenter.IsEnabledAsync()
                             .GetAwaiter()
                             .GetResult())
                {
                    AppCenter.Start(appCenterSecret, types);
                }
            }

            return loggerConfiguration.AppCenterCrashes(restrictedToMinimumLevel,
                                                        formatProvider,
                                                        properties);
        }

        #region Logger Extentions

        /// <summary>
        /// The Microsoft.Extensions.Logging methods below build the same message strings as the
        /// Serilog ones above and write them through LogInformation and LogError.
        /// </summary>
        public static void MethodStarted(this Microsoft.Extensions.Logging.ILogger logger,
                                         [CallerMemberName] string methodName = null,
                                         string prefix = null,
                                         params string[] args)
        {
            logger.LogInformation("MethodStarted " + prefix + " " + methodName
                                                      .AttachArgumentsToLogs(args));
        }

        public static void MethodEnded(this Microsoft.Extensions.Logging.ILogger logger,
                                       [CallerMemberName] string methodName = null,
                                       string prefix = null,
                                       params string[] args)
        {
            logger.LogInformation("MethodEnded " + prefix + " " + methodName
                                                    .AttachArgumentsToLogs(args));
        }

        public static void LogEvent(this Microsoft.Extensions.Logging.ILogger logger,
                                    [CallerMemberName] string eventName = null,
                                    string prefix = null,
                                    params string[] args)
        {
            logger.LogInformation(prefix + " " + eventName
                                              .AttachArgumentsToLogs(args));
        }

        public static void LogGracefulError(this Microsoft.Extensions.Logging.ILogger logger,
                                            Exception ex,
                                            [CallerMemberName] string eventName = null,
                                            string prefix = null,
                                            params string[] args)
        {
            logger.LogInformation(ex, prefix + " " + eventName
                                                  .AttachArgumentsToLogs(args));
        }

        /// <summary>
        /// Error-level entry carrying the exception. PrepareLogFiles calls it with its message as
        /// eventName and no prefix, which logs " Failed to parse text in traceLog" with a leading
        /// space.
        /// </summary>
        public static void Error(this Microsoft.Extensions.Logging.ILogger logger,
                                 Exception ex,
                                 [CallerMemberName] string eventName = null,
                                 string prefix = null,
                                 params string[] args)
        {
            logger.LogError(ex, prefix + " " + eventName
                                               .AttachArgumentsToLogs(args));
        }


        public static void Error(this Microsoft.Extensions.Logging.ILogger logger,
                                 string error,
                                 [CallerMemberName] string eventName = null,
                                 string prefix = null,
                                 params string[] args)
        {
            logger.LogError(prefix + " " + eventName + " " + error
                                                                  .AttachArgumentsToLogs(args));
        }

        public static void LogResponse(this Microsoft.Extensions.Logging.ILogger logger,
                                       IResponse response,
                                       [CallerMemberName] string eventName = null,
                                       string prefix = null,
                                       params string[] args)
        {
            logger.LogInformation(
                                  response?.Error,
                                  string.Format("{0} {1} success [{2}] statusCode [{3}] errorMessage [{4}]",
                                                prefix,
                                                eventName,
                                                response?.IsSuccess ?? false,
                                                response?.StatusCode,
                                                response?.ErrorMessage)
                                         .AttachArgumentsToLogs(args
                                                               )
                                      );
        }

        /// <summary>
        /// Same zip as the Serilog version, with any additionalFiles (for example the path from
        /// FileHelper.GenerateFileWithDeviceInfo) added after the log files. A null or empty array
        /// adds nothing.
        /// </summary>
        public static async ValueTask<string> GetZippedLogs(
            this Microsoft.Extensions.Logging.ILogger logger,
            string[] additionalFiles = null)
        {
            string zipTempPath = Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory,
                                              $"{DateTime.Now:ddMMyyyy_hh_mm}.zip");

            List<string> filesToZip = (PrepareLogFiles(logger)
                                       ?? Enumerable.Empty<(string sourcePath, string destinationPath)>())
                                     .Select(d => d.sourcePath)
                                     .ToList();

            if (additionalFiles != null)
            {
                if (additionalFiles.Any())
                {
                    filesToZip.AddRange(additionalFiles);
                }
            }

            if (!await FileHelper.QuickZip(filesToZip.ToArray(),
                                           zipTempPath,
                                           logger))
            {
                logger.LogInformation("Logs zip failed");
                return null;
            }

            return zipTempPath;
        }

        private static IEnumerable<(string sourcePath, string destinationPath)> PrepareLogFiles(
            Microsoft.Extensions.Logging.ILogger log)
        {
            try
            {
                return PrepareLogFiles();
            }
            catch (Exception e)
            {
                log.Error(e, "Failed to parse text in traceLog");

                return null;
            }
        }

        #endregion
    }
}
