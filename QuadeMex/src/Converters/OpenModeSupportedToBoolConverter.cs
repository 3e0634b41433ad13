/*
 * Returns true when an OpenByMode flags value contains the flag passed as the converter parameter;
 * for example, value A|B with parameter B gives true. A value or parameter that is not an
 * OpenByMode gives false.
 */
using System;
using System.Globalization;
using QuadeMex.Enums.AirKeys;
using Xamarin.Forms;

namespace QuadeMex.Converters
{
    public class OpenModeSupportedToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
           if (!(value is OpenByMode mode))
           {
               return false;
           }
           return parameter is OpenByMode checkParam ? mode.HasFlag(checkParam) : false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack hands the value back unchanged.
            return value;
        }
    }
}
