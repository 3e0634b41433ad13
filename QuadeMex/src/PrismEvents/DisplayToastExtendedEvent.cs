/*
 * Prism event whose subscribers receive ToastOptions instead of a plain string payload.
 */
using Prism.Events;
using Xamarin.CommunityToolkit.UI.Views.Options;

namespace QuadeMex.PrismEvents
{
    public class DisplayToastExtendedEvent : PubSubEvent<ToastOptions>
    {
    }
}
