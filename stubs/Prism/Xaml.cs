// Replacement for Prism's XAML helpers, written for this build: the GoBack markup extension and an event-to-command behavior.
using System;
using System.Reflection;
using System.Windows.Input;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Prism.Navigation.Xaml
{
    [ContentProperty(nameof(GoBackType))]
    public class GoBackExtension : IMarkupExtension<ICommand>, ICommand
    {
        Element _target;
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public string GoBackType { get; set; }
        public bool? UseModalNavigation { get; set; }
        public bool Animated { get; set; } = true;

        /// <summary>
        /// Here CanExecute is always true and CanExecuteChanged never fires. Prism's GoBack
        /// extension reports false while its own navigation runs.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        /// <summary>
        /// GoBackType is never read, so even ToRoot goes back a single page here. Prism's extension
        /// goes back to the root for it.
        /// </summary>
        public async void Execute(object parameter)
        {
            Element e = _target;
            while (e != null && !(e is Page)) e = e.Parent;
            if (!(e is Page page)) return;
            var nav = PageNavigationService.GetNavigationService(page);
            if (nav is PageNavigationService pns) await pns.GoBackAsync(null, UseModalNavigation, Animated);
            else await nav.GoBackAsync(null);
        }

        public ICommand ProvideValue(IServiceProvider serviceProvider)
        {
            _target = (serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetObject as Element;
            return this;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}

namespace Prism.Behaviors
{
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));
        public static readonly BindableProperty EventArgsParameterPathProperty = BindableProperty.Create(nameof(EventArgsParameterPath), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty EventArgsConverterProperty = BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

        public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public string EventArgsParameterPath { get => (string)GetValue(EventArgsParameterPathProperty); set => SetValue(EventArgsParameterPathProperty, value); }
        public IValueConverter EventArgsConverter { get => (IValueConverter)GetValue(EventArgsConverterProperty); set => SetValue(EventArgsConverterProperty, value); }

        VisualElement _associated;
        EventInfo _event;
        Delegate _handler;

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _associated = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            _event = bindable.GetType().GetRuntimeEvent(EventName) ?? throw new ArgumentException($"No event '{EventName}' on {bindable.GetType().Name}");
            _handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEventRaised)).CreateDelegate(_event.EventHandlerType, this);
            _event.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            _event?.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            _associated = null;
            base.OnDetachingFrom(bindable);
        }

        void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = _associated?.BindingContext;

        void OnEventRaised(object sender, object eventArgs)
        {
            var parameter = CommandParameter;
            // Here the converter wins over the path and gets a null converter parameter, and an
            // unknown path part just gives null. Prism walks the path first, throws
            // MissingMemberException for an unknown part, and applies the converter only when the
            // path gave null.
            if (parameter == null && EventArgsConverter != null)
                parameter = EventArgsConverter.Convert(eventArgs, typeof(object), null, System.Globalization.CultureInfo.CurrentUICulture);
            else if (parameter == null && !string.IsNullOrEmpty(EventArgsParameterPath))
            {
                parameter = eventArgs;
                foreach (var part in EventArgsParameterPath.Split('.'))
                    parameter = parameter?.GetType().GetRuntimeProperty(part)?.GetValue(parameter);
            }
            if (Command != null && Command.CanExecute(parameter)) Command.Execute(parameter);
        }
    }
}
