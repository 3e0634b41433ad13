// Replacement for Prism's navigation contracts, written for this build: interfaces, parameters and results.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationService
    {
        Task<INavigationResult> GoBackAsync(INavigationParameters parameters);
        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters);
        Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters);
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters);
        /// <summary>
        /// These two overloads are default interface methods here that forward null parameters, so
        /// an implementation may leave them out; Prism, built for netstandard2.0, does not declare
        /// them this way.
        /// </summary>
        Task<INavigationResult> NavigateAsync(string name) => NavigateAsync(name, (INavigationParameters)null);
        Task<INavigationResult> GoBackAsync() => GoBackAsync((INavigationParameters)null);
    }

    public static class INavigationServiceExtensions
    {
        public static Task<INavigationResult> GoBackToRootAsync(this INavigationService s) => s.GoBackToRootAsync(null);
        public static Task<INavigationResult> NavigateAsync(this INavigationService s, Uri uri) => s.NavigateAsync(uri, null);
        public static Task<INavigationResult> NavigateAsync(this INavigationService s, string name, params (string Key, object Value)[] parameters)
        {
            var p = new NavigationParameters();
            foreach (var (k, v) in parameters) p.Add(k, v);
            return s.NavigateAsync(name, p);
        }
    }

    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        int Count { get; }
        IEnumerable<string> Keys { get; }
        object this[string key] { get; }
        T GetValue<T>(string key);
        IEnumerable<T> GetValues<T>(string key);
        bool TryGetValue<T>(string key, out T value);
    }

    public class NavigationParameters : INavigationParameters
    {
        readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public NavigationParameters() { }

        public NavigationParameters(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return;
            foreach (var pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var i = pair.IndexOf('=');
                var key = Uri.UnescapeDataString(i < 0 ? pair : pair.Substring(0, i));
                Add(key, i < 0 ? null : Uri.UnescapeDataString(pair.Substring(i + 1)));
            }
        }

        public object this[string key] => _entries.FirstOrDefault(e => e.Key == key).Value;
        public int Count => _entries.Count;
        public IEnumerable<string> Keys => _entries.Select(e => e.Key).Distinct();
        public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));
        public bool ContainsKey(string key) => _entries.Any(e => e.Key == key);

        public T GetValue<T>(string key) => TryGetValue(key, out T v) ? v : default;

        public IEnumerable<T> GetValues<T>(string key)
        {
            foreach (var e in _entries)
                if (e.Key == key && TryConvert(e.Value, out T v)) yield return v;
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            foreach (var e in _entries)
                if (e.Key == key) return TryConvert(e.Value, out value);
            value = default;
            return false;
        }

        static bool TryConvert<T>(object source, out T value)
        {
            value = default;
            if (source is T t) { value = t; return true; }
            if (source == null) return !typeof(T).IsValueType || Nullable.GetUnderlyingType(typeof(T)) != null;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                if (target.IsEnum) value = (T)(source is string s ? Enum.Parse(target, s, true) : Enum.ToObject(target, source));
                else if (source is IConvertible) value = (T)Convert.ChangeType(source, target, System.Globalization.CultureInfo.InvariantCulture);
                else return false;
                return true;
            }
            catch (Exception) { return false; }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface INavigationResult
    {
        bool Success { get; }
        Exception Exception { get; }
    }

    public class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }
        public Exception Exception { get; set; }
    }

    public class NavigationException : Exception
    {
        public NavigationException(string message, Exception inner = null) : base(message, inner) { }
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware { }
    public interface IInitialize { void Initialize(INavigationParameters parameters); }
    public interface IInitializeAsync { Task InitializeAsync(INavigationParameters parameters); }
    public interface IConfirmNavigation { bool CanNavigate(INavigationParameters parameters); }
    public interface IConfirmNavigationAsync { Task<bool> CanNavigateAsync(INavigationParameters parameters); }
    public interface IDestructible { void Destroy(); }
}
