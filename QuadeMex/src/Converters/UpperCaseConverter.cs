/*
 * Upper-cases text with invariant rules and ignores the binding culture. Other values are turned
 * into text with ToString first, and null stays null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuadeMex.Converters
{
    public class UpperCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string stringValue)
            {
                return stringValue.ToUpperInvariant();
            }

            return value?.ToString()?.ToUpperInvariant();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
