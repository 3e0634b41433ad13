/*
 * Draws a round, status-colored controller button with SkiaSharp and places a status icon and
 * caption on a four-row grid above the canvas. The Status bindable property drives it all.
 * Converters bind the icon source, caption text and caption color to Status, and the paint handler
 * reads it to pick the ring gradient, shadow color and shadow blur. A change to Status or
 * ShadowEnabled invalidates the canvas, so OnPaintSurface redraws with the new values. Subclasses
 * change the icon, caption or shadow by overriding the Init and GetShadow methods, and can thin
 * the ring through StrokeWidth.
 */
using System;
using FFImageLoading.Forms;
using QuadeMex.Converters;
using QuadeMex.Enums;
using QuadeMex.Extensions;
using QuadeMex.Helpers;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace QuadeMex.Controls
{
    public class ControllerButton : SKCircleButton
    {
        private readonly Label _text;
        /// <summary>
        /// Ring thickness in canvas pixels. It also shrinks the fill circle so the fill meets the
        /// ring's inner edge. Subclasses set it in their constructors, as InfoControllerButton does
        /// with 8.4.
        /// </summary>
        protected float StrokeWidth = 14.4f;

        /// <summary>
        /// Defaults to Offline. A change repaints the canvas through OnPaintSurface, and the
        /// bindings made in InitLabel and InitImage update the caption and icon.
        /// </summary>
        public static readonly BindableProperty StatusProperty = BindableProperty.Create(nameof(Status),
        typeof(DeviceStatus), typeof(ControllerButton), DeviceStatus.Offline, BindingMode.OneWay, null, OnPropertyChanged);

        public static readonly BindableProperty ShadowEnabledProperty = BindableProperty.Create(nameof(ShadowEnabled),
        typeof(bool), typeof(ControllerButton), true, BindingMode.OneWay, null, OnPropertyChanged);

        /// <summary>
        /// Shared change callback for both bindable properties. It only invalidates the surface, so
        /// the next paint reads the current Status and ShadowEnabled.
        /// </summary>
        private static void OnPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            if (!(bindable is ControllerButton button))
            {
                return;
            }

            // The null-conditional skips the repaint while CanvasView is still null.
            button.CanvasView?.InvalidateSurface();
        }


        public ControllerButton()
        {

            // InitLabel is virtual, so a subclass's override runs here, before that subclass's own
            // constructor body.
            InitLabel(out _text);
            // Every circle is inset by ShadowSpacing from half the canvas's shorter side, leaving
            // a band around the button for the blurred shadow. Android gets 100 pixels and every
            // other platform 75.
            ShadowSpacing = Device.RuntimePlatform == "Android" ? 100f : 75f;
            StrokeWidth = 14.4f;
        }

        protected override void InitRows()
        {
            // The rows from the top are a star spacer, a row whose height is bound to IconSize, an
            // auto-height caption row and a second star spacer, so the icon and caption stay
            // together in the vertical middle. The binding lets a change to IconSize resize the
            // icon row without rebuilding the rows.
            var iconSizeRow = new RowDefinition();
            iconSizeRow.SetBinding(RowDefinition.HeightProperty,
                new Binding(nameof(IconSize), source: this));
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition
                {
                    Height = GridLength.Star
                },
                iconSizeRow,
                new RowDefinition
                {
                    Height = GridLength.Auto
                },
                new RowDefinition
                {
                    Height = GridLength.Star
                }
            };
        }

        /// <summary>
        /// Builds the caption in row 2. The OFFLINE text is replaced as soon as the Status binding
        /// below applies, and InputTransparent passes touches through to the canvas, which handles
        /// Touch.
        /// </summary>
        protected virtual void InitLabel(out Label text)
        {
            text = new Label {
                InputTransparent = true,
                Text = "Offline".ToUpperInvariant(),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                FontFamily = Application.Current.Resources.GetResource<string>("BlackFont"),
                Margin = new Thickness(55, 0)
            };

            // StatusToStringConverter upper-cases the status description, so the caption is always
            // in capitals.
            text.SetBinding(Label.TextProperty, new Binding(nameof(Status),
                                                            source: this,
                                                            converter: new StatusToStringConverter()));
            // For each status, the caption color equals the end color of that status's ring
            // gradient, for example OnlineButtonBorderColorEnd for Online. Offline and a null
            // value both use PrimaryTextColor instead.
            text.SetBinding(Label.TextColorProperty, new Binding(nameof(Status),
                                                                 source: this,
                                                                 converter: new StatusToTextColorConverter
                                                                 {
                                                                     WhenAccessDenied = Application.Current.Resources.GetResource<Color>("AccessDeniedBorderColorEnd"),
                                                                     WhenAccessGranted = Application.Current.Resources.GetResource<Color>("AccessGrantedButtonBorderColorEnd"),
                                                                     WhenOffline = Application.Current.Resources.GetResource<Color>("PrimaryTextColor"),
                                                                     WhenOnline = Application.Current.Resources.GetResource<Color>("OnlineButtonBorderColorEnd"),
                                                                     WhenNull = Application.Current.Resources.GetResource<Color>("PrimaryTextColor"),
                                                                     WhenError = Application.Current.Resources.GetResource<Color>("ErrorBorderColorEnd")
                                                                 }));
            Children.Add(text);
            Grid.SetRow(text, 2);

        }

        protected override void InitImage(out CachedImage iconImage)
        {
            iconImage = new CachedImage {InputTransparent = true, Aspect = Aspect.AspectFit};
            // Unknown maps to WhenError and so shows ControllerError, and a null Status shows the
            // offline image.
            iconImage.SetBinding(CachedImage.SourceProperty, new Binding(nameof(Status),
                                                                converter: new StatusToImageConverter
                                                                {
                                                                    WhenAccessDenied = ImageNameHelper.ControllerAccessDenied,
                                                                    WhenAccessGranted = ImageNameHelper.ControllerAccessGranted,
                                                                    WhenOffline = ImageNameHelper.ControllerOffline,
                                                                    WhenOnline = ImageNameHelper.ControllerOnline,
                                                                    WhenNull = ImageNameHelper.ControllerOffline,
                                                                    WhenError = ImageNameHelper.ControllerError
                                                                },
                                                            source: this));

            Children.Add(iconImage);
            Grid.SetRow(iconImage, 1);
        }

        protected override void InitSk(out FixedSKCanvasView canvasView)
        {
            // Touch events must be enabled for the Touch handler to receive input.
            canvasView = new FixedSKCanvasView { EnableTouchEvents = true };
            canvasView.PaintSurface += OnPaintSurface;
            canvasView.Touch += CanvasViewOnTouch;
            Children.Add(canvasView);
            // The canvas spans all four rows, so the circle is drawn across the whole control
            // area.
            Grid.SetRowSpan(canvasView, 4);
        }

        public DeviceStatus Status
        {
            get => (DeviceStatus)GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }

        public bool ShadowEnabled
        {
            get => (bool)GetValue(ShadowEnabledProperty);
            set => SetValue(ShadowEnabledProperty, value);
        }

        /// <summary>
        /// Draws up to three circles, all centered in the canvas: the drop shadow, then the
        /// gradient ring, then the gradient fill inside it. The same paint object is reused, and
        /// its filter, shader and style are switched between the layers.
        /// </summary>
        protected override void OnPaintSurface(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs e)
        {
            // the the canvas and properties
            var canvas = e.Surface.Canvas;
            var imageInfo = e.Info;

            // make sure the canvas is blank
            canvas.Clear();
            // GetShadow throws ArgumentOutOfRangeException for a Status outside the five handled
            // values, which ends the paint before anything is drawn.
            using var shadow = GetShadow();

            using var paint = new SkiaSharp.SKPaint
            {
                Style = SkiaSharp.SKPaintStyle.Fill,
                BlendMode = SkiaSharp.SKBlendMode.SrcOver,
                IsAntialias = true,
                ImageFilter = shadow
            };
            // Half the shorter side keeps the circle inside a non-square canvas. For example, a
            // 500 by 400 canvas gives r = 200.
            var r = Math.Min(imageInfo.Width, imageInfo.Height) / 2f;
            // With a shadow-only filter, this call paints just the blurred shadow of the circle,
            // not the circle itself. The shadow is left out while IsPressed is true or when
            // ShadowEnabled is off.
            if (ShadowEnabled && !IsPressed)
            {
                canvas.DrawCircle(
                    imageInfo.Width / 2f,
                    imageInfo.Height / 2f,
                    r - ShadowSpacing,
                    paint);
            }

            // Cleared so the ring and fill drawn with this paint are not turned into shadows as
            // well.
            paint.ImageFilter = null;
            var (colorStart, colorEnd) = GetBorderColors();

            var borderColors = new[]
            {
                colorStart,
                colorEnd,
            };
            // The gradient runs diagonally from the top-right corner to the bottom-left, from the
            // status start color to its end color.
            using (var gradient = SkiaSharp.SKShader.CreateLinearGradient(
                new SkiaSharp.SKPoint(imageInfo.Width, 0),
                new SkiaSharp.SKPoint(0, imageInfo.Height),
                borderColors,
                new[] { 0f, 1f },
                SkiaSharp.SKShaderTileMode.Repeat))
            {
                paint.Shader = gradient;
                paint.Style = SkiaSharp.SKPaintStyle.Stroke;
                paint.StrokeWidth = StrokeWidth;
                // A stroke is centered on its path. On Android with r = 200, the ring sits at
                // radius 100 and a 14.4 stroke covers radii 92.8 to 107.2.
                canvas.DrawCircle(
                imageInfo.Width / 2f,
                imageInfo.Height / 2f,
                r - ShadowSpacing,
                paint);
                // The shader is detached before the using block disposes it.
                paint.Shader = null;
            }
            // Pressing swaps the two fill colors, which reverses the direction of the diagonal
            // fill gradient.
            var fillColors = IsPressed ? new[]
            {
                GetColorFromResources("ControllerButtonColorStart").ToSKColor(),
                GetColorFromResources("ControllerButtonColorEnd").ToSKColor()
            } : new[]
            {
                GetColorFromResources("ControllerButtonColorEnd").ToSKColor(),
                GetColorFromResources("ControllerButtonColorStart").ToSKColor(),
            };
            using (var gradient = SkiaSharp.SKShader.CreateLinearGradient(
                new SkiaSharp.SKPoint(imageInfo.Width, 0),
                new SkiaSharp.SKPoint(0, imageInfo.Height),
                fillColors,
                new[] { 0f, 1f },
                SkiaSharp.SKShaderTileMode.Repeat))
            {
                paint.Shader = gradient;
                paint.Style = SkiaSharp.SKPaintStyle.Fill;
                // Subtracting half the stroke makes the fill end at the ring's inner edge. With r
                // = 200, a 14.4 stroke and a ShadowSpacing of 100, the fill radius is 200 - 7.2 -
                // 100 = 92.8.
                canvas.DrawCircle(
                imageInfo.Width / 2f,
                imageInfo.Height / 2f,
                r - StrokeWidth / 2 - ShadowSpacing,
                paint);
            }
        }

        /// <summary>
        /// Returns the resource color pair for the ring gradient of each handled Status, with
        /// Unknown using the error colors. Any other value throws while painting.
        /// </summary>
        private (SkiaSharp.SKColor colorStart, SkiaSharp.SKColor colorEnd) GetBorderColors()
        {
            switch (Status)
            {
                case DeviceStatus.Offline:
                    return (colorStart: GetColorFromResources("OfflineButtonBorderColorStart").ToSKColor(),
                        colorEnd: GetColorFromResources("OfflineButtonBorderColorEnd").ToSKColor());
                case DeviceStatus.Online:
                    return (colorStart: GetColorFromResources("OnlineButtonBorderColorStart").ToSKColor(),
                        colorEnd: GetColorFromResources("OnlineButtonBorderColorEnd").ToSKColor());
                case DeviceStatus.Unknown:
                    return (colorStart: GetColorFromResources("ErrorBorderColorStart").ToSKColor(),
                        colorEnd: GetColorFromResources("ErrorBorderColorEnd").ToSKColor());
                case DeviceStatus.AccessDenied:
                    return (colorStart: GetColorFromResources("AccessDeniedBorderColorStart").ToSKColor(),
                        colorEnd: GetColorFromResources("AccessDeniedBorderColorEnd").ToSKColor());
                case DeviceStatus.AccessGranted:
                    return (colorStart: GetColorFromResources("AccessGrantedButtonBorderColorStart").ToSKColor(),
                        colorEnd: GetColorFromResources("AccessGrantedButtonBorderColorEnd").ToSKColor());
                default:
                    throw new ArgumentOutOfRangeException();

            }
        }

        /// <summary>
        /// Offline and Online share one shadow color, and Unknown, AccessDenied and AccessGranted
        /// each have their own. Any other value throws.
        /// </summary>
        protected override SkiaSharp.SKColor GetShadowColor()
        {
            switch (Status)
            {
                case DeviceStatus.Offline:
                    return GetColorFromResources("ControllerButtonShadowColor").ToSKColor();
                case DeviceStatus.Online:
                    return GetColorFromResources("ControllerButtonShadowColor").ToSKColor();
                case DeviceStatus.Unknown:
                    return GetColorFromResources("ErrorBorderShadowColor").ToSKColor();
                case DeviceStatus.AccessDenied:
                    return GetColorFromResources("ControllerButtonDeniedShadowColor").ToSKColor();
                case DeviceStatus.AccessGranted:
                    return GetColorFromResources("ControllerButtonGrantedShadowColor").ToSKColor();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Offline and Online get a shadow shifted by the platform Dx and Dy with the primary blur.
        /// The other three handled statuses get a centered shadow with the larger secondary blur.
        /// </summary>
        protected override SkiaSharp.SKImageFilter GetShadow()
        {
            switch (Status)
            {
                case DeviceStatus.Offline:
                    return CreateShadow(DxForPlatform, DyForPlatform, SigmaXYForPlatform,
                        SigmaXYForPlatform);
                case DeviceStatus.Online:
                    return CreateShadow(DxForPlatform, DyForPlatform, SigmaXYForPlatform,
                        SigmaXYForPlatform);
                case DeviceStatus.AccessDenied:
                    return CreateShadow(0, 0, SecondarySigmaXYForPlatform,
                        SecondarySigmaXYForPlatform);
                case DeviceStatus.AccessGranted:
                    return CreateShadow(0, 0, SecondarySigmaXYForPlatform,
                        SecondarySigmaXYForPlatform);
                case DeviceStatus.Unknown:
                    return CreateShadow(0, 0, SecondarySigmaXYForPlatform,
                        SecondarySigmaXYForPlatform);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// On iOS the shadow offset is (-7, 5), with a blur of 25 and a secondary blur of 35. Every
        /// other platform uses (-19, 13), 40 and 50. These test for iOS, while ShadowSpacing tests
        /// for Android.
        /// </summary>
        protected override float DxForPlatform =>
            Device.RuntimePlatform == Device.iOS ? -7 : -19;
        protected override float DyForPlatform =>
             Device.RuntimePlatform == Device.iOS ? 5 : 13;
        protected override float SigmaXYForPlatform =>
            Device.RuntimePlatform == Device.iOS ? 25 : 40;

        protected override float SecondarySigmaXYForPlatform =>
          Device.RuntimePlatform == Device.iOS ? 35 : 50;

        /// <summary>
        /// The color comes from GetShadowColor for the current Status. The two null arguments mean
        /// no input filter and no crop rectangle.
        /// </summary>
        private SkiaSharp.SKImageFilter CreateShadow(float dx, float dy, float sigmaX, float sigmaY)
        {
            return SkiaSharp.SKImageFilter.CreateDropShadowOnly(
                       dx,
                       dy,
                       sigmaX,
                       sigmaY,
                       GetShadowColor(),
                       null,
                       null);
        }
    }

}
