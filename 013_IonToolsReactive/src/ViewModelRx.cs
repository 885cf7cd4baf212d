/*
 * Adds Rx signals and command management to a view model base. Both constructors do the same
 * setup: read-only views of two subjects, a CommandFactory added to the inherited Disposables, and
 * a subscription to Model changes that lasts until disposed fires. Disposal emits a final
 * ModelChanged before Disposed. CommandFactory keeps every command it creates, and CommandRx lets
 * an observable drive CanExecute.
 */
using System;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Ion.Tools.Common;

namespace Ion.Tools.Reactive {
	public class ViewModelRx<TModel> : ViewModel<TModel>, IViewModelRx where TModel : class {
		private readonly Subject<bool> disposed = new Subject<bool>();
		public  IObservable<bool> Disposed { get; }

		private  readonly Subject<bool> modelChanged = new Subject<bool>();
		public   IObservable<bool> ModelChanged { get; }

		protected CommandFactory Command { get; }

		protected ViewModelRx() {
			Disposed      = disposed.AsObservable();
			ModelChanged  = modelChanged.AsObservable();
			Disposables.Add(Command = new CommandFactory());
			// TakeUntil(disposed) ends this subscription once Dispose emits, so Model changes
			// after disposal are not forwarded.
			this.OnPropertyChanged(vm => vm.Model).TakeUntil(disposed).Subscribe(OnModelChanged);
		}
		protected ViewModelRx(TModel model) : base(model) {
			Disposed      = disposed.AsObservable();
			ModelChanged  = modelChanged.AsObservable();
			Disposables.Add(Command = new CommandFactory());
			this.OnPropertyChanged(vm => vm.Model).TakeUntil(disposed).Subscribe(OnModelChanged);
		}

		/// <summary>
		/// Subscribers of ModelChanged are signalled before the OnModelChanged override runs.
		/// </summary>
		private void OnModelChanged(ViewModelRx<TModel> vm) {
			modelChanged.OnNext(true);
			OnModelChanged();
		}
		protected virtual void OnModelChanged() {}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// ModelChanged fires once more on disposal, before disposed ends the Model
				// subscription; both happen only when disposing is true.
				modelChanged.OnNext(true);
				disposed.OnNext(true);
			}
			base.Dispose(disposing);
		}

		public class Selectable : ViewModelRx<TModel>, ISelectableViewModel<TModel> {
			private bool isSelected;
			public bool IsSelected {
				get => isSelected;
				set => Set(ref isSelected, value, () => value != isSelected);
				}

			public Selectable(TModel model) : base(model) {}
		}

		protected class CommandFactory : IDisposable {
			/// <summary>
			/// Every command created below is added here, so disposing the factory disposes them
			/// all.
			/// </summary>
			private readonly CompositeDisposable disposables = new CompositeDisposable();

			public Command Create() {
				// Fully qualified because the enclosing class's Command property would otherwise
				// be found instead of the type.
				var command = Ion.Tools.Common.Command.Create();
				disposables.Add(command);
				return command;
			}
			public Command Create(Func<object, bool> canExecute) {
				var command = Ion.Tools.Common.Command.Create(canExecute: canExecute);
				disposables.Add(command);
				return command;
			}
			public Command Create(IObservable<bool> canExecute, bool initalValue = true) {
				var command = new CommandRx(canExecute, initalValue);
				disposables.Add(command);
				return command;
			}
			public Command Create(Action<object> execute) {
				var command = Ion.Tools.Common.Command.Create(execute);
				disposables.Add(command);
				return command;
			}
			public Command Create(Action<object> execute, Func<object, bool> canExecute) {
				var command = Ion.Tools.Common.Command.Create(execute, canExecute);
				disposables.Add(command);
				return command;
			}
			public Command CreateAsync(Func<object, Task> execute) {
				var command = Ion.Tools.Common.Command.CreateAsync(execute);
				disposables.Add(command);
				return command;
			}
			public Command CreateAsync(Func<object, Task> execute, Func<object, bool> canExecute) {
				var command = Ion.Tools.Common.Command.CreateAsync(execute, canExecute);
				disposables.Add(command);
				return command;
			}

			public void Dispose() {
				disposables.Dispose();
			}

			protected class CommandRx : Command {
				private readonly Subject<bool>              disposed = new Subject<bool>();
				private readonly CompositeDisposable        disposables = new CompositeDisposable();
				private          bool?                      canExecute;

				/// <summary>
				/// canExecute starts at the default and takes each new value from the observable
				/// until the command is disposed.
				/// </summary>
				public CommandRx(IObservable<bool> canExecuteObservable, bool canExecuteDefault = true) {
					canExecute = canExecuteDefault;
					disposables.Add(
						canExecuteObservable
							.TakeUntil(disposed)
							.DistinctUntilChanged()
							.Subscribe(value => {
								// Skips a value equal to the current one, so with default true a
								// first emission of true raises no CanExecuteChanged.
								if (canExecute != value) {
									canExecute = value;
									RaiseCanExecuteChanged();
								}
							})
					);
				}

				public override bool CanExecute(object parameter) {
					return canExecute ?? base.CanExecute(parameter);
				}

				protected override void Dispose(bool disposing) {
					if (disposing) {
						disposables.Dispose();
						disposed.OnNext(true);
					}

					base.Dispose(disposing);
				}
			}
		}
	}
}
