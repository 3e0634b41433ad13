/*
 * Prism event with no payload. Subscribers only learn that it was published.
 */
using Prism.Events;

namespace QuadeMex.PrismEvents
{
    public class KeysUpdatedEvent : PubSubEvent
    {
    }
}
