/*
 * Popup page built from compiled XAML that passes its logger to BasePopupPage and adds no behavior
 * of its own.
 */
using Microsoft.Extensions.Logging;
using QuadeMex.Resources;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.Popups;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AirKeyMultiReadersPage : BasePopupPage
{
    public AirKeyMultiReadersPage(ILogger logger) : base(logger)
    {
        // Loads the XAML-declared controls; the base constructor has already run with the logger.
        InitializeComponent();
    }
}
