/*
 * Page whose constructor hands the logger, event aggregator and analytics service to BasePage,
 * then builds its XAML-declared layout.
 */
using ControllerSubModule.Analytics;
using Microsoft.Extensions.Logging;
using Prism.Events;

namespace QuadeMex.Views.AirKeys
{
    public partial class AddAirKeyDetailsPage : BasePage
    {
        public AddAirKeyDetailsPage(ILogger logger,
            IEventAggregator eventAggregator,
            IFenrevelAnalyticsService analyticsService)
            : base(logger, eventAggregator,analyticsService)
        {
            // Builds the controls declared in this page's XAML; it runs only after the BasePage
            // constructor has finished.
            InitializeComponent();
        }
    }
}
