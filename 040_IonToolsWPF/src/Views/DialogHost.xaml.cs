/*
 * Keeps a stack of dialog views, each wrapped in a DialogContainer, and exposes the newest one as
 * CurrentDialogView. That property is recomputed after every change to the collection. Show gives
 * the dialog a back-reference to this host, pushes it, and raises DialogShown and the static
 * DialogShowing. Close goes through the view model's CloseCommand, which removes a container only
 * when its dialog's CanClose returns true.
 */
namespace Ion.Tools.WPF.Views;

using System.Collections.ObjectModel;
using Common;
using Reactive;

public partial class DialogHost : UserControl, IDialogHost, IDisposable
{
    /// <summary>
    /// Read-only dependency property: only this class holds the key needed to set it.
    /// </summary>
    private static readonly DependencyPropertyKey currentDialogViewPropertyKey = DependencyProperty.RegisterReadOnly("CurrentDialogView", typeof(IDialogView), typeof(DialogHost), new PropertyMetadata(default(PropertyChangedCallback)));
    public static readonly DependencyProperty CurrentDialogViewProperty = currentDialogViewPropertyKey.DependencyProperty;
    public IDialogView? CurrentDialogView
    {
        get => GetValue(CurrentDialogViewProperty) as IDialogView;
        private set => SetValue(currentDialogViewPropertyKey, value);
    }

    /// <summary>
    /// A static delegate field, not an event, shared by every DialogHost instance.
    /// </summary>
    public static System.EventHandler<IDialogView>? DialogShowing;
    public event System.EventHandler<IDialogView>? DialogClosed;
    public event System.EventHandler<IDialogView>? DialogShown;

    private readonly ViewModel viewModel;
    private System.Reactive.Disposables.CompositeDisposable disposables = [];
    
    public DialogHost()
    {
        this.InitializeComponent();
        this.RootElement.DataContext = this.viewModel = new();

        this.disposables.Add(
            this.viewModel.Model
                .OnCollectionChanged()
                .Subscribe(_ =>
                {
                    // The last container is the newest. Removing it makes the previous dialog
                    // current, and an empty collection gives null.
                    this.CurrentDialogView = this.viewModel.Model?.LastOrDefault()?.Model;
                }));
    }

    public void Show(IDialogView dialogView)
    {
        dialogView.DialogHost = this;
        this.viewModel.Model.Add(new DialogContainer { Model = dialogView });
        this.DialogShown?.Invoke(this, dialogView);
        DialogHost.DialogShowing?.Invoke(this, dialogView);
    }

    public async Task Close(IDialogView dialogView)
    {
        // DialogClosed is raised after the command whether or not CanClose allowed the removal.
        await this.viewModel.CloseCommand.Execute(dialogView);
        this.DialogClosed?.Invoke(this, dialogView);
    }

    void IDisposable.Dispose()
    {
        this.viewModel?.Dispose();
        this.disposables.Dispose();
    }

    public sealed class ViewModel : Common.ViewModel<ObservableCollection<DialogContainer>>
    {
        public Common.Command CloseCommand { get; }

        /// <summary>
        /// Kept up to date by the subscription below, which raises a change notification on every
        /// collection change.
        /// </summary>
        public bool IsShowingDialog => this.Model.Count > 0;

        public ViewModel()
        {
            this.CloseCommand = Common.Command.Create(new Action<object?>(this.Close));
            this.Model = [];
            this.Disposables.Add(
                this.Model.OnCollectionChanged()
                    .Subscribe(_ => this.OnPropertyChanged(nameof(this.IsShowingDialog))));
        }

        private void Close(object? parameter = default)
        {
            // A dialog view argument is matched with ==. Any other argument, including null,
            // targets the last (topmost) container.
            DialogContainer? container = parameter switch
            {
                IDialogView dialogView => this.Model?.FirstOrDefault(c => dialogView == c.Model),
                _ => this.Model?.LastOrDefault(),
            };

            // A missing container or a CanClose of false leaves the collection unchanged.
            if (container?.Model.CanClose() == true)
            {
                this.Model!.Remove(container);
            }
        }
    }

    public sealed class DialogContainer : Common.ViewModel<IDialogView>;
}
