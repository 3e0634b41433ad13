/*
 * Maps a DeviceStatus to an image source name that the caller chooses through the When properties,
 * so one converter class serves buttons with different icon sets. Null returns WhenNull, and
 * Unknown returns WhenError.
 */
using System;
using System.Globalization;
using QuadeMex.Enums;
using Xamarin.Forms;
using QuadeMex.Helpers;

namespace QuadeMex.Converters
{
    /// <summary>
    /// Конвертер пути к картинке контроллера из состояния контроллера
    /// </summary>
    public class StatusToImageConverter : IValueConverter
    {
        /// <summary>
        /// Any property left unset stays null, and null is returned for that status.
        /// </summary>
        public string WhenNull { get; set; }
        public string WhenOffline { get; set; }
        public string WhenOnline { get; set; }
        public string WhenAccessDenied { get; set; }
        public string WhenAccessGranted { get; set; }
        public string WhenError { get; set; }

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
            // Reached for a value that is not a DeviceStatus, or an enum value outside the five
            // cases. It returns the fixed ImageNameHelper.ControllerOffline, not the WhenOffline
            // property.
            return ImageNameHelper.ControllerOffline;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
