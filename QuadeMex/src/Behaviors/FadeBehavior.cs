/*
 * Behavior that fades a VisualElement between opacity 0 and 1 when IsShown changes, optionally
 * toggling IsVisible too. On attach it copies the element's binding context so that bindings on
 * the behavior resolve, and it sets the starting state without animating; later changes run Apply.
 */
using Xamarin.Forms;

namespace QuadeMex.Behaviors
{
    /// <summary>
    /// Плавно показывает или скрывает элемент по значению IsShown.
    /// </summary>
    public class FadeBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty IsShownProperty = BindableProperty.Create(nameof(IsShown), typeof(bool),
            typeof(FadeBehavior), false, propertyChanged: (bindable, _, __) => ((FadeBehavior)bindable).Apply());

        public static readonly BindableProperty ShouldIsVisibleChangeProperty = BindableProperty.Create(nameof(ShouldIsVisibleChange),
            typeof(bool), typeof(FadeBehavior), false);

        private VisualElement _element;

        public bool IsShown
        {
            get => (bool)GetValue(IsShownProperty);
            set => SetValue(IsShownProperty, value);
        }

        public bool ShouldIsVisibleChange
        {
            get => (bool)GetValue(ShouldIsVisibleChangeProperty);
            set => SetValue(ShouldIsVisibleChangeProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _element = bindable;
            bindable.BindingContextChanged += OnBindingContextChanged;
            // Called once directly so the behavior gets the current binding context before IsShown
            // is read below.
            OnBindingContextChanged(bindable, null);
            _element.Opacity = IsShown ? 1 : 0;
            if (ShouldIsVisibleChange) _element.IsVisible = IsShown;
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            bindable.BindingContextChanged -= OnBindingContextChanged;
            _element = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, System.EventArgs e) => BindingContext = _element?.BindingContext;

        private async void Apply()
        {
            // Local copy, since detaching can clear _element while a fade is awaited.
            var element = _element;
            if (element == null) return;
            if (IsShown)
            {
                // Made visible before the fade-in; otherwise the animation would run on a hidden
                // element.
                if (ShouldIsVisibleChange) element.IsVisible = true;
                await element.FadeTo(1);
            }
            else
            {
                await element.FadeTo(0);
                // IsShown is checked again because it may have turned true during the fade-out;
                // hiding then would leave a shown element invisible.
                if (ShouldIsVisibleChange && !IsShown) element.IsVisible = false;
            }
        }
    }
}
