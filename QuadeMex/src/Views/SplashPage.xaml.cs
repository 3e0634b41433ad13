/*
 * A Xamarin.Forms page whose code-behind only loads its compiled XAML and hands its base page a
 * logger, event aggregator and analytics service.
 */
using ControllerSubModule.Analytics;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : BasePage
    {
        /// <summary>
        /// Only a logger created for the SplashPage category reaches the base constructor; the
        /// factory itself is not kept.
        /// </summary>
        public SplashPage(ILoggerFactory loggerProvider, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService) : base(loggerProvider.CreateLogger<SplashPage>(), eventAggregator, analyticsService)
        {
            InitializeComponent();
        }
    }
}
