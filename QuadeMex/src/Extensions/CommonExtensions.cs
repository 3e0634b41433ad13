/*
 * Puts beacon monitoring and screen-state detection behind a location-always permission check,
 * built on Xamarin.Essentials permissions and Prism dialogs. Each public entry point goes through
 * AskForPermission. It checks the current status, on iOS sends a prior denial to the settings
 * page, and otherwise may show a rationale alert before issuing the platform request. Dialogs, the
 * request and the start calls are all marshalled to the main thread, and the permission methods
 * return true only when the status ends up Granted.
 */
using System;
using System.Threading.Tasks;
using QuadeMex.Enums;
using QuadeMex.Interfaces.AirKeys;

namespace QuadeMex.Extensions
{
    public static class CommonExtensions
    {
        /// <summary>
        /// Returns false without touching the service when location-always access is not granted,
        /// so StartMonitoring runs only after permission succeeds.
        /// </summary>
        public static async Task<bool> TryStartRangingBeacons(this IMacsBeaconService macsBeaconService, Prism.Services.IPageDialogService pageDialogService)
        {
            if (!await pageDialogService.AskForLocationAlwaysPermission())
            {
                return false;
            }

            // StartMonitoring runs on the main thread; an exception it throws propagates to the
            // caller instead of becoming a false result.
            await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(macsBeaconService.StartMonitoring);
            return true;
        }

        /// <summary>
        /// Same permission gate as TryStartRangingBeacons, but it starts screen-state detection
        /// instead of monitoring.
        /// </summary>
        public static async Task<bool> TryStartScreenListening(this IMacsBeaconService macsBeaconService, Prism.Services.IPageDialogService pageDialogService)
        {
            if (!await pageDialogService.AskForLocationAlwaysPermission())
            {
                return false;
            }

            await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(macsBeaconService.StartScreenStateDetection);
            return true;
        }

        /// <summary>
        /// Both location helpers pass the same description text, which is shown only when the
        /// platform asks for a rationale.
        /// </summary>
        public static async Task<bool> AskForLocationAlwaysPermission(this Prism.Services.IPageDialogService pageDialogService)
        {
            return await pageDialogService.AskForPermission<Xamarin.Essentials.Permissions.LocationAlways>(Resources.AppResource.LocationPermissionDescription);
        }

        public static async Task<bool> AskForLocationWhenInUsePermission(this Prism.Services.IPageDialogService pageDialogService)
        {
            return await pageDialogService.AskForPermission<Xamarin.Essentials.Permissions.LocationWhenInUse>(Resources.AppResource.LocationPermissionDescription);
        }

        /// <summary>
        /// TPermission must be a Xamarin.Essentials permission with a parameterless constructor.
        /// Returns true only for Granted, whether it was granted already or after the request
        /// below.
        /// </summary>
        static async Task<bool> AskForPermission<TPermission>(this Prism.Services.IPageDialogService pageDialogService, string permissionDescription) where TPermission : Xamarin.Essentials.Permissions.BasePermission, new()
        {
            var status = await Xamarin.Essentials.Permissions.CheckStatusAsync<TPermission>();
            if (status == Xamarin.Essentials.PermissionStatus.Granted)
            {
                return true;
            }

            // On iOS a Denied status cannot be re-requested through the system prompt, so the user
            // is offered the app settings page instead. The method still returns false, because
            // nothing the user changes there is observed here.
            if (status == Xamarin.Essentials.PermissionStatus.Denied && Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                if (await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() =>
                {
                    // With accept and cancel buttons DisplayAlertAsync yields true only when the
                    // OpenSettings button is tapped.
                    return pageDialogService.DisplayAlertAsync(Resources.AppResource.PermissionWarning, Resources.AppResource.PermissionDenied, Resources.AppResource.OpenSettings, Resources.AppResource.Cancel);
                }))
                {
                    // Opening settings is queued, not awaited, so false is returned right away.
                    Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(Xamarin.Essentials.AppInfo.ShowSettingsUI);
                }

                return false;
            }

            // Prompt the user with additional information as to why the permission is needed
            if (Xamarin.Essentials.Permissions.ShouldShowRationale<TPermission>())
            {
                // The rationale alert is awaited, so the request below is issued only after the
                // user dismisses it.
                await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() =>
                {
                    return pageDialogService.DisplayAlertAsync(Resources.AppResource.PermissionWarning, permissionDescription, Resources.AppResource.Ok);
                });
            }
            // Fire off the request for the permission
            status = await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() =>
            {
                // The request runs on the main thread, and its result replaces the status read
                // earlier.
                return Xamarin.Essentials.Permissions.RequestAsync<TPermission>();
            });

            if (status == Xamarin.Essentials.PermissionStatus.Granted)
            {
                return true;
            }
            // Any non-Granted result from the request shows a denial alert with only an OK button
            // before returning false.
            await Xamarin.Essentials.MainThread.InvokeOnMainThreadAsync(() =>
            {
                return pageDialogService.DisplayAlertAsync(Resources.AppResource.PermissionWarning, Resources.AppResource.PermissionDenied, Resources.AppResource.Ok);
            });

            return false;
        }
    }
}
