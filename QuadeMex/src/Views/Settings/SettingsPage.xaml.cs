/*
 * Settings page view that passes its services to the base page, then builds its XAML layout.
 */
using ControllerSubModule.Analytics;
using Microsoft.Extensions.Logging;
using Prism.Events;

namespace QuadeMex.Views.Settings
{
    public partial class SettingsPage : BasePage
    {
        public SettingsPage(ILogger logger, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService) : base(logger, eventAggregator, analyticsService) 
        {
            // Runs after the base constructor has received all three services.
            InitializeComponent ();
        }
    }
}
