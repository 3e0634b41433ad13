/*
 * Supplies a parameterless constructor for this partial page, which only loads its compiled XAML
 * layout.
 */
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Navigation.Xaml;
using QuadeMex.Helpers;
using QuadeMex.Resources;
using QuadeMex.ViewModels.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.Settings
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsPage : BasePage
	{
		public SettingsPage()
		{
			// Builds the XAML-declared controls; named elements stay null until this runs.
			InitializeComponent ();
        }
    }
}
