/*
 * An event bus whose subjects belong to one instance: Get lazily creates one subject per event
 * type and hands out a read-only view, Publish pushes to that subject, and Dispose tears all
 * subjects down.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Ion.Tools.Common;

namespace Ion.Tools.Reactive {
	public sealed partial class EventAggregator {
		public sealed class Scoped : IEventAggregator, IDisposable {
			private readonly ConcurrentDictionary<Type, object> subjects = new ConcurrentDictionary<Type, object>();

			void IEventAggregator.Publish<TEvent>(TEvent eventInstance) {
				if (subjects.TryGetValue(typeof(TEvent), out var subject)) {
					((ISubject<TEvent>)subject).OnNext(eventInstance);
				}
			}

			IObservable<TEvent> IEventAggregator.Get<TEvent>() => ((ISubject<TEvent>)subjects
				.GetOrAdd(typeof(TEvent), type => new Subject<TEvent>()))
				.AsObservable();

			/// <summary>
			/// Clearing after disposing means a later Get builds a fresh subject rather than
			/// returning a disposed one.
			/// </summary>
			void IDisposable.Dispose() {
				subjects.Values.OfType<IDisposable>().DisposeAll();
				subjects.Clear();
			}
		}
	}
}
