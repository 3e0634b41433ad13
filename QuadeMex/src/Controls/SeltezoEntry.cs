/*
 * An Entry with a bindable alias for its placeholder and a bindable command that runs each time
 * the control loses focus.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace QuadeMex.Controls
{
    /// <summary>
    /// Поле ввода с подсказкой и командой, выполняемой при потере фокуса.
    /// </summary>
    public class SeltezoEntry : Entry
    {
        /// <summary>
        /// The change callback copies each new PlaceholderText value into the base
        /// Entry.Placeholder. Setting Placeholder directly does not flow back into this property.
        /// </summary>
        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(nameof(PlaceholderText),
            typeof(string), typeof(SeltezoEntry), null,
            propertyChanged: (bindable, _, value) => ((SeltezoEntry)bindable).Placeholder = (string)value);

        public static readonly BindableProperty FocusOutCommandProperty = BindableProperty.Create(nameof(FocusOutCommand),
            typeof(ICommand), typeof(SeltezoEntry));

        public SeltezoEntry()
        {
            // Subscribed once in the constructor for the control's lifetime. The command gets
            // IsFocused as its parameter for both CanExecute and Execute, and a null command is
            // skipped by the null-conditional check.
            Unfocused += (sender, args) =>
            {
                if (FocusOutCommand?.CanExecute(IsFocused) == true) FocusOutCommand.Execute(IsFocused);
            };
        }

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public ICommand FocusOutCommand
        {
            get => (ICommand)GetValue(FocusOutCommandProperty);
            set => SetValue(FocusOutCommandProperty, value);
        }
    }
}
