/*
 * Turns a ProtectionType into display text through its ToText extension.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using QuadeMex.Extensions;
using QuadeMex.Models;

namespace QuadeMex.Converters
{
    /// <summary>
    /// Конвертер типа защиты в текстовое сгоображение
    /// </summary>
    public class ProtectionTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ProtectionType protection)
            {
                return protection.ToText();
            }

            // Null or any other type becomes an empty string, so a bound label shows no text.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
