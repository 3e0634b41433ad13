/*
 * Code-behind whose constructor loads the companion fonts XAML markup.
 */
using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles
{
    public partial class Fonts
    {
        public Fonts()
        {
            InitializeComponent();
        }
    }
}
