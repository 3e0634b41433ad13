/*
 * Turns a DayOfWeek into its localized name from AppResource, upper-cased with invariant rules;
 * for example, DayOfWeek.Friday becomes the AppResource.Friday text in capitals. A null value, or
 * one that is not a DayOfWeek, gives the upper-cased Monday name.
 */
using System;
using System.Globalization;
using QuadeMex.Extensions;
using QuadeMex.Resources;
using Xamarin.Forms;

namespace QuadeMex.Converters
{
    public class WeekDayToTextConverter : IValueConverter
    {
        private readonly IResourceContainer _container;

        public WeekDayToTextConverter(IResourceContainer container)
        {
            _container = container;
        }

        public WeekDayToTextConverter()
        {
            _container = new ResourceContainer();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Computed before the checks so both fallback paths return the same Monday text.
            var defaultResult = AppResource.Monday.ToUpperInvariant();
            if (value == null)
            {
                return defaultResult;
            }

            if (value is DayOfWeek day)
            {
                // All seven named days are handled, so the name stays empty only for an integer
                // cast to DayOfWeek outside 0 to 6. In that case an empty string is returned.
                var dayName = string.Empty;
                switch (day)
                {
                    case DayOfWeek.Monday:
                        dayName = AppResource.Monday;

                        break;
                    case DayOfWeek.Tuesday:
                        dayName = AppResource.Tuesday;

                        break;
                    case DayOfWeek.Wednesday:
                        dayName = AppResource.Wednesday;

                        break;
                    case DayOfWeek.Thursday:
                        dayName = AppResource.Thursday;

                        break;
                    case DayOfWeek.Friday:
                        dayName = AppResource.Friday;

                        break;
                    case DayOfWeek.Saturday:
                        dayName = AppResource.Saturday;

                        break;
                    case DayOfWeek.Sunday:
                        dayName = AppResource.Sunday;

                        break;
                }

                // Uses invariant upper-casing, not the culture argument, so the result does not
                // depend on the binding culture.
                return dayName.ToUpperInvariant();
            }

            return defaultResult;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
