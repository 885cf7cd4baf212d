/*
 * Helpers that run a callback once, on a user control's next Loaded or Unloaded event, or expose
 * its visibility changes as an observable. Each one-shot helper keeps its handler in a local so
 * the lambda can unsubscribe itself before running the action. Later Loaded or Unloaded events,
 * such as after the control is re-parented, therefore do not repeat it.
 */
namespace Ion.Tools.WPF
{
    using System;
    using System.Reactive.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Autofac;

    public static class UserControlExtensions
    {
        /// <summary>
        /// The scope is found as a resource keyed by the ILifetimeScope type, searched through the
        /// control's resource lookup chain. If none is found, initAction is skipped and never
        /// retried, because the handler is already removed.
        /// </summary>
        public static void Init(this UserControl view, Action<ILifetimeScope> initAction)
        {
            RoutedEventHandler? handler = null;
            handler = (sender, e) =>
                {
                    view.Loaded -= handler;
                    if (view.TryFindResource(typeof(ILifetimeScope)) is ILifetimeScope scope)
                    {
                        initAction(scope);
                    }
                };
            view
                .Loaded += handler;
        }

        public static void OnLoad(this UserControl view, Action onLoadAction)
        {
            RoutedEventHandler? handler = null;
            handler = (sender, e) =>
                {
                    view.Loaded -= handler;
                    onLoadAction();
                };
            view
                .Loaded += handler;
        }

        /// <summary>
        /// The handler is detached before the action runs, so it stays detached even if the action
        /// throws.
        /// </summary>
        public static void OnUnload(this UserControl view, Action OnUnloadAction)
        {
            RoutedEventHandler? handler = null;
            handler = (sender, e) =>
                {
                    view.Unloaded -= handler;
                    OnUnloadAction();
                };
            view
                .Unloaded += handler;
        }

        /// <summary>
        /// Emits the control on every IsVisibleChanged, whether it became visible or hidden;
        /// subscribers read IsVisible to tell which.
        /// </summary>
        public static IObservable<UserControl> OnVisibilityChanged(this UserControl view)
        {
            return Observable.FromEventPattern<DependencyPropertyChangedEventArgs>(view, "IsVisibleChanged")
               .Where(e => e.Sender is UserControl)
               .Select(e => (UserControl)e.Sender);
        }
    }
}
