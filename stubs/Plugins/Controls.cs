// Replacement for FFImageLoading.Forms, Xamarin.CommunityToolkit, SkiaSharp.Views.Forms and PanCardView,
// written for this build: plain Xamarin.Forms views with the members the app sets and calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Only the base Image exists here. None of FFImageLoading's download caching, placeholders or
    /// transformations are present, so sources load as a plain Image loads them.
    /// </summary>
    public class CachedImage : Image { }
}

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    public class MessageOptions
    {
        public string Message { get; set; }
    }

    public class ToastOptions
    {
        public MessageOptions MessageOptions { get; set; } = new MessageOptions();
        public TimeSpan Duration { get; set; } = TimeSpan.FromMilliseconds(3000);
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class ToastLog
    {
        private static readonly List<(VisualElement Source, ToastOptions Options)> Shown = new List<(VisualElement, ToastOptions)>();
        public static event Action<VisualElement, ToastOptions> ToastShown;
        public static IReadOnlyList<(VisualElement Source, ToastOptions Options)> Entries { get { lock (Shown) return Shown.ToList(); } }

        internal static void Add(VisualElement source, ToastOptions options)
        {
            lock (Shown) Shown.Add((source, options));
            ToastShown?.Invoke(source, options);
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class ToastExtensions
    {
        public static Task DisplayToastAsync(this VisualElement element, string message, int durationMilliseconds = 3000) =>
            element.DisplayToastAsync(new ToastOptions
            {
                MessageOptions = new MessageOptions { Message = message },
                Duration = TimeSpan.FromMilliseconds(durationMilliseconds)
            });

        /// <summary>
        /// Nothing appears on screen: the toast is only recorded in ToastLog, and the task
        /// completes after Duration. The Community Toolkit shows a toast over the page for that
        /// time.
        /// </summary>
        public static Task DisplayToastAsync(this VisualElement element, ToastOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            ToastLog.Add(element, options);
            return Task.Delay(options.Duration);
        }
    }
}

namespace SkiaSharp.Views.Forms
{
    public enum SKTouchAction { Entered, Pressed, Moved, Released, Cancelled, Exited, WheelChanged }

    public class SKTouchEventArgs : EventArgs
    {
        public SKTouchEventArgs(long id, SKTouchAction type, SKPoint location, bool inContact)
        {
            Id = id;
            ActionType = type;
            Location = location;
            InContact = inContact;
        }
        public long Id { get; }
        public SKTouchAction ActionType { get; }
        public SKPoint Location { get; }
        public bool InContact { get; }
        public bool Handled { get; set; }
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }
        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public static class Extensions
    {
        private static byte Channel(double v) => (byte)Math.Round(Math.Clamp(v, 0, 1) * 255);

        public static SKColor ToSKColor(this Color color) =>
            color == Color.Default ? SKColors.Empty : new SKColor(Channel(color.R), Channel(color.G), Channel(color.B), Channel(color.A));
    }

    public class SKCanvasView : View
    {
        public static readonly BindableProperty EnableTouchEventsProperty =
            BindableProperty.Create(nameof(EnableTouchEvents), typeof(bool), typeof(SKCanvasView), false);

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;
        public event EventHandler<SKTouchEventArgs> Touch;

        public bool EnableTouchEvents
        {
            get => (bool)GetValue(EnableTouchEventsProperty);
            set => SetValue(EnableTouchEventsProperty, value);
        }

        public SKSize CanvasSize { get; private set; }
        public SKImage LastFrame { get; private set; }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }

        /// <summary>
        /// Drawing happens at once, during this call, into an offscreen surface whose snapshot is
        /// kept as LastFrame. SkiaSharp's view instead asks the platform view to redraw later and
        /// shows the result on screen.
        /// </summary>
        public void InvalidateSurface()
        {
            int w = (int)Math.Ceiling(Width), h = (int)Math.Ceiling(Height);
            if (w <= 0 || h <= 0) return;
            var info = new SKImageInfo(w, h, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
            using var surface = SKSurface.Create(info);
            if (surface == null) return;
            CanvasSize = new SKSize(w, h);
            PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            surface.Canvas.Flush();
            var previous = LastFrame;
            LastFrame = surface.Snapshot();
            previous?.Dispose();
        }

        /// <summary>
        /// Touch is raised only from this call, because no platform input reaches it. SkiaSharp's
        /// view raises Touch from the platform's touch events when EnableTouchEvents is set.
        /// </summary>
        public bool SendTouch(SKTouchEventArgs e)
        {
            if (!EnableTouchEvents) return false;
            Touch?.Invoke(this, e);
            return e.Handled;
        }
    }
}

namespace PanCardView
{
    public class CardsView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView), null, propertyChanged: OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), null, propertyChanged: (b, o, n) => ((CardsView)b).Render());
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay,
                coerceValue: (b, v) => ((CardsView)b).Coerce((int)v), propertyChanged: (b, o, n) => ((CardsView)b).Render());
        public static readonly BindableProperty IsCyclicalProperty =
            BindableProperty.Create(nameof(IsCyclical), typeof(bool), typeof(CardsView), false);
        public static readonly BindableProperty IsAutoNavigatingAnimationEnabledProperty =
            BindableProperty.Create(nameof(IsAutoNavigatingAnimationEnabled), typeof(bool), typeof(CardsView), true);
        public static readonly BindableProperty IndicatorViewProperty =
            BindableProperty.Create(nameof(IndicatorView), typeof(IndicatorView), typeof(CardsView), null, propertyChanged: (b, o, n) => ((CardsView)b).Render());

        public CardsView()
        {
            var next = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
            next.Swiped += (s, e) => Move(1);
            var previous = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
            previous.Swiped += (s, e) => Move(-1);
            GestureRecognizers.Add(next);
            GestureRecognizers.Add(previous);
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public bool IsCyclical { get => (bool)GetValue(IsCyclicalProperty); set => SetValue(IsCyclicalProperty, value); }
        public bool IsAutoNavigatingAnimationEnabled { get => (bool)GetValue(IsAutoNavigatingAnimationEnabledProperty); set => SetValue(IsAutoNavigatingAnimationEnabledProperty, value); }
        public IndicatorView IndicatorView { get => (IndicatorView)GetValue(IndicatorViewProperty); set => SetValue(IndicatorViewProperty, value); }

        public object SelectedItem => Items.ElementAtOrDefault(SelectedIndex);
        private List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        /// <summary>
        /// Selection jumps straight to the target card with no animation, and
        /// IsAutoNavigatingAnimationEnabled is stored but never read, whereas PanCardView animates
        /// card changes.
        /// </summary>
        public void Move(int step)
        {
            int count = Items.Count;
            if (count == 0) return;
            int target = SelectedIndex + step;
            if (IsCyclical) target = ((target % count) + count) % count;
            SelectedIndex = Math.Clamp(target, 0, count - 1);
        }

        private int Coerce(int index) => Math.Clamp(index, 0, Math.Max(0, Items.Count - 1));

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CardsView)bindable;
            if (oldValue is INotifyCollectionChanged o) o.CollectionChanged -= view.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged n) n.CollectionChanged += view.OnCollectionChanged;
            view.OnCollectionChanged(null, null);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            int coerced = Coerce(SelectedIndex);
            if (coerced != SelectedIndex) SelectedIndex = coerced; else Render();
        }

        private void Render()
        {
            var item = SelectedItem;
            if (IndicatorView != null)
            {
                IndicatorView.ItemsSource = ItemsSource;
                IndicatorView.Position = SelectedIndex;
            }
            if (item == null || ItemTemplate == null) { Content = null; return; }
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            var content = template.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view != null) view.BindingContext = item;
            Content = view;
        }
    }

    public class CarouselView : CardsView { }
}
