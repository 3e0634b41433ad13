/*
 * Popup page built from compiled XAML, whose constructor hands its logger to the base popup page.
 */
using Microsoft.Extensions.Logging;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleAddEditPopup : BasePopupPage
    {
        public SimpleAddEditPopup(ILogger logger) : base(logger)
        {
            // Creates the controls declared in XAML.
            InitializeComponent();
        }
    }
}
