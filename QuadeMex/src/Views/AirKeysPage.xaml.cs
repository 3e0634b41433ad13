/*
 * Code-behind page that hands its logger, event aggregator and analytics service to BasePage, then
 * builds its XAML layout.
 */
using Microsoft.Extensions.Logging;
using Prism.Events;
using QuadeMex.ViewModels;
using ControllerSubModule.Analytics;

namespace QuadeMex.Views
{
    public partial class AirKeysPage : BasePage
    {
        public AirKeysPage(ILogger logger, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService)
            : base(logger, eventAggregator, analyticsService)
        {
            // Runs only after the base constructor returns, so base setup comes before any control
            // is created.
            InitializeComponent();
        }
    }
}
