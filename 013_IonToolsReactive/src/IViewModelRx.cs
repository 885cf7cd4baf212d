/*
 * Observables a view model offers for its disposal and model replacement.
 */
using System;

namespace Ion.Tools.Reactive {
	public interface IViewModelRx {
		IObservable<bool> Disposed      { get; }
		IObservable<bool> ModelChanged  { get; }
	}
}
