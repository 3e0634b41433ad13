/*
 * Popup page base class that logs each appearance and disappearance through a logger supplied by
 * the derived page's constructor.
 */
using ControllerSubModule.Logger;
using Microsoft.Extensions.Logging;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace QuadeMex.Views.Popups
{
    public class BasePopupPage: PopupPage
    {

        protected readonly ILogger Log;

        public BasePopupPage(ILogger logger)
        {
            Log = logger;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // GetType() returns the runtime subclass, so log entries name the actual popup rather
            // than this base class.
            Log.LogEvent(nameof(OnAppearing), GetType().Name);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            Log.LogEvent(nameof(OnDisappearing), GetType().Name);
        }

    }
}
