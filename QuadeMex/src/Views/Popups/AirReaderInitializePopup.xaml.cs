/*
 * Popup page whose layout comes from compiled XAML; its constructor hands the logger to the base
 * popup page.
 */
using Microsoft.Extensions.Logging;
using QuadeMex.ViewModels.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirReaderInitializePopup : BasePopupPage
    {
        public AirReaderInitializePopup(ILogger logger) : base(logger)
        {
            // Loads the XAML-defined layout for this page.
            InitializeComponent();
        }
    }
}
