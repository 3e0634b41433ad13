/*
 * Code-behind whose constructor loads the companion light theme XAML markup.
 */
using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles
{
    public partial class LightTheme
    {
        public LightTheme()
        {
            InitializeComponent();
        }
    }
}
