/*
 * XAML markup extension that returns its Text upper-cased with invariant culture. Text must be
 * non-null when the value is provided.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.MarkupExtensions
{
    [ContentProperty(nameof(Text))]
    public class UpperCaseExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(System.IServiceProvider serviceProvider)
        {
            return Text.ToUpperInvariant();
        }
    }
}
