using System;

namespace Ion.Tools.Common;

/// <summary>
/// Publishes events to the subscribers of their type.
/// </summary>
public interface IEventAggregator
{
    void Publish<TEvent>(TEvent eventInstance);

    IObservable<TEvent> Get<TEvent>();
}
