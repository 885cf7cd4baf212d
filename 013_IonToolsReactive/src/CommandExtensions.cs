/*
 * Exposes a command's ExecuteRequested event as an observable of its event args, adding the
 * handler on subscribe and removing it on dispose.
 */
using System;
using System.Reactive.Linq;
using Ion.Tools.Common;

namespace Ion.Tools.Reactive {
	public static class CommandExtensions {
		public static IObservable<CommandEventArgs> OnExecute(this ICommandRx command) =>
			Observable
				.FromEventPattern<EventHandler<CommandEventArgs>, CommandEventArgs>(
					h => command.ExecuteRequested += h,
					h => command.ExecuteRequested -= h)
				.Select(b => b.EventArgs);
	}
}
