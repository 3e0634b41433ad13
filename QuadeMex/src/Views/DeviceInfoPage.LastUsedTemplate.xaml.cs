/*
 * Builds the item template for a device's last-used entries in code. Each item is a single-line
 * label showing a bold date and a light status text. Data triggers on the item's status set the
 * label's text color. Fonts and the converter come from page resources, or from application
 * resources when the page lacks them.
 */
using Prism.Navigation;
using QuadeMex.Enums;
using QuadeMex.Models;
using QuadeMex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views
{
    public partial class DeviceInfoPage : BasePage
    {
        private DataTemplate CreateLastUsedTemplate()
        {
            // The factory runs once per item, so every item gets its own label, spans and
            // triggers.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Padding = new Thickness(10, 2)
                };

                // A status matching none of these three triggers keeps the label's default text
                // color.
                label.Triggers.Add(CreateStatusTrigger(DeviceStatus.AccessGranted, Color.FromHex("#7ed33e")));
                label.Triggers.Add(CreateStatusTrigger(DeviceStatus.AccessDenied, Color.FromHex("#ff6e6e")));
                label.Triggers.Add(CreateStatusTrigger(DeviceStatus.Unknown, Color.FromHex("#ff6e6e")));

                var formattedString = new FormattedString();

                var dateSpan = new Span { FontFamily = (string)FindResource("BoldFont") };
                // Shows day.month.year with a 24-hour clock.
                dateSpan.SetBinding(Span.TextProperty,
                    new Binding(nameof(DeviceInfoLastUsedTemplate.Date), stringFormat: "{0:dd.MM.yyyy HH:mm}"));
                formattedString.Spans.Add(dateSpan);

                // Keeps the date and status spans apart.
                formattedString.Spans.Add(new Span { Text = " " });

                var statusSpan = new Span { FontFamily = (string)FindResource("LightFont") };
                statusSpan.SetBinding(Span.TextProperty,
                    new Binding(nameof(DeviceInfoLastUsedTemplate.Status),
                        converter: (IValueConverter)FindResource("StatusToStringConverter")));
                formattedString.Spans.Add(statusSpan);

                label.FormattedText = formattedString;
                return label;
            });
        }

        private static DataTrigger CreateStatusTrigger(DeviceStatus status, Color textColor)
        {
            // The trigger fires when the item's Status equals the given value, and its setter is
            // undone when the status changes.
            var trigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding(nameof(DeviceInfoLastUsedTemplate.Status)),
                Value = status
            };
            trigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = textColor });
            return trigger;
        }

        private object FindResource(string key)
        {
            // A page-level resource overrides an application-level one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
