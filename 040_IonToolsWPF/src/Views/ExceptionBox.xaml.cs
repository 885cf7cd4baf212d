/*
 * Shows the latest handled exception and hides it again after 15 seconds unless the user opens the
 * details. Handle replaces the model, shows the box, collapses details and restarts the one-shot
 * timer. Turning details on stops the timer, so the box stays until CloseCommand runs. DetailsText
 * is rebuilt from the model; the OnPropertyChanged override raises its notification whenever Model
 * changes.
 */
namespace Ion.Tools.WPF.Views;

using Common;

public partial class ExceptionBox : UserControl, IExceptionHandler
{
    private readonly ViewModel viewModel;

    public ExceptionBox()
    {
        this.InitializeComponent();
        this.RootElement.DataContext = this.viewModel = new(this.Dispatcher);
    }

    public void Handle(Exception ex) => this.viewModel.Handle(ex);

    public sealed class ViewModel : Common.ViewModel<Exception>
    {
        private readonly System.Windows.Threading.Dispatcher dispatcher;
        private bool isShowingException;
        private bool isShowingDetails;

        public string DetailsText
        {
            get
            {
                Exception? exception = this.Model;

                if (exception is null)
                {
                    return string.Empty;
                }

                string innerMessage = string.Empty;
                var inner = exception.InnerException;
                // Walks the whole inner chain but overwrites innerMessage each time, so only the
                // deepest non-empty message is kept. For A -> B("b") -> C("c"), only "c" appears.
                while (inner is not null)
                {
                    if (!string.IsNullOrEmpty(inner.Message))
                    {
                        innerMessage = "\n\nInner exception:\n\n" + inner.Message;
                    }
                    inner = inner.InnerException;
                }

                // Layout: the outer message, then the optional inner section, then the outer
                // exception's stack trace, with sections separated by blank lines.
                return $"{exception.Message}{innerMessage}\n\nStackTrace:\n\n{exception.StackTrace}";
            }
        }

        public bool IsShowingException
        {
            get => this.isShowingException;
            set => this.Set(ref this.isShowingException, value);
        }

        public bool IsShowingDetails
        {
            get => this.isShowingDetails;
            set
            {
                // The timer is stopped only when Set reports a change and the new value is true.
                // Turning details off does not restart it.
                if (this.Set(ref this.isShowingDetails, value, () => this.isShowingDetails != value) && value)
                {
                    this.autoCloseTimer.Stop();
                }
            }
        }

        public Common.Command CloseCommand { get; }

        /// <summary>
        /// A one-shot 15000 ms timer that stays idle until Handle starts it.
        /// </summary>
        private readonly System.Timers.Timer autoCloseTimer = new()
        {
            AutoReset = false, Enabled = false, Interval = TimeSpan.FromSeconds(15).TotalMilliseconds
        };

        public ViewModel(System.Windows.Threading.Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
            this.CloseCommand = Common.Command.Create(new Action<object?>(this.Close));
            this.autoCloseTimer.Elapsed += this.AutoCloseTimer_Elapsed;
        }

        public void Handle(Exception ex)
        {
            this.Model = ex;
            this.IsShowingException = true;
            this.IsShowingDetails = false;
            if (this.isShowingException)
            {
                // Stop then Start restarts the full interval. A second exception arriving 10 s
                // after the first stays visible for another 15 s.
                this.autoCloseTimer.Stop();
                this.autoCloseTimer.Start();
            }
        }

        protected override void OnPropertyChanged(string? propertyName = default)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(this.Model):
                    // DetailsText has no backing field, so this notification is what makes
                    // bindings read it again after Model changes.
                    this.OnPropertyChanged(nameof(this.DetailsText));
                    break;
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (!isDisposing)
            {
                return;
            }
            
            this.autoCloseTimer.Stop();
            // Detaching the handler keeps a late Elapsed from calling Close after disposal.
            this.autoCloseTimer.Elapsed -= this.AutoCloseTimer_Elapsed;
        }

        private void Close(object? parameter)
        {
            this.autoCloseTimer.Stop();
            this.IsShowingException = false;
        }
        
        /// <summary>
        /// Elapsed arrives on a thread-pool thread, so Close is queued on the dispatcher given at
        /// construction, where the IsShowingException change is raised.
        /// </summary>
        private void AutoCloseTimer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e) => this.dispatcher.BeginInvoke(() =>
        {
            this.Close(null);
        });
    }
}
