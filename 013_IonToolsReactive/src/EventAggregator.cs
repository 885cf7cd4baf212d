/*
 * An event bus whose subject map is static, so every instance shares it and subscribers from any
 * instance receive events published through any other.
 */
using System;
using System.Collections.Concurrent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Ion.Tools.Common;

namespace Ion.Tools.Reactive {
	public sealed partial class EventAggregator : IEventAggregator {
		private static readonly ConcurrentDictionary<Type, object> subjects = new ConcurrentDictionary<Type, object>();

		void IEventAggregator.Publish<TEvent>(TEvent eventInstance) {
			// With no subject, no Get has happened yet for this type, so the event is dropped.
			if (subjects.TryGetValue(typeof(TEvent), out var subject)) {
				((ISubject<TEvent>)subject).OnNext(eventInstance);
			}
		}

		IObservable<TEvent> IEventAggregator.Get<TEvent>() => ((ISubject<TEvent>)subjects
			.GetOrAdd(typeof(TEvent), type => new Subject<TEvent>()))
			.AsObservable();
	}
}
