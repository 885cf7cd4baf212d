/*
 * Shows an IProgressIndicator set through the Progress dependency property, whose change callback
 * passes it to the view model. ShowCancel and Embedded are plain flags for the XAML to bind.
 * CancelCommand cancels only when the indicator also exposes a CancellationTokenSource through
 * IValueContainer.
 */
namespace Ion.Tools.WPF.Views;

using Common;

public partial class ProgressBox : UserControl
{
    private readonly ViewModel viewModel;

    public ProgressBox()
    {
        this.InitializeComponent();
        this.RootElement.DataContext = this.viewModel = new();
    }

    public static readonly DependencyProperty ProgressProperty = DependencyProperty.Register(nameof(Progress), typeof(IProgressIndicator), typeof(ProgressBox), new PropertyMetadata(default(IProgressIndicator?), new PropertyChangedCallback(ProgressBox.OnProgressPropertyChanged)));
    public IProgressIndicator? Progress
    {
        get => (IProgressIndicator?)GetValue(ProgressProperty);
        set => SetValue(ProgressProperty, value);
    }
    
    private static void OnProgressPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ProgressBox control) return;
        // Any value that is not an IProgressIndicator becomes null through as, which clears the
        // view model's model.
        control.viewModel.SetModel(e.NewValue as Common.IProgressIndicator);
    }
    
    public static readonly DependencyProperty ShowCancelProperty = DependencyProperty.Register(nameof(ShowCancel), typeof(bool), typeof(ProgressBox), new PropertyMetadata(default(bool)));
    public bool ShowCancel
    {
        get => (bool)GetValue(ShowCancelProperty);
        set => SetValue(ShowCancelProperty, value);
    }

    public static readonly DependencyProperty EmbeddedProperty = DependencyProperty.Register(nameof(Embedded), typeof(bool), typeof(ProgressBox), new PropertyMetadata(default(bool)));
    public bool Embedded
    {
        get => (bool)GetValue(ProgressBox.EmbeddedProperty);
        set => SetValue(ProgressBox.EmbeddedProperty, value);
    }

    public sealed class ViewModel : Common.ViewModel<IProgressIndicator>
    {
        public Common.Command CancelCommand { get; }

        public ViewModel()
        {
            // The can-execute predicate always returns true, so the command stays enabled even
            // without a model.
            this.CancelCommand = Common.Command.Create(new Action<object?>(this.Cancel), _ => true);
        }

        public override IProgressIndicator? Model
        {
            get => base.Model;
            set
            {
                base.Model = value;
                // Tells command sources to query CanExecute again whenever the indicator is
                // replaced.
                this.CancelCommand.RaiseCanExecuteChanged();
            }
        }

        private void Cancel(object? parameter)
        {
            // With a null model or an indicator that holds no token source, no case matches and
            // nothing happens.
            switch (this.Model!)
            {
                case IValueContainer<CancellationTokenSource> cancellable:
                    // Get() may return null, which the null-conditional call skips.
                    cancellable.Get()?.Cancel();
                    break;
            }
        }
    }
}
