/*
 * Holds the fixed string keys and values shared across the app. StorageKeys gives the key names
 * for stored settings and user data, and Constants holds the navigation key, a numeric break point
 * and the startup and reader argument keys.
 */
using XamBasePacket.Services.Storage;

namespace QuadeMex.Utilities
{
    /// <summary>
    /// Each value is the literal key string. Changing one stops it from matching anything written
    /// under the old string.
    /// </summary>
    public static class StorageKeys
    {
        public const string Host = "host";
        public const string UseHttps = "useHttps";
        public const string AuthorizeUserHash = "authorizeUserHash";
        public const string IsUserLoggedIn = "isUserLoggedIn";
        public const string LoggedInUserId = "loggedInUserId";
        public const string UserLoginTime = "userLoginTime";
        public const string SelectedKey = "selectedKey";
        public const string CurrentKey = "currentKey";
        public const string ControllerIp = "controllerTcp";
        public const string ManualControllerIp = "manualControllerIp";
        public const string SoundEnabled = "soundEnabled";
        public const string IsAutoAddNearestController = "autoAddController";
        public const string UserEmail = "userEmail";
        public const string UserName = "userName";
        public const string StateId = "StateId";
        public const string StateName = "StateName";
        public const string UserNumber = "userNumber";
    }

    public static class Constants
    {
        /// <summary>
        /// This must equal the name given to ColoredNavigationPage in Bootstrapper.RegisterView.
        /// </summary>
        public const string NavigationPage = "NavigationPage";
        public const double LARGE_TEXT_COUNT_BREAK_POINT = 4;
        public const string NearestReader = "nearestReader";

        /// <summary>
        /// These are static fields, not const, so they can be reassigned at runtime and cannot be
        /// used where a compile-time constant is required, such as switch labels.
        /// </summary>
        public static class AirReaderKeys
        {
            public static string IsSensorInitialized = "IsSensorInitialized";
            public static string FoundLowSignalReader = "FoundLowSignalReader";
        }
        public static class StartupArgumentsKeys
        {
            public static string AlreadyOpenApp = "AppAlreadyOpen";
            public static string OpenSelectedKey = "OpenSelectedKey";
            public static string OpenPageName = "OpenPageName";
        }
    }
}
