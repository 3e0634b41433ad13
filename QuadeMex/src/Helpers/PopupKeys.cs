/*
 * Defines popup navigation parameter keys, each equal to its own name through nameof, and builds
 * Prism NavigationParameters that pair a result with a value under these shared keys.
 */
using Prism.Common;
using Prism.Navigation;

namespace QuadeMex.Helpers
{
    public static class PopupKeys
    {
        public const string PopupValue = nameof(PopupValue);
        public const string SimpleAddEditParamKey = nameof(SimpleAddEditParamKey);
        public const string InfoActionKey = nameof(InfoActionKey);
        public const string IgnoreKey = nameof(IgnoreKey);

        /// <summary>
        /// The string result goes under SimpleAddEditParamKey and the value under PopupValue.
        /// </summary>
        public static INavigationParameters SimpleAddEditParameters(string result, object value)
        {
            var parameters = new NavigationParameters();
            parameters.Add(SimpleAddEditParamKey, result);
            parameters.Add(PopupValue, value);
            return parameters;
        }

        /// <summary>
        /// Same shape as SimpleAddEditParameters, but the result is a bool stored under
        /// InfoActionKey.
        /// </summary>
        public static INavigationParameters InfoPopupParameters(bool result, object value)
        {
            var parameters = new NavigationParameters();
            parameters.Add(InfoActionKey, result);
            parameters.Add(PopupValue, value);
            return parameters;
        }

        /// <summary>
        /// Creates a set holding only the ignore marker; the stored value is just the key name.
        /// </summary>
        public static INavigationParameters IgnoreOnNavigating()
        {
            var parameters = new NavigationParameters();
            parameters.Add(IgnoreKey, IgnoreKey);
            return parameters;
        }

        /// <summary>
        /// Adds the marker to an existing set and returns that same instance, so calls can be
        /// chained.
        /// </summary>
        public static INavigationParameters IgnoreOnNavigating(this INavigationParameters parameters)
        {
            parameters.Add(IgnoreKey, IgnoreKey);
            return parameters;
        }
    }
}
