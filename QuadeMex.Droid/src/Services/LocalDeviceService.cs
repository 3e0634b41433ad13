/*
 * Exposes Android device and package details, the app's night-mode choice and file access to
 * shared code. The lookups turn expected Android failures into empty, zero or null results instead
 * of throwing.
 */
using System;
using System.IO;
using Android.OS;
using Android.Provider;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content.PM;
using Java.IO;
using QuadeMex.Interfaces;
using Xamarin.Essentials;

namespace QuadeMex.Droid.Services
{
    public class LocalDeviceService : Java.Lang.Object, ILocalDeviceService
    {
        public string GetSerial()
        {
            try
            {
                // Above API 25, Build.GetSerial is used, and it throws SecurityException when the
                // app lacks permission; that case returns an empty string.
                return Build.VERSION.SdkInt > BuildVersionCodes.NMr1 ? Build.GetSerial() : Build.Serial;
            }
            catch (Java.Lang.SecurityException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns (0, null) when there is no current activity or package name, no package info, or
        /// the package is not found. PackageInfoCompat reads the long version code on any API
        /// level.
        /// </summary>
        public (long Code, string Name) GetVersionCodeAndName()
        {
            try
            {
                if (string.IsNullOrEmpty(Platform.CurrentActivity?.PackageName))
                {
                    return (0,null);
                }
                var packageInfo = Platform.CurrentActivity?.PackageManager?.GetPackageInfo(Platform.CurrentActivity.PackageName, 0);
                if (packageInfo == null) { return (0,null);}
                return (PackageInfoCompat.GetLongVersionCode(packageInfo), packageInfo.VersionName);
            }
            catch (Android.Content.PM.PackageManager.NameNotFoundException)
            {
                return (0, null);
            }
        }

        public void SetTheme(AppTheme theme)
        {
            // Only applies while MainActivity is current; otherwise nothing changes and nothing is
            // stored.
            if (Platform.CurrentActivity is not MainActivity) { return;}

            // Each known value sets the night mode and saves the theme name under "AppTheme"; any
            // other enum value throws before saving.
            switch (theme)
            {
                case AppTheme.Unspecified:
                    AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightFollowSystem;
                    Preferences.Set("AppTheme", theme.ToString());
                    break;
                case AppTheme.Light:
                    AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;
                    Preferences.Set("AppTheme", theme.ToString());
                    break;
                case AppTheme.Dark:
                    AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightYes;
                    Preferences.Set("AppTheme", theme.ToString());
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(theme), theme, null);
            }
        }

        public string GetPublicFolder()
        {
            // App-specific external pictures folder; null when the context or folder is
            // unavailable.
            return Platform.AppContext?.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures)?.AbsolutePath;
        }

       
        /// <summary>
        /// Returns null when the URL does not parse or the content is not found; the caller owns
        /// the returned stream.
        /// </summary>
        public Stream GetStreamForContent(string url)
        {
            try
            {
                var uri = Android.Net.Uri.Parse(url);
                if (uri == null) { return null; }
                return Platform.AppContext.ContentResolver?.OpenInputStream(uri);
            }
            catch (Java.IO.FileNotFoundException)
            {
                return null;
            }
        }
    }
}
