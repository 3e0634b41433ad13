/*
 * Maps device status values to localized display strings and normalizes an OpenByMode flag set so
 * that it never keeps both distance variants at once.
 */
using System.Reflection.Emit;
using QuadeMex.Enums;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Models;

namespace QuadeMex.Extensions
{
	public static class DeviceExtensions
    {
        public static string GetStatusDescription(this DeviceStatus val)
        {
            switch (val)
            {
                case DeviceStatus.Offline:
                    return Resources.AppResource.DeviceStatus_Offline;

                case DeviceStatus.Online:
                    return Resources.AppResource.DeviceStatus_Online;

                case DeviceStatus.AccessDenied:
                    return Resources.AppResource.DeviceStatus_AccessDenied;

                case DeviceStatus.AccessGranted:
                    return Resources.AppResource.DeviceStatus_AccessGranted;

                // Unknown reuses the generic unknown-error text rather than a device-status
                // string.
                case DeviceStatus.Unknown:
                    return Resources.ErrorResource.UnknownError;
                // Any value outside the listed cases yields an empty string.
                default:
                    return string.Empty;
            }
        }

        public static OpenByMode SetDefaultCurrentModes(this OpenByMode mode)
        {
            // When both Distance and DistanceWithSensor are set, only DistanceWithSensor is
            // cleared, so Distance plus DistanceWithSensor plus other flags becomes Distance plus
            // those other flags. Every other combination passes through unchanged.
            if (mode.HasFlag(OpenByMode.Distance) && mode.HasFlag(OpenByMode.DistanceWithSensor))
            {
                return mode & ~OpenByMode.DistanceWithSensor;
            }

            return mode;
        }
    }
}
