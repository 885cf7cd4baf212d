/*
 * Holds one open view together with its own Autofac lifetime scope and a fallback progress
 * indicator, and disposes the scope with the container. EventHub pairs the application event
 * aggregator with the aggregator keyed to ViewContainer, which is the one scoped to this view.
 * When EventHub is disposed, it disposes only that view aggregator.
 */
using System;
using Autofac;
using Autofac.Features.AttributeFilters;
using Ion.Tools.Common;
using Ion.Tools.Reactive;


namespace Ion.Tools.WPF {
  public class ViewContainer : BindableObject.Selectable, IDisposable {
    public class EventHub : IDisposable {
      public IEventAggregator Application { get; }
      public IEventAggregator View { get; }
      public EventHub(IEventAggregator application, [KeyFilter(typeof(ViewContainer))] IEventAggregator view) {
        Application = application;
        View = view;
      }
      public void Dispose() => (View as IDisposable)?.Dispose();
    }
    private ILifetimeScope? scope;
    public ILifetimeScope? Scope {
      get => scope;
      set {
        // The scope can be set once and never to null; a second assignment throws even if it
        // passes the same scope.
        if (scope is not null) throw new InvalidOperationException("Scope already set.");
        scope = value ?? throw new ArgumentException("Scope value cannot be null.");
      }
    }
    public IAppView? View { get; set; }
    public IViewInfo? Info => View?.Info;
    private IProgressIndicator? progress;
    public IProgressIndicator Progress {
      get {
        // A view that holds its own progress indicator supplies it; otherwise one indicator is
        // made on first use and reused.
        IProgressIndicator? progress = (View as IValueContainer<IProgressIndicator>)?.Value;
        return progress is null ? (this.progress ??= new Common.ProgressIndicator()) : progress;
      }
    }
    public bool IsPersisted => (Info as AppViewInfo)?.IsPersisted ?? false;
    protected override void Dispose(bool disposing) {
      if (disposing) {
        // Disposing the scope also disposes the disposable services it built for this view.
        scope?.Dispose();
        scope = null;
        View = null;
      }
    }
  }
}
