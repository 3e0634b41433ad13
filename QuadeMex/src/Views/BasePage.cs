/*
 * Base for content pages that, while on screen, show toast messages published through the Prism
 * event aggregator and report their appearing and disappearing to the logger and analytics
 * service. OnAppearing subscribes the two toast handlers and OnDisappearing removes them, so only
 * visible pages react to toast events, and Destroy removes them again when the page is torn down.
 */
namespace QuadeMex.Views {
    using ControllerSubModule.Analytics;
    using ControllerSubModule.Logger;
    using Microsoft.Extensions.Logging;
    using Prism.Events;
    using Prism.Navigation;
    using QuadeMex.PrismEvents;
    using Xamarin.CommunityToolkit.Extensions;
    using Xamarin.CommunityToolkit.UI.Views.Options;
    using Xamarin.Forms;

    public abstract class BasePage : ContentPage, IDestructible {
        protected readonly ILogger Log;
        protected readonly IEventAggregator EventAggregator;
        protected readonly IFenrevelAnalyticsService AnalyticsService;

        protected BasePage(ILogger logger, IEventAggregator eventAggregator, IFenrevelAnalyticsService analyticsService) {
            this.Log = logger;
            this.EventAggregator = eventAggregator;
            this.AnalyticsService = analyticsService;
        }

        protected override void OnAppearing() {
            base.OnAppearing();

            // Handlers run on the UI thread because showing a toast touches the page, whatever
            // thread published the event.
            this.EventAggregator.GetEvent<DisplayToastEvent>()
              .Subscribe(this.DisplayToast, ThreadOption.UIThread);

            this.EventAggregator.GetEvent<DisplayToastExtendedEvent>()
              .Subscribe(this.DisplayToastExtended, ThreadOption.UIThread);

            this.Log.LogEvent(nameof(OnAppearing), this.GetType().Name);
            // GetType() gives the runtime subclass name, so each derived page is tracked under its
            // own name.
            this.AnalyticsService.Track("ViewAppeared", "Name", this.GetType().Name);
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();

            this.EventAggregator.GetEvent<DisplayToastEvent>()
              .Unsubscribe(this.DisplayToast);

            this.EventAggregator.GetEvent<DisplayToastExtendedEvent>()
              .Unsubscribe(this.DisplayToastExtended);

            this.Log.LogEvent(nameof(OnDisappearing), this.GetType().Name);
            this.AnalyticsService.Track("ViewDisappeared", "Name", this.GetType().Name);
        }

        protected virtual void DisplayToast(string message) {
            // Plain-text toasts stay up for 3000 ms (three seconds); override this method to
            // change that.
            this.DisplayToastAsync(message, 3000);
        }

        protected virtual void DisplayToastExtended(ToastOptions options) {
            this.DisplayToastAsync(options);
        }

        /// <summary>
        /// Unsubscribes again so the handlers are gone even if the page is destroyed without a
        /// preceding OnDisappearing.
        /// </summary>
        public virtual void Destroy() {
            this.EventAggregator.GetEvent<DisplayToastEvent>()
              .Unsubscribe(this.DisplayToast);

            this.EventAggregator.GetEvent<DisplayToastExtendedEvent>()
              .Unsubscribe(this.DisplayToastExtended);
        }
    }
}
