// Replacement for XamBasePacket.Converters, written for this build: the value converters the app's XAML uses.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace XamBasePacket.Converters
{
    /// <summary>True when the value is null (or an empty string) if WhenNull is true; the reverse otherwise.</summary>
    public class NullToBoolConverter : IValueConverter
    {
        public bool WhenNull { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value == null || value is string s && s.Length == 0 ? WhenNull : !WhenNull;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
    }
}
