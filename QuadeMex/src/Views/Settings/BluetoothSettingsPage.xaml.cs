/*
 * A page whose code-behind only passes its logger, event aggregator and analytics service to
 * BasePage and then builds its layout from compiled XAML.
 */
using Microsoft.Extensions.Logging;
using Prism.Events;
using Prism.Navigation;
using QuadeMex.Controls;
using QuadeMex.Resources;
using QuadeMex.ViewModels.Settings;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ControllerSubModule.Analytics;

namespace QuadeMex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BluetoothSettingsPage : BasePage
    {
        public BluetoothSettingsPage(ILogger logger, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService) : base(logger, eventAggregator, analyticsService)
        {
            // Builds the controls declared in the page's XAML; the base constructor has already
            // finished, so BasePage setup happens before the layout exists.
            InitializeComponent();
        }
    }
}
