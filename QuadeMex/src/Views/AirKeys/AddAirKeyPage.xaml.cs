/*
 * Page code-behind that hands its logger, event aggregator and analytics service to BasePage, then
 * builds its XAML layout.
 */
using ControllerSubModule.Analytics;
using Microsoft.Extensions.Logging;
using Prism.Events;
using QuadeMex.Resources;

namespace QuadeMex.Views.AirKeys
{
    /// <inheritdoc />
    public partial class AddAirKeyPage : BasePage
    {
        public AddAirKeyPage(ILogger logger, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService) : base(logger, eventAggregator, analyticsService)
        {
            // Runs after the base constructor has taken the shared services.
            InitializeComponent();
        }
    }
}
