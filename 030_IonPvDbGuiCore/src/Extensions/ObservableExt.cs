/*
 * Adds a ThrottleFirst operator to Rx observables: each element that passes opens a window of the
 * given delay, during which later elements are dropped.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace Ion.PvDbGui.Core.Extensions;

internal static class ObservableExt
{
    internal static IObservable<T> ThrottleFirst<T>(
        this IObservable<T> source,
        TimeSpan delay,
        IScheduler scheduler)
    {
        // Publish shares one source subscription, and the outer TakeUntil completes the result
        // when the source completes.
        return source.Publish(o =>
            // Force subscription after initial element, if it exists, has passed.
            o.Take(1)
                .Concat(
                    o.IgnoreElements()
                        .TakeUntil(Observable.Return(default(T)).Delay(delay, scheduler)))
                .Repeat() // Indefinitely
                .TakeUntil(o.IgnoreElements().Concat(Observable.Return(default(T)))));
    }
}
