using QuadeMex.Models;
using QuadeMex.ViewModels;
using QuadeMex.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views {
    [XamlFilePath("Views/ViKeysPage.xaml")]
    public partial class ViKeysPage : BasePage
    {
        ViKeysViewModel ViewModel => BindingContext as ViKeysViewModel;
    }
}
