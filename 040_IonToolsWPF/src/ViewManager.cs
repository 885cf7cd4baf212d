/*
 * Tracks the open view containers in an observable collection, with one current view. Open either
 * reuses a matching container or builds a new one. A new container gets a child lifetime scope
 * that registers the container and its own event aggregator, event hub, undo handler and view
 * context; the view is then resolved keyed by its info. Show moves the selection, Close removes a
 * container that is not persisted and picks a neighbour as current, and disposing the manager
 * disposes every container.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Ion.Tools.Common;
using Ion.Tools.Reactive;


namespace Ion.Tools.WPF {
  public class ViewManager : ViewModel<ObservableCollection<ViewContainer>> {
    /// <summary>
    /// Raised only for newly built views, after they are added and initialized; reusing a container
    /// does not raise it.
    /// </summary>
    public event EventHandler<IAppView>? ViewOpened;
    private readonly ILifetimeScope scope;
    private IAppView? currentView;
    public IAppView? CurrentView {
      get => currentView;
      private set => Set(ref currentView, value);
    }
    private readonly List<AppViewInfo> applicationViews = new();
    public ViewManager(IEnumerable<AppViewInfo> applicationViews, ILifetimeScope scope)
      : base(new ObservableCollection<ViewContainer>()) {
      this.applicationViews.AddRange(applicationViews);
      this.scope = scope;
    }
    public void Show(ViewContainer container) {
      ObservableCollection<ViewContainer> items = Model;
      // A container that is not in the collection is ignored and nothing changes.
      if (items.Any(c => c.Equals(container))) {
        items.ForEach(c => c.Deselect());
        CurrentView = container.View;
        container.IsSelected = true;
      }
    }
    public async Task Open(IViewInfo viewInfo, bool isSelected = true, params object[] inputParameters) {
      if (viewInfo is null) throw new ArgumentNullException(nameof(viewInfo), $"{nameof(ViewManager)}.Open: Argument is null.");
      ObservableCollection<ViewContainer> items = Model;
      // With no input parameters, the first container with an equal info is reused. With
      // parameters, only a container whose view reports it was initialized with them matches.
      ViewContainer? container = inputParameters.Length == 0
        ? items.FirstOrDefault(c => viewInfo.Equals(c.Info))
        : items.Where(c => viewInfo.Equals(c.Info))
              .FirstOrDefault(c => (c.View as IAppViewInitializer)?.IsInitializedWith(inputParameters) ?? false);
      if (container is not null) {
        Show(container);
        return;
      }
      container = new ViewContainer();
      // Each container gets its own scope, tagged with a new Guid. Registering the container makes
      // it resolvable inside its view's scope.
      container.Scope = scope.BeginLifetimeScope(Guid.NewGuid(), builder => {
        builder.RegisterInstance(container).As<ViewContainer>();
        ConfigureLifetimeScopeForContainer(container, builder);
      });
      // The view is resolved keyed by the info object itself, so it needs a keyed registration
      // whose key equals this info by name.
      container.View = container.Scope.ResolveKeyed<IAppView>(viewInfo);
      if (container.View is System.Windows.FrameworkElement viewElement) {
        // The scope is stored in the view's resources under the ILifetimeScope type; Add throws if
        // that key is already present.
        viewElement.Resources.Add(typeof(ILifetimeScope), container.Scope);
      }
      // The container is added and, if asked, selected before Initialize is awaited, so the view
      // appears while it initializes.
      items.Add(container);
      if (isSelected) {
        Show(container);
      }
      if (container.View is IAppViewInitializer viewInitializer) {
        await viewInitializer.Initialize(inputParameters);
      }
      ViewOpened?.Invoke(this, container.View);
    }
    public async Task OpenStartupViews() {
      // Startup views open in list order without selection; afterwards the first container in the
      // collection, whichever it is, is shown.
      var viewInfos = new List<AppViewInfo>(applicationViews.Where(c => c.ShowOnStartup));
      foreach (var viewInfo in viewInfos) {
        await Open(viewInfo, false);
      }
      Show(Model?.FirstOrDefault());
    }
    public bool CanCloseView(IAppView view)
      => Model?.FirstOrDefault(c => view.Equals(c.View)) is ViewContainer container && !container.IsPersisted;
    public void Close(IAppView view) {
      if (view is null) throw new ArgumentNullException(nameof(view), $"{nameof(ViewManager)}.Close: Argument is null.");
      // The info's close check runs first; a refusal leaves everything as it was.
      if (!view.CanClose()) return;
      ObservableCollection<ViewContainer> items = Model;
      ViewContainer? container = items.FirstOrDefault(c => view.Equals(c.View));
      if (container is not null && !container.IsPersisted) {
        // The index is taken before removal, so it then points at the neighbour that moved up.
        int index = items.IndexOf(container);
        _ = items.Remove(container);
        container.IsSelected = false;
        // Closing a view that is not current leaves the current view unchanged.
        if (!container.View!.Equals(CurrentView)) {
          container.Dispose();
          container.View = null;
        } else if (items.Count > 0) {
          container.Dispose();
          container.View = null;
          // Example: closing the current view at index 2 of 4 selects the view that moved into
          // index 2; closing the one at index 3 of 4 selects index 2.
          container = items.Count > index ? items[index] : items[index - 1];
          CurrentView = container.View;
          container.IsSelected = true;
        } else {
          container.Dispose();
          container.View = null;
          // With no containers left, there is no current view.
          CurrentView = null;
        }
      }
    }
    protected virtual void ConfigureLifetimeScopeForContainer(ViewContainer viewContainer, ContainerBuilder builder) {
      // The aggregator is keyed by the container's runtime type, which is ViewContainer for
      // containers built in Open, matching the key EventHub asks for. SingleInstance in a child
      // scope gives one aggregator per view.
      builder.RegisterType<Reactive.EventAggregator.Scoped>()
             .Keyed<IEventAggregator>(viewContainer.GetType())
             .SingleInstance();
      // The hub is built explicitly from the scope's unkeyed aggregator and the view's keyed one.
      builder.Register(c => new ViewContainer.EventHub(c.Resolve<IEventAggregator>(),
                                                       c.ResolveKeyed<IEventAggregator>(typeof(ViewContainer))))
             .SingleInstance();
      builder.RegisterType<UndoHandler>()
             .AsSelf()
             .As<IUndoHandler>()
             .SingleInstance();
      builder.RegisterType<ViewContext>()
             .AsSelf()
             .SingleInstance();
    }
    /// <summary>
    /// Disposing the manager disposes every container, and with each one its scope.
    /// </summary>
    protected override void Dispose(bool isDisposing) {
      if (isDisposing) {
        ObservableCollection<ViewContainer>? collection = Model;
        collection?.DisposeAll();
      }
      base.Dispose(isDisposing);
    }
  }
}
