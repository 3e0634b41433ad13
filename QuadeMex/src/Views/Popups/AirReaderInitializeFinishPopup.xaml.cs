/*
 * Code-behind for a popup page that hands its logger to BasePopupPage and loads its XAML layout.
 */
using Microsoft.Extensions.Logging;
using QuadeMex.ViewModels.Popups;

namespace QuadeMex.Views.Popups
{
    public partial class AirReaderInitializeFinishPopup : BasePopupPage
    {
        public AirReaderInitializeFinishPopup(ILogger logger) : base(logger)
        {
            // This runs after the base constructor, so the logger is already passed on before the
            // markup builds the controls.
            InitializeComponent();
        }
    }
}
