/*
 * Maps a DeviceStatus to a text color set through the When properties, so each button can take
 * colors from its own resources. Unknown returns WhenError.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using QuadeMex.Enums;

namespace QuadeMex.Converters
{
    public class StatusToTextColorConverter : IValueConverter
    {
        /// <summary>
        /// A property left unset keeps the default Color value, and that value is returned for its
        /// status.
        /// </summary>
        public Color WhenNull { get; set; }
        public Color WhenOffline { get; set; }
        public Color WhenOnline { get; set; }
        public Color WhenAccessDenied { get; set; }
        public Color WhenAccessGranted { get; set; }
        public Color WhenError { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return WhenNull;
            }

            if (value is DeviceStatus status)
            {
                switch (status)
                {
                    case DeviceStatus.Offline:
                        return WhenOffline;
                    case DeviceStatus.Online:
                        return WhenOnline;
                    case DeviceStatus.Unknown:
                        return WhenError;
                    case DeviceStatus.AccessDenied:
                        return WhenAccessDenied;
                    case DeviceStatus.AccessGranted:
                        return WhenAccessGranted;
                }
            }

            // A value that is not a DeviceStatus, or an enum value outside the five cases, falls
            // back to WhenNull, so null and unrecognized input share one color.
            return WhenNull;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
