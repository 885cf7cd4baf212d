/*
 * Keeps a list of alerts that close themselves after a delay. Show switches to the control's
 * dispatcher, closes every open alert first when Simple is true, adds the new alert and raises the
 * static AlertShown event. The view model watches its collection for adds. For each new alert it
 * sets IsShowing and starts a one-shot timer of CloseDelay milliseconds. When the timer fires it
 * hides the alert, waits 250 ms, removes it and drops its timer. Closing an alert through
 * CloseAlertCommand stops its timer first, and Dispose stops every timer and empties the
 * collection.
 */
namespace Ion.Tools.WPF.Views;

using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reactive.Linq;
using System.Timers;
using System.Windows.Threading;

public partial class AlertBox : UserControl, IDisposable
{
    /// <summary>
    /// Created in the constructor with this control's Dispatcher and used as RootElement's
    /// DataContext, so the XAML binds to it rather than to the control.
    /// </summary>
    private readonly ViewModel viewModel;

    private const int DefaultCloseDelay = 3000;

    public AlertBox()
    {
        this.InitializeComponent();
        // The view model needs the dispatcher because timer Elapsed handlers run off the UI thread
        // and must marshal back before touching the bound collection.
        this.RootElement.DataContext = this.viewModel = new(this.Dispatcher);
    }
    
    /// <summary>
    /// The change callback copies each new value into the view model. A value set before the
    /// constructor assigns viewModel, for example during InitializeComponent, is not forwarded.
    /// </summary>
    public static readonly DependencyProperty CloseDelayProperty = DependencyProperty.Register(nameof(CloseDelay), typeof(int), typeof(AlertBox), new PropertyMetadata(DefaultCloseDelay, OnCloseDelayPropertyChanged));
    public int CloseDelay
    {
        get => (int)GetValue(CloseDelayProperty);
        set => SetValue(CloseDelayProperty, value);
    }

    private static void OnCloseDelayPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if ((d as AlertBox)?.viewModel is { } viewModel)
        {
            viewModel.CloseDelay = (int)e.NewValue;
        }
    }
    
    public static readonly DependencyProperty SimpleProperty = DependencyProperty.Register(nameof(Simple), typeof(bool), typeof(AlertBox), new PropertyMetadata(default(bool)));
    /// <summary>
    /// If true, new alerts will close existing alerts on show
    /// </summary>
    public bool Simple
    {
        get => (bool)GetValue(SimpleProperty);
        set => SetValue(SimpleProperty, value);
    }
    
    public static readonly DependencyProperty UserCanCloseProperty = DependencyProperty.Register(nameof(UserCanClose), typeof(bool), typeof(AlertBox), new PropertyMetadata(true));
    public bool UserCanClose
    {
        get => (bool)GetValue(UserCanCloseProperty);
        set => SetValue(UserCanCloseProperty, value);
    }
    
    /// <summary>
    /// Static, so one subscription hears alerts from every AlertBox instance. The sender argument
    /// identifies which box showed the alert.
    /// </summary>
    public static event EventHandler<Alert>? AlertShown;
    
    /// <summary>
    /// BeginInvoke only queues the work, so Show can be called from any thread and returns before
    /// the alert is in the collection.
    /// </summary>
    public void Show(Alert alert) => this.Dispatcher?.BeginInvoke(() =>
    {
        if (this.Simple)
        {
            // The loop works on a ToList snapshot because CloseAlert removes items from the same
            // collection.
            foreach (Alert _alert in this.viewModel.Model.ToList())
            {
                this.viewModel.CloseAlertCommand.Execute(_alert);
            }
        }
        
        // This Add raises CollectionChanged, which the view model's subscription turns into a
        // close timer for the alert.
        this.viewModel.Model.Add(alert);
        AlertBox.AlertShown?.Invoke(this, alert);
    });

    public void ClearAll()
    {
        foreach (Alert _alert in this.viewModel.Model.ToList())
        {
            this.viewModel.CloseAlertCommand.Execute(_alert);
        }
    }

    public void Dispose() => this.viewModel.Dispose();

    public sealed class ViewModel : Common.ViewModel<ObservableCollection<Alert>>
    {
        private readonly System.Windows.Threading.Dispatcher dispatcher;

        public int CloseDelay
        {
            get => this.Get(defaultValue: DefaultCloseDelay);
            // Non-positive values fall back to the default. Setting 0 or -5 gives 3000 ms timers.
            set => this.Set(value <= 0 ? DefaultCloseDelay : value);
        }

        public Common.Command CloseAlertCommand { get; }
        
        /// <summary>
        /// Holds each visible alert's timer so a manual close can stop it before it fires.
        /// </summary>
        private readonly ConcurrentDictionary<Alert, Timer> timersByAlert = new();

        public ViewModel(System.Windows.Threading.Dispatcher dispatcher) : base(new())
        {
            this.dispatcher = dispatcher;
            this.IsReadonly = true;
            this.CloseAlertCommand = Common.Command.Create(new Action<object?>(this.CloseAlert));
            
            // Only Add notifications are passed on. ObserveOnDispatcher delivers them on the
            // dispatcher current when the subscription is made, and NewItems is copied into an
            // array first.
            this.Disposables.Add(
                Observable.FromEventPattern<NotifyCollectionChangedEventArgs>(this.Model, nameof(this.Model.CollectionChanged))
                    .Where(c => c.EventArgs.Action == NotifyCollectionChangedAction.Add)
                    .ObserveOnDispatcher()
                    .Subscribe(c => this.OnAlertsAdded([..c.EventArgs.NewItems!.OfType<Alert>()])));
        }

        private void CloseAlert(object? parameter)
        {
            switch (parameter)
            {
                case Alert alert:
                    // The alert may not have a timer entry yet if its add handler has not run.
                    if (this.timersByAlert.TryRemove(alert, out Timer? timer))
                    {
                        timer.Stop();
                    }
                    // This path removes the alert at once, without the IsShowing fade and 250 ms
                    // wait the timer path uses.
                    this.Model.Remove(alert);
                    break;
            }
        }

        private void OnAlertsAdded(IEnumerable<Alert> alerts)
        {
            foreach (Alert alert in alerts) // add timers for new alerts
            {
                alert.IsShowing = true;
                // AutoReset false makes the timer fire only once per alert.
                Timer closeTimer = new(this.CloseDelay) { AutoReset = false };
                // Elapsed runs on a thread-pool thread, so the close is queued at ApplicationIdle
                // priority. If the alert was already removed, the later Remove and TryRemove find
                // nothing and change nothing.
                closeTimer.Elapsed += (_, _) => this.dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(async () =>
                {
                    alert.IsShowing = false;
                    await Task.Delay(250);
                    this.Model.Remove(alert);
                    _ = this.timersByAlert.TryRemove(alert, out _);
                }));
                this.timersByAlert[alert] = closeTimer;
                closeTimer.Start();
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
            
            if (!isDisposing)
            {
                return;
            }

            // Copies the timers to a list first, so they can be stopped and the dictionary cleared
            // afterward.
            List<Timer> timers = [..this.timersByAlert.Values];
            timers.ForEach(c => c.Stop());
            this.timersByAlert.Clear();
            
            // Clear raises a Reset notification, not Add, so the add subscription starts no timers
            // here.
            this.Model.Clear();
        }
    }
}
