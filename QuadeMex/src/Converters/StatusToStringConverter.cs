/*
 * Produces upper-cased caption text. A DeviceStatus uses its GetStatusDescription text, and a
 * BleCommandResult uses its enum name through string interpolation.
 */
using System;
using System.Globalization;
using QuadeMex.Helpers;
using Xamarin.Forms;
using QuadeMex.Resources;
using QuadeMex.Extensions;
using QuadeMex.Enums;
using QuadeMex.Enums.AirKeys;

namespace QuadeMex.Converters
{
    public class StatusToStringConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // Null, like any type not matched below, returns ImageNameHelper.DefaultBtn
                // unchanged.
                return ImageNameHelper.DefaultBtn;
            }

            if (value is DeviceStatus status)
            {
                return status.GetStatusDescription().ToUpperInvariant();
            }

            if (value is BleCommandResult result)
            {
                return $"{result}".ToUpperInvariant();
            }

            return ImageNameHelper.DefaultBtn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        
    }
}
