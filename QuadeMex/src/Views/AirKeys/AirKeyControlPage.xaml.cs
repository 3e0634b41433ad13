/*
 * Compiled XAML page that hands its logger, event aggregator and analytics service to BasePage,
 * then builds its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Prism.Events;
using Microsoft.Extensions.Logging;
using ControllerSubModule.Analytics;

namespace QuadeMex.Views.AirKeys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirKeyControlPage : BasePage
    {
        public AirKeyControlPage(
            ILogger logger,
            IEventAggregator eventAggregator,
            IFenrevelAnalyticsService analyticsService) : base(logger, eventAggregator, analyticsService)
        {
            // Runs after the base constructor, so base setup finishes before the XAML controls
            // exist.
            InitializeComponent();
        }
    }
}
