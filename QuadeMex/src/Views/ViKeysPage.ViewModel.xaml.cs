/*
 * Exposes the page's binding context, typed as its view model.
 */
using QuadeMex.Models;
using QuadeMex.ViewModels;
using QuadeMex.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views {
    public partial class ViKeysPage : BasePage
    {
        /// <summary>
        /// Null if BindingContext is unset or another type, since it uses as.
        /// </summary>
        ViKeysPageViewModel ViewModel => BindingContext as ViKeysPageViewModel;
    }
}
