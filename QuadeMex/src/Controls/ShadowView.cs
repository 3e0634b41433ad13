/*
 * Draws a filled shape with a drop shadow on a SkiaSharp canvas, with optional content placed
 * above it in the same grid. The constructor adds the canvas first, and setting ContainerContent
 * swaps the content child. Changes to any shadow or shape property invalidate the canvas. Each
 * paint rebuilds the shadow filter and paint from the current property values and draws a circle,
 * rounded rectangle or rectangle inset by ShadowSpacing.
 */
using System;
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace QuadeMex.Controls
{
    public class ShadowView : Grid
    {
        public enum ShadowShape
        {
            Circle, RoundedRect, Rect,
        }

        /// <summary>
        /// Added as the first child so it is drawn behind any ContainerContent.
        /// </summary>
        private readonly SKCanvasView _canvasView;
        
        public ShadowView()
        {
            _canvasView = new SKCanvasView();
            _canvasView.PaintSurface += OnPaintSurface;

            this.Children.Add(_canvasView);
        }

        public View ContainerContent
        {
            get => (View)GetValue(ContainerContentProperty);
            set => SetValue(ContainerContentProperty, value);
        }

        public float Dx
        {
            get => (float)GetValue(DxProperty);
            set => SetValue(DxProperty, value);
        }

        public float Dy
        {
            get => (float)GetValue(DyProperty);
            set => SetValue(DyProperty, value);
        }

        public float SigmaX
        {
            get => (float)GetValue(SigmaXProperty);
            set => SetValue(SigmaXProperty, value);
        }

        public float SigmaY
        {
            get => (float)GetValue(SigmaYProperty);
            set => SetValue(SigmaYProperty, value);
        }

        public float ShadowSpacing
        {
            get => (float)GetValue(ShadowSpacingProperty);
            set => SetValue(ShadowSpacingProperty, value);
        }

        public float Radius
        {
            get => (float)GetValue(RadiusProperty);
            set => SetValue(RadiusProperty, value);
        }

        public ShadowShape Shape
        {
            get => (ShadowShape)GetValue(ShapeProperty);
            set => SetValue(ShapeProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public Color ButtonBackgroundColor
        {
            get => (Color)GetValue(ButtonBackgroundColorProperty);
            set => SetValue(ButtonBackgroundColorProperty, value);
        }

        public bool IsShadowEnabled
        {
            get => (bool)GetValue(IsShadowEnabledProperty);
            set => SetValue(IsShadowEnabledProperty, value);
        }

        public static readonly BindableProperty ContainerContentProperty =
            BindableProperty.Create(nameof(ContainerContent), typeof(View), typeof(ShadowView), null, BindingMode.OneWay,
                null, (bindableObject, oldValue, newValue) =>
                {
                    // The old view is removed only while it is still a child. A null new value
                    // just leaves the grid without content, and a new view is added after the
                    // canvas so it sits on top.
                    if (!(bindableObject is ShadowView shadowView)) return;
                    if (oldValue is View oldView && shadowView.Children.Contains(oldView)) 
                        shadowView.Children.Remove(oldView);
                    if (newValue is View newView)
                        shadowView.Children.Add(newView);
                });

        public static readonly BindableProperty DxProperty =
            BindableProperty.Create(nameof(Dx), typeof(float), typeof(ShadowView), null, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty DyProperty =
            BindableProperty.Create(nameof(Dy), typeof(float), typeof(ShadowView), null, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty SigmaXProperty =
            BindableProperty.Create(nameof(SigmaX), typeof(float), typeof(ShadowView), 20.0f, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty SigmaYProperty =
            BindableProperty.Create(nameof(SigmaY), typeof(float), typeof(ShadowView), 20.0f, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty ShadowSpacingProperty = 
            BindableProperty.Create(nameof(ShadowSpacing), typeof(float), typeof(ShadowView), 25f, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        /// <summary>
        /// -1 is a marker the circle case checks for with an exact comparison to compute its own
        /// radius; rounded rectangles use the value directly as the corner radius.
        /// </summary>
        public static readonly BindableProperty RadiusProperty =
            BindableProperty.Create(nameof(Radius), typeof(float), typeof(ShadowView), -1.0f, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty ShapeProperty =
            BindableProperty.Create(nameof(Shape), typeof(ShadowShape), typeof(ShadowView), ShadowShape.Rect, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty IsShadowEnabledProperty =
            BindableProperty.Create(nameof(IsShadowEnabled), typeof(bool), typeof(ShadowView), true, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(ShadowView), Color.Gray, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        public static readonly BindableProperty ButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(ButtonBackgroundColor), typeof(Color), typeof(ShadowView), Color.White, BindingMode.OneWay,
                null, OnShadowPropertyChanged);

        /// <summary>
        /// Shared change callback for all shadow properties. The null-conditionals make it a no-op
        /// if the object is not a ShadowView or has no canvas.
        /// </summary>
        private static void OnShadowPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            (bindable as ShadowView)?._canvasView?.InvalidateSurface();
        }

        private void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            SKImageInfo info = e.Info;

            canvas.Clear();

            // The canvas is cleared first, so disabling the shadow leaves it blank, with no shape
            // drawn either.
            if (!IsShadowEnabled)
            {
                return;
            }

            SKColor color = this.Color.ToSKColor();

            // Unlike a shadow-only filter, this draws the shape itself filled with
            // ButtonBackgroundColor as well as its shadow in Color.
            SKImageFilter shadow = SKImageFilter.CreateDropShadow(Dx, Dy, SigmaX, SigmaY,
                color, null, null);

            SKColor buttonBackgroundColor = ButtonBackgroundColor.ToSKColor();

            using (shadow)
            using (var canvasPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = buttonBackgroundColor,
                BlendMode = SKBlendMode.SrcOver,
                IsAntialias = true,
                ImageFilter = shadow
            })
            {
                switch (Shape)
                {
                    case ShadowShape.Circle:
                        // The computed radius leaves room for the largest offset or blur plus the
                        // spacing. Example: width 200, Dx 0, Dy 0, sigmas 20, spacing 25 gives 100
                        // - (20 + 25) = 55.
                        canvas.DrawCircle(new SKPoint(info.Width / 2f, info.Height / 2f), 
                            Radius != -1.0f ? Radius : info.Width / 2f - (Math.Max(Math.Max(Dx, Dy), Math.Max(SigmaX, SigmaY)) + ShadowSpacing), canvasPaint);
                        break;
                    case ShadowShape.RoundedRect:
                        // Width and height shrink by twice the spacing, giving equal margins on
                        // every side. Example: a 300×100 canvas with spacing 25 yields a 250×50
                        // shape at (25,25).
                        canvas.DrawRoundRect(0 + ShadowSpacing, 0 + ShadowSpacing,
                            info.Width - (ShadowSpacing * 2), info.Height - (ShadowSpacing * 2),
                            Radius, Radius, canvasPaint);
                        break;
                    case ShadowShape.Rect:
                        canvas.DrawRect(0 + ShadowSpacing, 0 + ShadowSpacing, info.Width - (ShadowSpacing * 2),
                            info.Height - (ShadowSpacing * 2), canvasPaint);
                        break;
                    default:
                        // Reached only for a Shape value outside the three defined members.
                        throw new ArgumentOutOfRangeException();
                }
            }   
        }
    }
}
