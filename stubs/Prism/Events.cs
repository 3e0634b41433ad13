// Replacement for Prism's event aggregator, written for this build: typed pub/sub events with thread options and weak subscribers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism.Events
{
    public enum ThreadOption { PublisherThread, UIThread, BackgroundThread }

    public class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        readonly Guid _id = Guid.NewGuid();
        public bool Equals(SubscriptionToken other) => other != null && other._id == _id;
        public override bool Equals(object obj) => Equals(obj as SubscriptionToken);
        public override int GetHashCode() => _id.GetHashCode();
    }

    public interface IEventAggregator { TEvent GetEvent<TEvent>() where TEvent : EventBase, new(); }

    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEvent GetEvent<TEvent>() where TEvent : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEvent), out var e)) _events[typeof(TEvent)] = e = new TEvent();
                return (TEvent)e;
            }
        }
    }

    public abstract class EventBase
    {
        protected class Subscription
        {
            public SubscriptionToken Token = new SubscriptionToken();
            public ThreadOption Option;
            public Delegate Strong;
            public WeakReference Target;
            public MethodInfo Method;
            public Delegate Filter;

            public bool Matches(Delegate d) => Strong != null ? Strong.Equals(d) : Method == d.Method && Target.Target == d.Target;

            public bool TryGetInvoker(out Func<object[], object> invoke)
            {
                invoke = null;
                if (Strong != null) { var s = Strong; invoke = a => s.DynamicInvoke(a); return true; }
                var target = Target.Target;
                if (target == null) return false;
                invoke = a => Method.Invoke(target, a);
                return true;
            }
        }

        readonly List<Subscription> _subscriptions = new List<Subscription>();

        protected SubscriptionToken InternalSubscribe(Delegate action, ThreadOption option, bool keepAlive, Delegate filter)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var s = new Subscription { Option = option, Filter = filter };
            if (keepAlive || action.Target == null) s.Strong = action;
            else { s.Target = new WeakReference(action.Target); s.Method = action.Method; }
            lock (_subscriptions) _subscriptions.Add(s);
            return s.Token;
        }

        protected void InternalUnsubscribe(Delegate action)
        {
            // Every subscription that matches the delegate is removed here, while Prism's
            // PubSubEvent removes only the first match; two subscriptions of the same handler both
            // go here but only one goes in Prism.
            lock (_subscriptions) _subscriptions.RemoveAll(s => s.Matches(action));
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions) _subscriptions.RemoveAll(s => s.Token.Equals(token));
        }

        public bool Contains(SubscriptionToken token)
        {
            lock (_subscriptions) return _subscriptions.Any(s => s.Token.Equals(token));
        }

        protected void InternalPublish(params object[] args)
        {
            List<Subscription> current;
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.Strong == null && !s.Target.IsAlive);
                current = _subscriptions.ToList();
            }
            foreach (var s in current)
            {
                if (!s.TryGetInvoker(out var invoke)) continue;
                if (s.Filter != null && !(bool)s.Filter.DynamicInvoke(args)) continue;
                switch (s.Option)
                {
                    // UI-thread subscribers are queued with Device.BeginInvokeOnMainThread, not
                    // posted to a captured SynchronizationContext as in Prism; for both UI and
                    // background delivery, a subscriber's exception arrives wrapped in
                    // TargetInvocationException, because the inner-exception unwrap below applies
                    // only to publisher-thread delivery.
                    case ThreadOption.UIThread: Device.BeginInvokeOnMainThread(() => invoke(args)); break;
                    case ThreadOption.BackgroundThread: Task.Run(() => invoke(args)); break;
                    default:
                        try { invoke(args); }
                        catch (TargetInvocationException e) when (e.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                        break;
                }
            }
        }
    }

    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action) => Subscribe(action, ThreadOption.PublisherThread, false);
        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption) => Subscribe(action, threadOption, false);
        public SubscriptionToken Subscribe(Action action, bool keepSubscriberReferenceAlive) => Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Func<bool> filter = null) =>
            InternalSubscribe(action, threadOption, keepSubscriberReferenceAlive, filter);
        public void Unsubscribe(Action action) => InternalUnsubscribe(action);
        public void Publish() => InternalPublish();
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action) => Subscribe(action, ThreadOption.PublisherThread, false);
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption) => Subscribe(action, threadOption, false);
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive) => Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive) =>
            Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter) =>
            InternalSubscribe(action, threadOption, keepSubscriberReferenceAlive, filter);
        public void Unsubscribe(Action<TPayload> action) => InternalUnsubscribe(action);
        public void Publish(TPayload payload) => InternalPublish(payload);
    }
}
