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
            var defaultResult = AppResource.Monday.ToUpperInvariant();
            if (value == null)
            {
                return defaultResult;
            }

            if (value is DayOfWeek day)
            {
                var key = string.Empty;
                switch (day)
                {
                    case DayOfWeek.Monday:
                        key = AppResource.Monday;

                        break;
                    case DayOfWeek.Tuesday:
                        key = AppResource.Tuesday;

                        break;
                    case DayOfWeek.Wednesday:
                        key = AppResource.Wednesday;

                        break;
                    case DayOfWeek.Thursday:
                        key = AppResource.Thursday;

                        break;
                    case DayOfWeek.Friday:
                        key = AppResource.Friday;

                        break;
                    case DayOfWeek.Saturday:
                        key = AppResource.Saturday;

                        break;
                    case DayOfWeek.Sunday:
                        key = AppResource.Sunday;

                        break;
                }

                return key.ToUpperInvariant();
            }

            return defaultResult;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
