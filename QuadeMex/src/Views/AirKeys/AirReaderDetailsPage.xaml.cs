/*
 * A XAML-compiled page that hands its services to BasePage and builds its view from markup, adding
 * no logic of its own.
 */
using QuadeMex.Converters;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Resources;
using QuadeMex.ViewModels.AirKeys;
using ControllerSubModule.Analytics;
using Microsoft.Extensions.Logging;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuadeMex.Views.AirKeys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirReaderDetailsPage : BasePage
    {
        /// <summary>
        /// Dependencies are forwarded unchanged to BasePage.
        /// </summary>
        public AirReaderDetailsPage(ILogger logger, IEventAggregator eventAggregator,
            IFenrevelAnalyticsService analyticsService)
            : base(logger, eventAggregator, analyticsService)
        {
            // Builds the compiled XAML tree; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
