/*
 * Returns true when the bound ProtectionType differs from the one given as the converter
 * parameter, so an element is shown for every type except that one. If either side is not a
 * ProtectionType, the result is false and the element is hidden.
 */
using System;
using System.Globalization;
using QuadeMex.Models;
using Xamarin.Forms;

namespace QuadeMex.Converters
{
    /// <summary>
    /// Конвертер типа защиты в параметр видимости
    /// </summary>
    public class ProtectionTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is ProtectionType selectedType && parameter is ProtectionType paramType)
            {
                return selectedType != paramType;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
