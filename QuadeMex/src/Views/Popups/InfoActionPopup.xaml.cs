/*
 * Code-behind for a compiled-XAML popup page that hands its logger to the base popup page.
 */
using Microsoft.Extensions.Logging;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoActionPopup : BasePopupPage
    {
        public InfoActionPopup(ILogger logger) : base(logger)
        {
            // Builds the page's controls from its XAML markup.
            InitializeComponent();
        }
    }
}
