// Replacement for the App Center SDK's API, written for this build: a local, offline stand-in that
// keeps started services, user id, custom properties, analytics events and error reports in memory
// and writes each to Debug output.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public class CustomProperties
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public CustomProperties Set(string key, string value) { Values[key] = value; return this; }
    }

    public static class AppCenter
    {
        static readonly object Gate = new object();
        static readonly HashSet<Type> Services = new HashSet<Type>();
        public static string AppSecret { get; private set; }
        public static string UserId { get; private set; }
        public static IReadOnlyDictionary<string, object> Properties => CustomPropertyValues;
        internal static readonly Dictionary<string, object> CustomPropertyValues = new Dictionary<string, object>();

        public static bool Configured { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            lock (Gate)
            {
                AppSecret = appSecret;
                foreach (var s in services ?? Array.Empty<Type>())
                    if (Services.Add(s) && s == typeof(Crashes.Crashes)) Crashes.Crashes.HookUnhandled();
                Configured = true;
            }
            Debug.WriteLine($"[AppCenter] started: {string.Join(", ", services?.Select(s => s.Name) ?? Enumerable.Empty<string>())}");
        }

        public static bool IsStarted(Type service) { lock (Gate) return Services.Contains(service); }

        public static Task<bool> IsEnabledAsync() => Task.FromResult(Configured);

        public static void SetUserId(string userId) { UserId = userId; Debug.WriteLine($"[AppCenter] user id: {userId}"); }

        public static void SetCustomProperties(CustomProperties properties)
        {
            if (properties == null) return;
            lock (Gate) foreach (var kv in properties.Values) CustomPropertyValues[kv.Key] = kv.Value;
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class AnalyticsEvent
    {
        public DateTimeOffset Time { get; } = DateTimeOffset.Now;
        public string Name { get; set; }
        public IDictionary<string, string> Properties { get; set; }
    }

    public static class Analytics
    {
        static readonly List<AnalyticsEvent> EventList = new List<AnalyticsEvent>();
        public static IReadOnlyList<AnalyticsEvent> Events { get { lock (EventList) return EventList.ToList(); } }

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            // Unlike the App Center SDK, which limits event names and the number of properties per
            // event, this stub keeps every event in memory as given, with no limits. It copies the
            // properties into a new dictionary.
            var e = new AnalyticsEvent { Name = name, Properties = properties == null ? null : new Dictionary<string, string>(properties) };
            lock (EventList) EventList.Add(e);
            Debug.WriteLine($"[Analytics] {name} {string.Join(", ", e.Properties?.Select(p => p.Key + "=" + p.Value) ?? Enumerable.Empty<string>())}");
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorAttachmentLog
    {
        public string FileName { get; private set; }
        public string ContentType { get; private set; }
        public byte[] Data { get; private set; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName) =>
            new ErrorAttachmentLog { FileName = fileName, ContentType = "text/plain", Data = Encoding.UTF8.GetBytes(text ?? string.Empty) };

        public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType) =>
            new ErrorAttachmentLog { FileName = fileName, ContentType = contentType, Data = data };
    }

    public class ErrorReport
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public DateTimeOffset AppErrorTime { get; } = DateTimeOffset.Now;
        public Exception Exception { get; internal set; }
        public string StackTrace => Exception?.ToString();
        public bool IsCrash { get; internal set; }
        public IDictionary<string, string> Properties { get; internal set; }
        public IReadOnlyList<ErrorAttachmentLog> Attachments { get; internal set; }
    }

    public delegate IEnumerable<ErrorAttachmentLog> GetErrorAttachmentsCallback(ErrorReport report);

    public static class Crashes
    {
        static readonly List<ErrorReport> ReportList = new List<ErrorReport>();
        static bool _hooked;
        public static GetErrorAttachmentsCallback GetErrorAttachments { get; set; }
        public static IReadOnlyList<ErrorReport> Reports { get { lock (ReportList) return ReportList.ToList(); } }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            Record(new ErrorReport { Exception = exception, Properties = properties == null ? null : new Dictionary<string, string>(properties), Attachments = attachments ?? Array.Empty<ErrorAttachmentLog>() });
        }

        internal static void HookUnhandled()
        {
            if (_hooked) return;
            _hooked = true;
            // Crash reports are recorded in memory inside the failing process. The
            // GetErrorAttachments callback runs at the moment of the crash. The App Center SDK
            // instead stores the crash and processes and sends it, with its attachments, on the
            // next start of the app.
            AppDomain.CurrentDomain.UnhandledException += (s, e) =>
            {
                var report = new ErrorReport { Exception = e.ExceptionObject as Exception, IsCrash = true };
                try { report.Attachments = GetErrorAttachments?.Invoke(report)?.ToList() ?? new List<ErrorAttachmentLog>(); }
                catch (Exception ex) { Debug.WriteLine($"[Crashes] attachment callback failed: {ex.Message}"); }
                Record(report);
            };
        }

        static void Record(ErrorReport report)
        {
            lock (ReportList) ReportList.Add(report);
            Debug.WriteLine($"[Crashes] {(report.IsCrash ? "crash" : "error")} {report.Exception?.GetType().Name}: {report.Exception?.Message} attachments={report.Attachments?.Count ?? 0}");
        }
    }
}
