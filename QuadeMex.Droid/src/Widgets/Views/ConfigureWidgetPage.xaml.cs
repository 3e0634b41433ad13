/*
 * Builds the widget configuration page from compiled XAML and binds it to a new view model.
 */
using Xamarin.Forms.Xaml;

namespace QuadeMex.Droid.Widgets.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigureWidgetPage
    {
        public ConfigureWidgetPage()
        {
            // Set before InitializeComponent, so the XAML bindings resolve against this view model
            // as they load.
            BindingContext = new ConfigureWidgetPageViewModel();
            InitializeComponent();
        }
    }
}
