/*
 * Draws a round button on a SkiaSharp canvas as a gradient-filled circle with a drop shadow, with
 * an icon image centred over it. The constructor builds a three-row grid and adds the canvas
 * across all rows and the icon in the middle row. Touch events on the canvas set IsPressed and
 * invalidate the surface. The next paint reads IsPressed to leave out the shadow and reverse the
 * gradient. A release inside the circle runs Command with CommandParameter when CanExecute allows
 * it, and colours come from application resources with Color.Default as the fallback.
 */
using System;
using System.Windows.Input;
using FFImageLoading.Forms;
using Microsoft.Extensions.Logging;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using QuadeMex.Extensions;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace QuadeMex.Controls
{
    /// <summary>
    /// Subclass of SKCanvasView with no added members; it is the type of the canvas that
    /// SKCircleButton creates and exposes to subclasses.
    /// </summary>
    public class FixedSKCanvasView : SKCanvasView
    {
        public FixedSKCanvasView()
        {
        }
    }

    public class SKCircleButton : Grid
    {
        #region BindableProperties

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ControllerButton), null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ControllerButton), null);

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(ControllerButton), null);

        public static readonly BindableProperty IconSizeProperty =
            BindableProperty.Create(nameof(IconSize), typeof(double), typeof(ControllerButton), 21d);

        /// <summary>
        /// Inset in pixels between the canvas edge and the circle. Both drawing and hit testing
        /// subtract it from half the canvas width.
        /// </summary>
        public static readonly BindableProperty ShadowSpacingProperty =
            BindableProperty.Create(nameof(ShadowSpacing), typeof(float), typeof(ControllerButton), 25f);

        #endregion

        #region Properties

        public ICommand Command
        {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public double IconSize
        {
            get => (double) GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public float ShadowSpacing
        {
            get => (float) GetValue(ShadowSpacingProperty);
            set => SetValue(ShadowSpacingProperty, value);
        }

        #endregion

        #region Fields

        protected readonly FixedSKCanvasView CanvasView;
        protected readonly CachedImage IconImage;

        /// <summary>
        /// Written only by the touch handler, which invalidates the surface after each change;
        /// OnPaintSurface and GetBackgroundColors read it on the next paint.
        /// </summary>
        protected bool IsPressed;

        #endregion

        #region Constructors

        public SKCircleButton()
        {
            // InitSk runs before InitImage, so the icon is added after the canvas and sits above
            // it in the grid.
            InitRows();
            InitSk(out CanvasView);
            InitImage(out IconImage);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares the squared distance from the canvas centre with the squared circle radius, so
        /// no square root is needed. Example: a 200 px wide canvas with spacing 25 gives radius 75;
        /// a touch at (150,100) is 50 from centre (100,100) and hits, while (180,100) is 80 away
        /// and misses. Points exactly on the edge miss because the test is strict. The radius uses
        /// width only, matching the drawn circle.
        /// </summary>
        protected bool IsButtonBounds(SKPoint location)
        {
            return Math.Pow(location.X - CanvasView.CanvasSize.Width / 2, 2) +
                   Math.Pow(location.Y - CanvasView.CanvasSize.Height / 2, 2) <
                   Math.Pow(CanvasView.CanvasSize.Width / 2 - ShadowSpacing, 2);
        }

        protected virtual void InitSk(out FixedSKCanvasView canvasView)
        {
            // EnableTouchEvents must be true for the Touch event to be raised at all.
            canvasView = new FixedSKCanvasView {EnableTouchEvents = true};
            canvasView.PaintSurface += OnPaintSurface;
            canvasView.Touch += CanvasViewOnTouch;
            Children.Add(canvasView);
            // Spanning all three rows lets the canvas fill the whole control while the icon
            // occupies only the middle row.
            SetRowSpan(canvasView, 3);
        }

        protected virtual void InitImage(out CachedImage iconImage)
        {
            // InputTransparent lets touches on the icon fall through to the canvas, so the hit
            // test still sees them.
            iconImage = new CachedImage
            {
                InputTransparent = true,
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = IconSize,
                HeightRequest = IconSize
            };
            // These bindings keep the image's source and size in step with Icon and IconSize; they
            // replace the initial size requests set above.
            iconImage.SetBinding(CachedImage.SourceProperty, new Binding {Source = this, Path = nameof(Icon)});
            iconImage.SetBinding(WidthRequestProperty, new Binding {Source = this, Path = nameof(IconSize)});
            iconImage.SetBinding(HeightRequestProperty, new Binding {Source = this, Path = nameof(IconSize)});
            Children.Add(iconImage);
            SetRow(iconImage, 1);
        }

        /// <summary>
        /// The middle row's height is bound to IconSize, and the two star rows split the remaining
        /// height equally, which centres the icon vertically.
        /// </summary>
        protected virtual void InitRows()
        {
            var rowDefinition = new RowDefinition();
            rowDefinition.SetBinding(RowDefinition.HeightProperty,
                new Binding {Source = this, Path = nameof(IconSize)});

            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition {Height = GridLength.Star},
                rowDefinition,
                new RowDefinition {Height = GridLength.Star}
            };
        }

        /// <summary>
        /// Both circles share the centre and a radius of half the width minus ShadowSpacing, so the
        /// gradient circle exactly covers the shape that cast the shadow.
        /// </summary>
        protected virtual void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            SKImageInfo info = e.Info;

            canvas.Clear();

            using (var shadow = GetShadow())
            using (var canvasPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true,
                ImageFilter = shadow
            })
            {
                // The shadow is drawn only when not pressed, so pressing makes the button look
                // flat.
                if (!IsPressed)
                {
                    canvas.DrawCircle(new SKPoint(info.Width / 2f, info.Height / 2f), info.Width / 2f - ShadowSpacing,
                        canvasPaint);
                }

                // Clearing the filter keeps the gradient circle from casting a second shadow.
                canvasPaint.ImageFilter = null;

                // The gradient runs from the top-right corner to the bottom-left with stops at 0
                // and 1. GetBackgroundColors swaps its two colours while pressed.
                using (SKShader shader = SKShader.CreateLinearGradient(
                    new SKPoint(info.Width, 0), new SKPoint(0, info.Height),
                    GetBackgroundColors(), new float[] {0f, 1f}, SKShaderTileMode.Repeat))
                {
                    canvasPaint.Shader = shader;
                    canvasPaint.Style = SKPaintStyle.Fill;

                    canvas.DrawCircle(new SKPoint(info.Width / 2f, info.Height / 2f), info.Width / 2f - ShadowSpacing,
                        canvasPaint);
                }
            }
        }

        protected virtual void CanvasViewOnTouch(object sender, SKTouchEventArgs e)
        {
            // On iOS every touch event is marked handled up front, whatever its type.
            if (Device.RuntimePlatform == Device.iOS)
            {
                e.Handled = true;
            }

            switch (e.ActionType)
            {
                case SKTouchAction.Entered:
                case SKTouchAction.Pressed:
                    if (IsButtonBounds(e.Location))
                    {
                        IsPressed = true;
                        CanvasView.InvalidateSurface();
                        // Handling the press inside the circle keeps the canvas receiving the rest
                        // of this touch sequence, including the release.
                        e.Handled = true;
                    }
                    break;

                case SKTouchAction.Released:
                    // The command runs only if the finger lifts inside the circle. Pressed state
                    // and redraw are reset in every case.
                    if (IsButtonBounds(e.Location))
                    {
                        // A null Command makes the expression false, so nothing runs.
                        if (Command?.CanExecute(CommandParameter) ?? false)
                        {
                            Command.Execute(CommandParameter);
                        }
                    }

                    IsPressed = false;
                    CanvasView.InvalidateSurface();
                    e.Handled = true;
                    break;

                // Cancel or exit clears the pressed look without running the command.
                case SKTouchAction.Cancelled:
                case SKTouchAction.Exited:
                    IsPressed = false;
                    CanvasView.InvalidateSurface();
                    break;

                case SKTouchAction.Moved:
                    // Only on iOS does any movement clear the pressed look. A release inside the
                    // circle still runs the command afterwards.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        IsPressed = false;
                        CanvasView.InvalidateSurface();
                    }

                    break;

                case SKTouchAction.WheelChanged:
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        IsPressed = false;
                        CanvasView.InvalidateSurface();
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns the same two resource colours, reversed when pressed, so the gradient appears to
        /// flip direction.
        /// </summary>
        protected virtual SKColor[] GetBackgroundColors()
        {
            return !IsPressed
                ? new[]
                {
                    GetColorFromResources("CircleButtonBackgroundColorStart").ToSKColor(),
                    GetColorFromResources("CircleButtonBackgroundColorEnd").ToSKColor()
                }
                : new[]
                {
                    GetColorFromResources("CircleButtonBackgroundColorEnd").ToSKColor(),
                    GetColorFromResources("CircleButtonBackgroundColorStart").ToSKColor()
                };
        }

        /// <summary>
        /// A shadow-only filter draws the blurred offset shadow but not the circle itself. The
        /// offset and blur come from virtual properties that subclasses can override.
        /// </summary>
        protected virtual SKImageFilter GetShadow()
        {
            return SKImageFilter.CreateDropShadowOnly(
                DxForPlatform, DyForPlatform, SigmaXYForPlatform, SecondarySigmaXYForPlatform,
                GetShadowColor(), null, null);
        }

        protected virtual float DxForPlatform => -3f;

        protected virtual float DyForPlatform => 5f;

        protected virtual float SigmaXYForPlatform => 15f;

        protected virtual float SecondarySigmaXYForPlatform => 15f;

        protected virtual SKColor GetShadowColor()
        {
            return GetColorFromResources("ViewBackgroundShadowColor").ToSKColor();
        }

        /// <summary>
        /// A resource that is missing or not a Color yields Color.Default. Exceptions are logged
        /// only when a service locator provider is set, then Color.Default is returned.
        /// </summary>
        protected virtual Color GetColorFromResources(string key)
        {
            try
            {
                return Application.Current.Resources.GetResource<object>(key) is Color color
                    ? color
                    : Color.Default;
            }
            catch (Exception ex)
            {
                if (CommonServiceLocator.ServiceLocator.IsLocationProviderSet)
                    CommonServiceLocator.ServiceLocator.Current.GetInstance<ILogger>()
                        .LogError(ex, nameof(GetColorFromResources));
                return Color.Default;
            }
        }

        #endregion
    }
}
