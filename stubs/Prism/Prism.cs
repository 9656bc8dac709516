// Stands in for Prism's event aggregator and regions: the members the editor module calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prism.Events
{
    public enum ThreadOption
    {
        PublisherThread,
        UIThread,
        BackgroundThread,
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>Holds one event instance of each type.</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out EventBase found))
                    events[typeof(TEventType)] = found = new TEventType();
                return (TEventType)found;
            }
        }
    }

    public abstract class EventBase
    {
    }

    public class SubscriptionToken
    {
    }

    /// <summary>
    /// Calls each subscriber on publish. Without a dispatcher here, UI-thread subscribers run on the
    /// publisher's thread; background subscribers run on the thread pool. Subscribers are held strongly.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<(SubscriptionToken Token, Action<TPayload> Action, ThreadOption Option)> subscriptions = new List<(SubscriptionToken, Action<TPayload>, ThreadOption)>();

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            var token = new SubscriptionToken();
            lock (subscriptions)
                subscriptions.Add((token, action, threadOption));
            return token;
        }

        public void Publish(TPayload payload)
        {
            List<(SubscriptionToken Token, Action<TPayload> Action, ThreadOption Option)> current;
            lock (subscriptions)
                current = subscriptions.ToList();
            foreach (var subscription in current)
            {
                if (subscription.Option == ThreadOption.BackgroundThread)
                    Task.Run(() => subscription.Action(payload));
                else
                    subscription.Action(payload);
            }
        }
    }
}

namespace Prism.Regions
{
    /// <summary>A named place that holds views.</summary>
    public interface IRegion
    {
        string Name { get; }
        IEnumerable<object> Views { get; }
        void Add(object view);
        void Remove(object view);
    }

    public class Region : IRegion
    {
        private readonly List<object> views = new List<object>();

        public Region(string name) => Name = name;

        public string Name { get; }
        public IEnumerable<object> Views => views.ToArray();

        public void Add(object view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            // A view that is already in the region is skipped here without error, whereas Prism's
            // Region throws an InvalidOperationException.
            if (!views.Contains(view))
                views.Add(view);
        }

        /// <summary>
        /// Removing a view that the region does not hold does nothing here, whereas Prism's Region
        /// throws an ArgumentException.
        /// </summary>
        public void Remove(object view) => views.Remove(view);
    }
}
