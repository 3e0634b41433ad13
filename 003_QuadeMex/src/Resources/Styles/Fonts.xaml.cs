using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles
{
    [XamlFilePath("Resources/Styles/Fonts.xaml")]
    public partial class Fonts
    {
        public Fonts()
        {
            InitializeComponent();
        }
    }
}
