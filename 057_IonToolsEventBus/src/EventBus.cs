using Ion.Tools.Common;
using Ion.Tools.EventBus.Config.Interfaces;
using Ion.Tools.EventBus.Events;
using Ion.Tools.Reactive;

using System;

namespace Ion.Tools.EventBus
{
    /// <summary>
    /// In-memory event bus. Each bus owns a scoped EventAggregator, so subscribers of one bus
    /// never see the events of another.
    /// </summary>
    public class EventBus
    {
        private readonly IEventAggregator _aggregator = new EventAggregator.Scoped();

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="configuration"></param>
        public EventBus(IEventBusConfiguration? configuration)
        {
        }

        /// <summary>
        /// Subscribe()
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public SubscriptionToken Subscribe<TEvent>(Action<TEvent> action) where TEvent : EventBase
        {
            return new SubscriptionToken(_aggregator.Get<TEvent>().Subscribe(action));
        }

        /// <summary>
        /// Unsubscribe()
        /// </summary>
        /// <param name="token"></param>
        public void Unsubscribe(SubscriptionToken token)
        {
            token?.Subscription.Dispose();
        }

        /// <summary>
        /// Publish()
        /// </summary>
        /// <param name="eventItem"></param>
        public void Publish<TEvent>(TEvent eventItem) where TEvent : EventBase
        {
            _aggregator.Publish(eventItem);
        }
    }
}
