/*
 * Backs a PV module editor: it takes a module from an event on the event hub, wraps a clone of it
 * in a PvIoItemModuleViewModel, and runs the new, save, cancel, export and unit-toggle commands
 * against that item. Saves go out as events on the hub. The DbErrorEvent handler sets
 * HasDbErrorSavingError, which is reset before each save and read right after publishing. So a
 * save counts as failed only if the error event arrives before Publish returns. Alpha and beta
 * unit states live here and are reapplied to every new item view model.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Ion.PvDb.Core.Models;
using Ion.PvDb.Core.OverLoads;
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Commands;
using Ion.PvDbGui.Core.Models.Interfaces;
using Ion.PvDbGui.Core.Mvvc.Enums;
using Ion.PvDbGui.Core.Mvvc.Events;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.PvDbGui.Core.Mvvc.Models;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using Ion.PvDbGui.Core.Mvvc.Views;
using Ion.Tools.Common;
using Ion.Tools.IonLogger;
using Serilog;
using static Ion.PvDbGui.Core.Mvvc.Enums.Enums;
using static Ion.PvDbGui.Core.Mvvc.Models.ModuleSelectionManipulation;
using static Ion.PvDbGui.Core.Translations.Translation;
using Application = System.Windows.Application;
using Window = System.Windows.Window;

#endregion

namespace Ion.PvDbGui.Core.Mvvc.ViewModels;

public class PvIoModuleViewModel : ViewModelBase, IDisposable
{
    #region Private Members

    /// <summary>
    /// Subscription tokens for the four handlers, kept so Dispose can unsubscribe them.
    /// </summary>
    private readonly List<IDisposable> _eventList = new();
    private readonly IEventAggregator _eventHub;
    private readonly IIonLogger _logger;

    /// <summary>
    /// Read once from core settings in the constructor. It decides whether the export command
    /// exists and whether closing notifies the agent.
    /// </summary>
    private LaunchMode _launchMode;

    /// <summary>
    /// Stored here rather than on the item view model so the chosen units survive when the item is
    /// replaced. NewModuleCmd and SetPvModuleMessage reapply them.
    /// </summary>
    private UnitState
        _alphaUnitState,
        _betaUnitState;

    private bool _disposed = false;

    #endregion

    #region Constructor

    public PvIoModuleViewModel(IEventAggregator eventHub, ICoreSettings coreSettings, IIonLogger logger)
    {
        _eventHub = eventHub;
        _logger = logger;
        LaunchMode = coreSettings.GetProgramMode();

        // Commands for dbexplorer
        CancelCommand = new DelegateCommand(CancelCmd);

        // Save depends on the current item through CanExecuteCommand, so RaiseCanExecuteChanged is
        // called whenever the item is replaced.
        SaveToDbCommand = new DelegateCommand(SaveCmd, CanExecuteCommand);
        NewModuleCommand = new DelegateCommand(NewModuleCmd);

        // Outside pipe mode ExportSelectedPvModuleCommand stays null. That is why it is used with
        // null-conditionals and may be passed as null into item view models.
        if (_launchMode is LaunchMode.PipeMode)
            //Commands for active pvagent
            ExportSelectedPvModuleCommand = new DelegateCommand(ExportToPipeCmd, CanExecuteCommand);

        ToggleUnitCommandAlpha = new DelegateCommand(ToggleAlpha);
        ToggleUnitCommandBeta = new DelegateCommand(ToggleBeta);
        
        #region Hooking up Event subscribers

        _eventList.Add(_eventHub.Get<SetPvIoModuleEvent>().Subscribe(SetPvModuleMessage));
        _eventList.Add(_eventHub.Get<DbErrorEvent>().Subscribe(SetDbErrorMessage));
        _eventList.Add(_eventHub.Get<AppClosingEvent>().Subscribe(OnClosing));
        _eventList.Add(_eventHub.Get<ModuleSelectionChangeEvent>().Subscribe(ModuleSelectionChange));

        #endregion
    }

    #endregion

    #region Event Methods

    /// <summary>
    /// A missing item, or one that is clean and valid, allows the selection change without asking.
    /// Otherwise the user is prompted, and the when-clauses are tested in order, first match wins.
    /// A save that hit a database error or validation errors blocks the change, and so does Cancel.
    /// "Do not save" or a successful save allows it.
    /// </summary>
    private void ModuleSelectionChange(object sender)
    {
        if (PvIoItemModuleViewModel is null || PvIoItemModuleViewModel is { IsDirty: false, HasErrors: false })
        {
            IsSelectionAllowed = true;
            return;
        }

        var result = PromptToSave();
        switch (result)
        {
            case UserDecision.Save when HasDbErrorSavingError:
                IsSelectionAllowed = false;
                break;

            // Example: the user picks Yes on a module with validation errors. PromptToSave skips
            // the publish and leaves the database flag false, so this case shows the missing-field
            // box and blocks the change.
            case UserDecision.Save when PvIoItemModuleViewModel.HasErrors:
                HelperClass.ShowCustomMessageBox(MessageBox_MandatoryFieldMissing, CustomMessageBoxType.Ok);
                IsSelectionAllowed = false;
                break;

            case UserDecision.Cancel:
                IsSelectionAllowed = false;
                break;

            default:
                IsSelectionAllowed = true;
                break;
        }
    }

    #endregion 

    #region private methods

    /// <summary>
    /// The module goes to the agent before the window lookup. It is published even when there is no
    /// main window and nothing gets closed.
    /// </summary>
    private void ExportToPipeCmd(object sender)
    {
        if (PvIoItemModuleViewModel is null) return;

        _eventHub.Publish(new PvIoModuleToAgentEvent(PvIoItemModuleViewModel.GetPvIoModule()));

        if (Application.Current.MainWindow is null) return;

        // SingleOrDefault throws if more than one window's ToString matches this text, and yields
        // null if none does.
        var window = Application.Current.Windows
            .OfType<Window>()
            .SingleOrDefault(x => x.ToString() == "Ion.PvDbGui.Core.Mvvc.Views.PvDbView");
        window?.Close();
    }

    private void ToggleBeta(object obj)
    {
        // Toggling beta needs both the coefficient and Uoc to be set. Any state other than
        // Absolute flips to Absolute, and the setter pushes the new state into the item.
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel?.Beta)) return;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel?.Uoc)) return;

        if (BetaUnitState == UnitState.Absolute)
            BetaUnitState = UnitState.Relative;
        else
            BetaUnitState = UnitState.Absolute;
    }

    private void ToggleAlpha(object obj)
    {
        // Alpha follows the same rule as beta, but with Isc as the required reference value.
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel?.Alpha)) return;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel?.Isc)) return;


        if (AlphaUnitState == UnitState.Absolute)
            AlphaUnitState = UnitState.Relative;
        else
            AlphaUnitState = UnitState.Absolute;
    }

    private void SaveCmd(object obj)
    {
        if (PvIoItemModuleViewModel is null) return;

        var savePvIoModuleEvent = new SavePvIoModuleEvent(PvIoItemModuleViewModel.GetPvIoModule());
        // The flag is reset before publishing, so a stale error from an earlier attempt cannot
        // keep the item dirty.
        HasDbErrorSavingError = false;
        _eventHub.Publish(savePvIoModuleEvent);

        // The dirty flag is cleared only when the save raised no database error.
        if (!HasDbErrorSavingError)
            PvIoItemModuleViewModel.IsDirty = false;
    }

    private bool CanExecuteCommand(object arg)
    {
        if (PvIoItemModuleViewModel is null) return false;
        if (PvIoItemModuleViewModel.HasErrors) return false;

        return true;
    }

    /// <summary>
    /// Called both by the AppClosingEvent subscription and by CancelCmd. In pipe mode it tells the
    /// agent that no module is being passed.
    /// </summary>
    private void OnClosing(object? obj = null)
    {
        if (_launchMode is LaunchMode.PipeMode)
            _eventHub.Publish(new PvIoEmptyToAgentEvent());
        _logger.Information("DbExplorer is closing.");
    }

    private void CancelCmd(object obj)
    {
        OnClosing();

        if (Application.Current.MainWindow is null) return;

        var window = Application.Current.Windows
            .OfType<Window>()
            .SingleOrDefault(x => x.ToString() == "Ion.PvDbGui.Core.Mvvc.Views.PvDbView");
        window?.Close();
    }

    private void NewModuleCmd(object obj)
    {
        // Only a dirty item triggers the prompt. Cancel, or a save that failed, keeps the current
        // module. The missing-field box is shown only for validation errors.
        if (PvIoItemModuleViewModel is { IsDirty: true })
        {
            var res = PromptToSave();
            if (res == UserDecision.Cancel) return;
            if (res == UserDecision.Save && (HasDbErrorSavingError || PvIoItemModuleViewModel.HasErrors))
            {
                if (PvIoItemModuleViewModel.HasErrors)
                    HelperClass.ShowCustomMessageBox(MessageBox_MandatoryFieldMissing, CustomMessageBoxType.Ok);
                return;
            }
        }

        // The new item wraps a blank PvModule. Its final argument is true here and false in
        // SetPvModuleMessage.
        PvIoItemModuleViewModel = new PvIoItemModuleViewModel(new PvIoModule(new PvModule(), false),
            SaveToDbCommand, ExportSelectedPvModuleCommand, _eventHub, true);

        // The remembered unit states are applied before the default field values are filled in.
        PvIoItemModuleViewModel.SetAlpha(_alphaUnitState);
        PvIoItemModuleViewModel.SetBeta(_betaUnitState);
        PvIoItemModuleViewModel.ShortName = "NewName";
        PvIoItemModuleViewModel.LongName = "NewLongName";
        PvIoItemModuleViewModel.Supplier = "NewManufacturer";
        PvIoItemModuleViewModel.Pmax = "0";
        PvIoItemModuleViewModel.Umpp = "0";
        PvIoItemModuleViewModel.Impp = "0";
        // Because Uoc and Isc are non-empty defaults, the alpha and beta toggles work on a new
        // module straight away.
        PvIoItemModuleViewModel.Uoc = "0.1";
        PvIoItemModuleViewModel.Isc = "0.1";
        PvIoItemModuleViewModel.Noct = string.Empty;
        PvIoItemModuleViewModel.Alpha = "0";
        PvIoItemModuleViewModel.Beta = "0";
        PvIoItemModuleViewModel.Technology = string.Empty;
        
        // The property has no change notification of its own, so it is raised by name after every
        // replacement.
        RaisePropertyChanged("PvIoItemModuleViewModel");
        SaveToDbCommand.RaiseCanExecuteChanged();

        // Records a snapshot of the new module tagged ModuleType.New.
        PvIoModuleCached = (ModuleType.New, new PvIoModuleChecked(PvIoItemModuleViewModel.GetPvIoModule()));

        _eventHub.Publish(new ClearSelectedEvent());
    }

    /// <summary>
    /// Yes always returns Save, whether or not the save worked. Callers must check
    /// HasDbErrorSavingError and HasErrors themselves. The save is published only when the item has
    /// no validation errors. Any button other than Yes, No or Cancel throws.
    /// </summary>
    private UserDecision PromptToSave()
    {
        var customDialog = HelperClass.ShowCustomMessageBox(MessageBox_UnsavedModule, CustomMessageBoxType.YesNo);
        switch (customDialog.ButtonSelected)
        {
            case ButtonSelected.Yes:
                HasDbErrorSavingError = false;

                if (PvIoItemModuleViewModel?.HasErrors == false)
                {
                    var saveEvent = new SavePvIoModuleEvent(PvIoItemModuleViewModel?.GetPvIoModule());
                    _eventHub.Publish(saveEvent);
                }

                // The dirty flag is cleared only when both the database save and validation
                // succeeded.
                if (PvIoItemModuleViewModel is not null && !HasDbErrorSavingError && !PvIoItemModuleViewModel.HasErrors)
                    PvIoItemModuleViewModel.IsDirty = false;

                return UserDecision.Save;
            case ButtonSelected.Cancel:
                return UserDecision.Cancel;
            case ButtonSelected.No:
                return UserDecision.DoNotSave;
            default:
                throw new InvalidOperationException("Unexpected button selection");
        }
    }

    private void SetPvModuleMessage(SetPvIoModuleEvent obj)
    {
        // The payload is cast to PvModule each time it is read, so a payload of any other type
        // throws InvalidCastException.
        var clone = new PvIoModule(((PvModule)obj.Payload).ClonePvModule(), false);

        // The payload's ShortName is used when it has text. Otherwise ModuleTypeName stands in,
        // cut to 14 characters. For example, "ABC-123456789012345" (19 characters) becomes
        // "ABC-1234567890".
        if (!string.IsNullOrWhiteSpace(((PvModule)obj.Payload).ShortName.Value))
            clone.ShortName.Value = ((PvModule)obj.Payload).ShortName.Value;
        else if (((PvModule)obj.Payload).ModuleTypeName.Length > 14)
            clone.ShortName.Value = ((PvModule)obj.Payload).ModuleTypeName[..14];
        else
            clone.ShortName.Value = ((PvModule)obj.Payload).ModuleTypeName;

        clone.CellType.Value ??= string.Empty;

        // The adjusted clone is wrapped in a further PvIoModule, so the item never holds the
        // payload object itself.
        PvIoItemModuleViewModel = new PvIoItemModuleViewModel(new PvIoModule(clone, false),
            SaveToDbCommand, ExportSelectedPvModuleCommand, _eventHub, false);

        // These checks turn null field values into empty strings. Fields that are already empty
        // are simply assigned empty again.
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.ShortName))
            PvIoItemModuleViewModel.ShortName = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Supplier))
            PvIoItemModuleViewModel.Supplier = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.LongName))
            PvIoItemModuleViewModel.LongName = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Pmax))
            PvIoItemModuleViewModel.Pmax = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Umpp))
            PvIoItemModuleViewModel.Umpp = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Impp))
            PvIoItemModuleViewModel.Impp = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Uoc))
            PvIoItemModuleViewModel.Uoc = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Isc))
            PvIoItemModuleViewModel.Isc = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Alpha))
            PvIoItemModuleViewModel.Alpha = string.Empty;
        if (string.IsNullOrEmpty(PvIoItemModuleViewModel.Beta))
            PvIoItemModuleViewModel.Beta = string.Empty;
        
        PvIoItemModuleViewModel.SetAlpha(_alphaUnitState);
        PvIoItemModuleViewModel.SetBeta(_betaUnitState);

        RaisePropertyChanged("PvIoItemModuleViewModel");
        SaveToDbCommand.RaiseCanExecuteChanged();
        // The export command exists only in pipe mode, hence the mode check and the
        // null-conditional.
        if (_launchMode is LaunchMode.PipeMode)
            ExportSelectedPvModuleCommand?.RaiseCanExecuteChanged();

        // The GuId comparison runs after the item has already been replaced. On a mismatch the new
        // module is still shown, and the exception propagates into the event publish.
        if (string.CompareOrdinal(((PvModule)obj.Payload).GuId, clone.GuId) != 0)
            throw new Exception("GuId is not the same");
    }

    /// <summary>
    /// This flag is the only way a database failure reaches the save logic.
    /// </summary>
    private void SetDbErrorMessage(DbErrorEvent obj)
    {
        HasDbErrorSavingError = true;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Subscriptions are released only on an explicit Dispose. On the finalizer path this method
    /// does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposed)
            return;

        if (disposing)
            foreach (var eventItem in _eventList)
                eventItem.Dispose();

    }

    ~PvIoModuleViewModel()
    {
        Dispose(false);
    }

    #endregion

    #region Properties

    /// <summary>
    /// The setter is a plain auto-setter, so every replacement must raise PropertyChanged by hand.
    /// </summary>
    public PvIoItemModuleViewModel? PvIoItemModuleViewModel { get; set; }

    public DelegateCommand CancelCommand { get; }

    public DelegateCommand SaveToDbCommand { get; }

    public DelegateCommand? ExportSelectedPvModuleCommand { get; }

    public DelegateCommand NewModuleCommand { get; }

    public DelegateCommand ToggleUnitCommandAlpha { get; }

    public DelegateCommand ToggleUnitCommandBeta { get; }

    public LaunchMode LaunchMode
    {
        get => _launchMode;
        set
        {
            _launchMode = value;
            RaisePropertyChanged(nameof(LaunchMode));
        }
    }

    /// <summary>
    /// The setter forwards the state to the current item, if there is one, and raises no
    /// PropertyChanged itself.
    /// </summary>
    public UnitState AlphaUnitState
    {
        get => _alphaUnitState;
        set
        {
            _alphaUnitState = value;
            PvIoItemModuleViewModel?.SetAlpha(_alphaUnitState);
        }
    }

    public UnitState BetaUnitState
    {
        get => _betaUnitState;
        set
        {
            _betaUnitState = value;
            PvIoItemModuleViewModel?.SetBeta(_betaUnitState);
        }
    }

    /// <summary>
    /// Set to true by DbErrorEvent and reset to false before each save attempt.
    /// </summary>
    public bool HasDbErrorSavingError { get; set; }

    #endregion

    /// <summary>
    /// The outcome of PromptToSave. Save means only that a save was attempted, not that it
    /// succeeded.
    /// </summary>
    private enum UserDecision
    {
        Save,
        DoNotSave,
        Cancel
    }
}
