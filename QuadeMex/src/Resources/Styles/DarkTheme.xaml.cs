/*
 * Code-behind whose constructor loads the companion dark theme XAML markup.
 */
using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles
{
    public partial class DarkTheme
    {
        public DarkTheme()
        {
            InitializeComponent();
        }
    }
}
