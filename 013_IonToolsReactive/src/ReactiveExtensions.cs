/*
 * Rx adapters for the standard notification interfaces, plus progress binding, async subscription
 * and time-based batching operators. The event adapters wrap FromEventPattern, so a handler is
 * attached only on subscription. BindTo builds on OnPropertyChanged to mirror one progress source
 * into a target and stores the result on the target so a later bind can replace it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Ion.Tools.Common;

namespace Ion.Tools.Reactive {
	public static class ReactiveExtensions {
		public static IObservable<TItem> OnPropertyChanged<TItem, TProperty>(this TItem source, Expression<Func<TItem, TProperty>> property)
			where TItem : INotifyPropertyChanged {
			// Only a direct member access such as vm => vm.Model is accepted; a cast or
			// method-call body throws here, before any subscription.
			var member = (property.Body as MemberExpression) ?? throw new ArgumentException("Typeof MemberExpression expected.", nameof(property));
			return Observable
				.FromEventPattern<PropertyChangedEventArgs>(source, nameof(INotifyPropertyChanged.PropertyChanged))
				.Where(b => b.EventArgs.PropertyName == member.Member.Name)
				.Select(b => (TItem)b.Sender);
		}

		/// <summary>
		/// Merge enumerates the items when the result is subscribed, so items added to the
		/// collection afterwards are not observed.
		/// </summary>
		public static IObservable<TItem> OnItemPropertyChanged<TItem, TProperty>(this IEnumerable<TItem> source, Expression<Func<TItem, TProperty>> property)
			where TItem : INotifyPropertyChanged =>
			source
				.Select(item => item.OnPropertyChanged(property))
				.Merge();

		public static IObservable<T> OnCollectionChanged<T>(this T collection) where T : INotifyCollectionChanged =>
			Observable
				.FromEventPattern<NotifyCollectionChangedEventArgs>(collection, nameof(INotifyCollectionChanged.CollectionChanged))
				.Select(b => (T)b.Sender);

		public static IObservable<T> OnErrorsChanged<T>(this T source) where T : INotifyDataErrorInfo =>
			Observable
				.FromEventPattern<DataErrorsChangedEventArgs>(source, nameof(INotifyDataErrorInfo.ErrorsChanged))
				.Select(b => (T)b.Sender);

		public static IDisposable BindTo(this IProgressIndicator source, ProgressIndicator target) {
			// Earlier bindings found on the target are removed and disposed first, so rebinding
			// replaces rather than adds.
			var bindings = target.GetContext<ProgressBinding>().ToList();
			bindings.ForEach(b => target.UnSetContext(b));
			((IEnumerable<IDisposable>)bindings).DisposeAll();

			var subscriptions = new CompositeDisposable();
			// Only later change notifications are copied; the source's current values are not
			// pushed to the target at bind time.
			subscriptions.Add(source.OnPropertyChanged(_ => _.IsBusy        ).Subscribe(b => target.IsBusy         = b.IsBusy        ));
			subscriptions.Add(source.OnPropertyChanged(_ => _.IsIndeterminate).Subscribe(b => target.IsIndeterminate = b.IsIndeterminate));
			subscriptions.Add(source.OnPropertyChanged(_ => _.MinValue      ).Subscribe(b => target.MinValue       = b.MinValue      ));
			subscriptions.Add(source.OnPropertyChanged(_ => _.MaxValue      ).Subscribe(b => target.MaxValue       = b.MaxValue      ));
			subscriptions.Add(source.OnPropertyChanged(_ => _.Value         ).Subscribe(b => target.Value          = b.Value         ));
			subscriptions.Add(source.OnPropertyChanged(_ => _.Message       ).Subscribe(b => target.Message        = b.Message       ));

			var binding = new ProgressBinding(subscriptions);
			target.SetContext(binding);

			return binding;
		}

		public static IDisposable BindTo(this IProgressIndicator source, IProgressIndicator target) =>
			target is ProgressIndicator indicator ? source.BindTo(indicator) : null;

		/// <summary>
		/// FromAsync defers calling onNextAsync until Concat subscribes, so each handler starts
		/// only after the previous task completes, in arrival order.
		/// </summary>
		public static IDisposable SubscribeAsync<T>(this IObservable<T> source, Func<T, Task> onNextAsync) =>
			source
				.Select(number => Observable.FromAsync(() => onNextAsync(number)))
				.Concat()
				.Subscribe();

		/// <summary>
		/// Merge subscribes each deferred call as its item arrives, so handlers can overlap and
		/// finish in any order.
		/// </summary>
		public static IDisposable SubscribeAsyncConcurrent<T>(this IObservable<T> source, Func<T, Task> onNextAsync) =>
			source
				.Select(number => Observable.FromAsync(() => onNextAsync(number)))
				.Merge()
				.Subscribe();

		/// <summary>
		/// The constant key keeps one group open at a time, timed from its first item: with
		/// threshold 1 s and items at 0, 0.4 and 1.2 s, the output is [0, 0.4] at 1 s, then [1.2]
		/// at 2.2 s.
		/// </summary>
		public static IObservable<IList<TSource>> BufferAvailable<TSource>(this IObservable<TSource> source, TimeSpan threshold) =>
			source.Publish(sp => {
				var buffer = sp
					.GroupByUntil(_ => true, _ => Observable.Timer(threshold))
					.SelectMany(group => group.ToList());

				return buffer;
			});

		/// <summary>
		/// Publish shares one source subscription between Window and the Throttle that closes it;
		/// with delay 0.5 s and items at 0, 0.2 and 0.9 s, it emits [0, 0.2] at 0.7 s and [0.9] at
		/// 1.4 s.
		/// </summary>
		public static IObservable<IList<T>> BufferUntilInactive<T>(this IObservable<T> stream, TimeSpan delay) =>
			stream.Publish(published =>
				published
					.Window(() => published.Throttle(delay))
					.SelectMany(window => window.ToList()));

		private class ProgressBinding : IDisposable {
			private readonly CompositeDisposable subscriptions;

			public ProgressBinding(CompositeDisposable subscriptions) {
				this.subscriptions = subscriptions;
			}

			public void Dispose() {
				subscriptions.Dispose();
			}
		}
	}
}
