namespace RenleMex.Events
{
    using Ion.Tools.Common;
    using Ion.Tools.Reactive;
    using System;


    /// <summary>
    /// Process-wide event hub of the cache and sync agent; hands on to the shared EventAggregator,
    /// so an event is delivered only to those subscribed when it is published.
    /// </summary>
    public static class Event
    {
        private static readonly IEventAggregator aggregator = new EventAggregator();

        public static void Publish<TEvent>(TEvent eventInstance) => aggregator.Publish(eventInstance);

        public static IObservable<TEvent> Get<TEvent>() => aggregator.Get<TEvent>();
    }


    public abstract class EventBase<TPayload>
    {
        protected EventBase(TPayload payload)
        {
            Payload = payload;
        }

        public TPayload Payload { get; }
    }
}
