/*
 * Code-behind for a XAML-compiled Xamarin.Forms page that hands a logger, event aggregator and
 * analytics service to BasePage.
 */
using Microsoft.Extensions.Logging;
using Prism.Events;
using QuadeMex.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuadeMex.ViewModels;
using ControllerSubModule.Analytics;

namespace QuadeMex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViKeysPage : BasePage
    {
        /// <summary>
        /// The logger is created for this page's type, so its entries carry this page's category.
        /// </summary>
        public ViKeysPage(
            ILoggerFactory loggerFactory,
            IEventAggregator eventAggregator,
            IFenrevelAnalyticsService analyticsService) : base (loggerFactory.CreateLogger<ViKeysPage>(),
                eventAggregator,
                analyticsService)
        {
            // Builds the XAML-declared controls after the base constructor has run.
            InitializeComponent();
        }
    }
}
