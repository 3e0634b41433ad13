using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles
{
    [XamlFilePath("Resources/Styles/LightTheme.xaml")]
    public partial class LightTheme
    {
        public LightTheme()
        {
            InitializeComponent();
        }
    }
}
