/*
 * Prism event whose subscribers receive a single string payload when it is published.
 */
using Prism.Events;

namespace QuadeMex.PrismEvents
{
    public class DisplayToastEvent : PubSubEvent<string>
    {
    }
}
