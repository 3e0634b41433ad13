/*
 * A Xamarin.Forms page whose constructor passes its logging, event and analytics services to
 * BasePage, then builds its XAML-defined content.
 */
using Microsoft.Extensions.Logging;
using ControllerSubModule.Analytics;
using Prism.Events;
using Xamarin.Forms;

namespace QuadeMex.Views
{
    public partial class DeviceInfoPage : BasePage
    {
        public DeviceInfoPage(ILogger logger, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService) : base(logger, eventAggregator, analyticsService)
        {
            // Runs after the BasePage constructor has finished.
            InitializeComponent();
        }
    }
}
