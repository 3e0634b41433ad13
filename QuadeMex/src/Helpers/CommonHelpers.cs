/*
 * Loads embedded resource streams from the assembly that defines App and triggers device
 * vibration. The three Vibrate overloads share one error policy: unsupported hardware is ignored,
 * and any other failure is reported to App Center Crashes instead of propagating.
 */
using System;
using System.IO;
using System.Reflection;
using Xamarin.Essentials;

namespace QuadeMex.Helpers
{
    public static class CommonHelpers
    {
        /// <summary>
        /// Builds the manifest resource name as prefix.filename, so "logo.png" becomes
        /// "QuadeMex.logo.png"; GetManifestResourceStream returns null when no resource has that
        /// name.
        /// </summary>
        public static Stream GetStreamFromFile(string filename, string prefix = "QuadeMex")
        {
            return typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream(prefix + "." + filename);
        }

        public static Stream GetStreamFromAudioFile(string filename, string prefix = "QuadeMex")
        {
            // Audio lives under Resources.Audio, so "beep.wav" resolves to
            // "QuadeMex.Resources.Audio.beep.wav".
            return typeof(App).GetTypeInfo().Assembly.GetManifestResourceStream(prefix + ".Resources.Audio." + filename);
        }

        /// <summary>
        /// Vibrates for the platform default duration.
        /// </summary>
        public static void Vibrate()
        {
            try
            {
                Vibration.Vibrate();
            }
            catch (FeatureNotSupportedException) { /* Feature not supported on device */ }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Xamarin.Essentials reads the double duration as milliseconds.
        /// </summary>
        public static void Vibrate(double duration)
        {
            try
            {
                Vibration.Vibrate(duration);
            }
            catch (FeatureNotSupportedException) { /* Feature not supported on device */ }
            catch (Exception ex)
            {
                // Other error has occurred.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        public static void Vibrate(TimeSpan duration)
        {
            try
            {
                Vibration.Vibrate(duration);
            }
            catch (FeatureNotSupportedException) { /* Feature not supported on device */ }
            catch (Exception ex)
            {
                // Other error has occurred.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }
    }
}
