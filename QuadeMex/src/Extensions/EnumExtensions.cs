/*
 * Converts ProtectionType and ApplicationEnvironment values into display text and simple checks,
 * such as whether logs are available or which environment is active.
 */
using QuadeMex.Enums;
using QuadeMex.Models;
using Xamarin.Forms;

namespace QuadeMex.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Every label is upper-cased with the invariant culture, so the result does not depend on
        /// the device locale.
        /// </summary>
        public static string ToText(this ProtectionType type)
        {
            switch (type)
            {
                case ProtectionType.None:
                    return Resources.AppResource.None.ToUpperInvariant();
                case ProtectionType.PIN:
                    return Resources.AppResource.PIN_Code.ToUpperInvariant();
                case ProtectionType.Fingerprint:
                    // Fingerprint is labelled Fingerprint on Android and TouchId on every other
                    // platform.
                    if (Device.RuntimePlatform == Device.Android)
                        return Resources.AppResource.Fingerprint.ToUpperInvariant();
                    return Resources.AppResource.TouchId.ToUpperInvariant();
                // Unlisted values produce an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Logs are available in every environment except Production.
        /// </summary>
        public static bool IsLogsAvailable(this ApplicationEnvironment env)
        {
            return env != ApplicationEnvironment.Production;
        }

        /// <summary>
        /// Production yields an empty string, so no environment tag is shown for it; other values
        /// return their enum name, for example Staging gives "Staging".
        /// </summary>
        public static string GetEnvironmentString(this Enums.ApplicationEnvironment env)
        {
            if (env == ApplicationEnvironment.Production)
            {
                return string.Empty;
            }

            return env.ToString();
        }

        public static bool IsDev(this ApplicationEnvironment env)
        {
            return env == ApplicationEnvironment.Development;
        }

        public static bool IsStage(this ApplicationEnvironment env)
        {
            return env == ApplicationEnvironment.Staging;
        }

        public static bool IsProd(this ApplicationEnvironment env)
        {
            return env == ApplicationEnvironment.Production;
        }
    }
}
