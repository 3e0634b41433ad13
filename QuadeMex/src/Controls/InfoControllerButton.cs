/*
 * A slimmer controller button that keeps the base status icon and painting. It uses a thinner
 * ring, a smaller caption without status coloring, and a fixed, centered shadow that is the same
 * on every platform.
 */
using Xamarin.Forms;

namespace QuadeMex.Controls
{
    public class InfoControllerButton : ControllerButton
    {
        public InfoControllerButton()
        {
            // This runs after the base constructor, so the ring width of 8.4 replaces the base
            // value of 14.4.
            StrokeWidth = 8.4f;
        }

        protected override void InitLabel(out Label text)
        {
            // A body-size caption with a side margin of 50. Only Text is bound to Status, so the
            // text color stays the Label default for every status.
            text = new Label { InputTransparent = true, Text = "Offline", FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label)), HorizontalTextAlignment = TextAlignment.Center, FontFamily = (string)Application.Current.Resources["BlackFont"], Margin = new Thickness(50, 0) };

            text.SetBinding(Label.TextProperty, new Binding(nameof(Status),
                source: this,
                converter: new Converters.StatusToStringConverter()));
            Children.Add(text);
            Grid.SetRow(text, 2);

        }

        /// <summary>
        /// The shadow offset is always zero and the blur does not depend on the platform: 7 for
        /// Offline and Online, 14 for the other handled statuses, and any other value throws. The
        /// color still comes from the base GetShadowColor.
        /// </summary>
        protected override SkiaSharp.SKImageFilter GetShadow()
        {
            switch (Status)
            {
                case Enums.DeviceStatus.Offline:
                    return SkiaSharp.SKImageFilter.CreateDropShadowOnly(0, 0, 7,
                        7,
                        GetShadowColor(),
                        null,
                        null);

                case Enums.DeviceStatus.Online:
                    return SkiaSharp.SKImageFilter.CreateDropShadowOnly(0, 0, 7,
                        7,
                        GetShadowColor(),
                        null,
                        null);
                case Enums.DeviceStatus.AccessDenied:
                    return SkiaSharp.SKImageFilter.CreateDropShadowOnly(0, 0, 14,
                        14,
                        GetShadowColor(),
                        null,
                        null);
                case Enums.DeviceStatus.AccessGranted:
                    return SkiaSharp.SKImageFilter.CreateDropShadowOnly(0, 0, 14,
                        14,
                        GetShadowColor(),
                        null,
                        null);
                case Enums.DeviceStatus.Unknown:
                    return SkiaSharp.SKImageFilter.CreateDropShadowOnly(0,
                        0, 14,
                        14,
                        GetShadowColor(),
                        null,
                        null);
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
