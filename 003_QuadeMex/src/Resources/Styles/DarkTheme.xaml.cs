using Xamarin.Forms.Xaml;

namespace QuadeMex.Resources.Styles
{
    [XamlFilePath("Resources/Styles/DarkTheme.xaml")]
    public partial class DarkTheme
    {
        public DarkTheme()
        {
            InitializeComponent();
        }
    }
}
