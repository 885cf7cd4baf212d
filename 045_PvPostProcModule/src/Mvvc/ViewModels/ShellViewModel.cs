/*
 * Loads IU curve and panel data from the project-file repository, checks them, and builds the
 * child view models for STC input, STC chart, validation, power input and power chart. Which of
 * these exist depends on the start-option flags. The flags are read after CheckStructureAndMeasId
 * has had the chance to clear them. Property changes on the STC input view model are copied into
 * its data model, and the other view models are then refreshed. OpenPvDbExplorer starts an
 * external process through the process manager, shows a loading window on its own STA thread, and
 * sends the current module over a named pipe. The pipe reply is handled on the UI dispatcher: it
 * refills the STC input, refreshes the other views and closes the process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Ion.PvDb.Core.Models;
using Ion.Tools.IonLogger;
using Newtonsoft.Json;
using PvPostProcModule.BaseViewModel;
using PvPostProcModule.Interfaces.ProjectFile;
using PvPostProcModule.Interfaces.Settings;
using PvPostProcModule.Interfaces.StartOptions;
using PvPostProcModule.Models.ImportDataModels;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Mvvc.Enums;
using PvPostProcModule.Mvvc.Views.Windows;
using PvPostProcModule.PipeConnection;

namespace PvPostProcModule.Mvvc.ViewModels;

public class ShellViewModel : BaseVM
{
    private readonly IDbSettings _dbSettings;
    private readonly IPvDbProcessManager _pvDbProcessManager;
    private readonly NamedPipeClientInternal _namedPipeClient;
    private readonly IIonLogger _logger;

    /// <summary>
    /// Set once from GetStartOptions. CheckStructureAndMeasId may clear its DoesIuCurveExists or
    /// DoesPanelExists flag, and every later branch reads those flags, so they decide which child
    /// view models exist.
    /// </summary>
    private readonly StartOptions? _startOptions;
    /// <summary>
    /// Written on the loading-window thread and read from the UI thread by CloseLoadView; it stays
    /// null until that thread has created the window.
    /// </summary>
    private Dispatcher? _progressDisptacher;
    private LoadingView _loadingView;

    /// <summary>
    /// Runs its own dispatcher loop so the loading window keeps responding while the shell's thread
    /// awaits the pipe.
    /// </summary>
    private Thread _uiThread;

    #region properties

    public IuCurveData? IuCurveData
    {
        get => _iuCurveData;
        set
        {
            // Skipping the notification when the value is equal keeps bindings from refreshing on
            // repeated assignments; every setter below follows the same pattern.
            if (Equals(_iuCurveData, value))
            {
                return;
            }

            _iuCurveData = value;
            NotifyPropertyChanged(nameof(IuCurveData));
        }
    }
    public PanelData? PanelData
    {
        get => _panelData;
        set
        {
            if (Equals(_panelData, value))
            {
                return;
            }

            _panelData = value;
            NotifyPropertyChanged(nameof(PanelData));
        }
    }


    /// <summary>
    /// Set to false while the explorer process owns the interaction, and left false at start when
    /// neither data set is usable.
    /// </summary>
    public bool IsPostProcShellEnabled
    {
        get => _isPostProcEnabled;
        set
        {
            if (_isPostProcEnabled == value)
            {
                return;
            }

            _isPostProcEnabled = value;
            NotifyPropertyChanged(nameof(IsPostProcShellEnabled));
        }
    }
    public bool IsOpenPvDbExplorerButtonEnabled
    {
        get => _isOpenPvDbExplorerButtonEnabled;
        set
        {
            if (_isOpenPvDbExplorerButtonEnabled == value)
            {
                return;
            }

            _isOpenPvDbExplorerButtonEnabled = value;
            NotifyPropertyChanged(nameof(IsOpenPvDbExplorerButtonEnabled));
        }
    }

    #endregion

    #region actions commands

    /// <summary>
    /// A new command is built on each get. The parameter is cast to bool in
    /// ShellUserControlsVisibility, so the binding must pass a boolean; null or any other type
    /// throws at that cast.
    /// </summary>
    public ICommand ToggleButtonChangeCommand => new ActionCommand(isToggled => ShellUserControlsVisibility(isToggled));

    public ICommand OpenPvDbExplorerCommand => new ActionCommand(_ => OpenPvDbExplorer());


    #endregion


    #region userControlProperties

    public bool IsValidationControlVisible
    {
        get => _isValidationControlVisible;
        set
        {
            if (_isValidationControlVisible == value)
            {
                return;
            }

            _isValidationControlVisible = value;
            NotifyPropertyChanged(nameof(IsValidationControlVisible));
        }
    }

    public bool IsChartStcControlVisible
    {
        get => _isChartStcControlVisible;
        set
        {
            if (_isChartStcControlVisible == value)
            {
                return;
            }

            _isChartStcControlVisible = value;
            NotifyPropertyChanged(nameof(IsChartStcControlVisible));
        }
    }
    public bool IsInputStcControlVisible
    {
        get => _isInputStcControlVisible;
        set
        {
            if (_isInputStcControlVisible == value)
            {
                return;
            }

            _isInputStcControlVisible = value;
            NotifyPropertyChanged(nameof(IsInputStcControlVisible));
        }
    }

    public bool IsChartPowerControlVisible
    {
        get => _isChartPowerControlVisible;
        set
        {
            if (_isChartPowerControlVisible == value)
            {
                return;
            }

            _isChartPowerControlVisible = value;
            NotifyPropertyChanged(nameof(IsChartPowerControlVisible));
        }
    }
    public bool IsInputPowerControlVisible
    {
        get => _isInputPowerControlVisible;
        set
        {
            if (_isInputPowerControlVisible == value)
            {
                return;
            }

            _isInputPowerControlVisible = value;
            NotifyPropertyChanged(nameof(IsInputPowerControlVisible));
        }
    }

    public bool IsToggleButtonVisible
    {
        get => _isToggleButtonVisible;
        set
        {
            if (_isToggleButtonVisible == value)
            {
                return;
            }

            _isToggleButtonVisible = value;
            NotifyPropertyChanged(nameof(IsToggleButtonVisible));
        }
    }

    public bool IsStcVisible
    {
        get => _isStcVisible;
        set
        {
            if (_isStcVisible == value)
            {
                return;
            }

            _isStcVisible = value;
            NotifyPropertyChanged(nameof(IsStcVisible));
        }
    }

    public bool IsPowerVisible
    {
        get => _isPowerVisible;
        set
        {
            if (_isPowerVisible == value)
            {
                return;
            }

            _isPowerVisible = value;
            NotifyPropertyChanged(nameof(IsPowerVisible));
        }
    }

    /// <summary>
    /// Holds the literal "Underline" or "None" for the active tab. It stays null until
    /// ShellUserControlsVisibility first runs.
    /// </summary>
    public string? StcTextDecoration
    {
        get => _stcTextDecoration;
        set
        {
            if (string.Equals(_stcTextDecoration, value, StringComparison.Ordinal))
            {
                return;
            }

            _stcTextDecoration = value;
            NotifyPropertyChanged(nameof(StcTextDecoration));
        }
    }

    public string? PowerTextDecoration
    {
        get => _powerTextDecoration;
        set
        {
            if (string.Equals(_powerTextDecoration, value, StringComparison.Ordinal))
            {
                return;
            }

            _powerTextDecoration = value;
            NotifyPropertyChanged(nameof(PowerTextDecoration));
        }
    }

    /// <summary>
    /// Assigned in the constructor from the configured culture name; it stays null if that name
    /// cannot be turned into a CultureInfo.
    /// </summary>
    public CultureInfo CurrentCulture
    {
        get => _currentCulture;
        set
        {
            if (Equals(_currentCulture, value))
            {
                return;
            }

            _currentCulture = value;
            NotifyPropertyChanged(nameof(CurrentCulture));
        }
    }

    #endregion

    #region viewModels

    /// <summary>
    /// Like the other child view models, this one is assigned only in SetViewModels when its start
    /// flag is set; otherwise it stays null.
    /// </summary>
    public InputStcControlViewModel InputStcControlViewModel
    {
        get => _inputStcControlVm;
        set
        {
            if (Equals(_inputStcControlVm, value))
            {
                return;
            }

            _inputStcControlVm = value;
            NotifyPropertyChanged(nameof(InputStcControlViewModel));
        }
    }

    public InputPowerControlViewModel InputPowerControlViewModel
    {
        get => _inputPowerControlVm;
        set
        {
            if (Equals(_inputPowerControlVm, value))
            {
                return;
            }

            _inputPowerControlVm = value;
            NotifyPropertyChanged(nameof(InputPowerControlViewModel));
        }
    }
    public ValidationDataControlViewModel ValidationDataControlViewModel
    {
        get => _validationDataControlVm;
        set
        {
            if (Equals(_validationDataControlVm, value))
            {
                return;
            }

            _validationDataControlVm = value;
            NotifyPropertyChanged(nameof(ValidationDataControlViewModel));
        }
    }

    public ChartPowerControlViewModel ChartPowerControlViewModel
    {
        get => _chartPowerControlVm;
        set
        {
            if (Equals(_chartPowerControlVm, value))
            {
                return;
            }

            _chartPowerControlVm = value;
            NotifyPropertyChanged(nameof(ChartPowerControlViewModel));
        }
    }

    public ChartStcControlViewModel ChartStcControlViewModel
    {
        get => _chartStcControlVm;
        set
        {
            if (Equals(_chartStcControlVm, value))
            {
                return;
            }

            _chartStcControlVm = value;
            NotifyPropertyChanged(nameof(ChartStcControlViewModel));
        }
    }

    #endregion viewModels


    #region mutual window properties

    /// <summary>
    /// The window geometry is only stored and notified here; no logic in this class reads it.
    /// </summary>
    public double WindowResizeWidth
    {
        get => _windowResizeWidth;

        set
        {
            if (_windowResizeWidth == value)
            {
                return;
            }

            _windowResizeWidth = value;
            NotifyPropertyChanged(nameof(WindowResizeWidth));
        }
    }

    public double WindowResizeHeight
    {
        get => _windowResizeHeight;

        set
        {
            if (_windowResizeHeight == value)
            {
                return;
            }

            _windowResizeHeight = value;
            NotifyPropertyChanged(nameof(WindowResizeHeight));
        }
    }

    public double WindowLeft
    {
        get => _windowLeft;

        set
        {
            if (_windowLeft == value)
            {
                return;
            }

            _windowLeft = value;
            NotifyPropertyChanged(nameof(WindowLeft));
        }
    }

    public double WindowTop
    {
        get => _windowTop;

        set
        {
            if (_windowTop == value)
            {
                return;
            }

            _windowTop = value;
            NotifyPropertyChanged(nameof(WindowTop));
        }
    }

    #endregion

    /// <summary>
    /// Mirrors one changed property by reflection. For a property P, it reads P from the view model
    /// and writes it to InputStcData.P. If InputStcData has no property P, GetProperty returns null
    /// and the write is skipped without error.
    /// </summary>
    private protected void OnInputSTCControlViewModel(object? sender, PropertyChangedEventArgs? e)
    {
        // While StartUpdateIndicator is true, or when the indicator itself changes, nothing is
        // mirrored or refreshed. This lets a batch of property changes pass without a refresh for
        // each one.
        if (e.PropertyName == "StartUpdateIndicator" || InputStcControlViewModel.StartUpdateIndicator)
        {
            // indicator for all other properties to be changed
        }
        else
        {
            try
            {
                // A type mismatch between the two properties makes SetValue throw, which reaches
                // the catch below.
                var valueProperty = InputStcControlViewModel?.GetType().GetProperty(e.PropertyName)
                    ?.GetValue(InputStcControlViewModel, null);
                typeof(InputStcData).GetProperty(e.PropertyName)
                    ?.SetValue(InputStcControlViewModel.InputStcData, valueProperty);
                _logger.Information($"Property name: " + $"{e.PropertyName}" + ", property value: " +
                                   $"{valueProperty}");
            }
            catch (Exception exp)
            {
                _logger.Error($"Property couldn't set too InputStcData model, exception message:" + $"{exp}");

                // Any failure while mirroring shows the corrupted-file dialog and ends the process
                // with exit code 1.
                var messageBox = new CustomMessageBox(Translations.translation.MessageBox_CorruptedFile,
                    Enums.Enums.CustomMessageBoxType.Ok);
                messageBox.ShowDialog();
                Environment.Exit(1);
            }

            // Input through program
            if (_startOptions != null && _startOptions.DoesIuCurveExists)
            {
                // The input view model is refreshed first, because the chart and validation view
                // models were constructed from it.
                InputStcControlViewModel?.Update(false);

                ChartStcControlViewModel?.Update();
                ValidationDataControlViewModel?.Update();
            }

            // The power view models are refreshed as well, since InputPowerControlViewModel was
            // built from the STC input and chart view models.
            if (_startOptions != null && _startOptions.DoesPanelExists)
            {
                InputPowerControlViewModel?.Update();
                ChartPowerControlViewModel?.Update();
            }

            _logger.Information("All viewModels successfully updated");
        }
    }

    /// <summary>
    /// The order of steps matters. The culture is set first, then the data is loaded synchronously.
    /// CheckStructureAndMeasId may then clear flags or exit the process. Only after that do
    /// SetViewModels and SetUserControlsOnStart read the flags.
    /// </summary>
    public ShellViewModel(IStartOptions startOptions, ICoreSettings coreSettings,
        IDbSettings dbSettings, IPvDbProcessManager pvDbProcessManager, NamedPipeClientInternal namedPipeClient,
        IIonLogger logger)
    {
        _dbSettings = dbSettings;
        _pvDbProcessManager = pvDbProcessManager;
        _namedPipeClient = namedPipeClient;
        _logger = logger;
        _startOptions = startOptions.GetStartOptions();

        try
        {
            // If the culture name is invalid, the error is only logged, and the thread keeps
            // whatever culture was assigned before the throw.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(coreSettings.GetCultureInfo().CultureName);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(coreSettings.GetCultureInfo().CultureName);
            CurrentCulture = new CultureInfo(coreSettings.GetCultureInfo().CultureName);
        }
        catch (Exception)
        {
            logger.Error("Invalid culture name");
        }

        var persistent = DiResolver.DiResolve<IProjectFileRepo>();
        // The load runs on a thread-pool thread, so its inner .Result blocks that thread and not
        // the caller's context. The outer .Result still blocks the constructor until the data
        // arrives, and a load failure surfaces there as an AggregateException.
        var getData = Task.Factory.StartNew(() =>
        {
            var taskInstrumentsData = persistent.LoadCurrentPadfx().Result;

            return taskInstrumentsData;
        });

        IuCurveData = getData.Result.IUCurveData;
        PanelData = getData.Result.PanelData;

        // This check must precede SetViewModels because it can clear the flags that SetViewModels
        // reads.
        CheckStructureAndMeasId(_startOptions, _logger);

        _logger.Information("InstrumentData has been read successfully");

        SetViewModels();
        SetUserControlsOnStart();
    }

    /// <summary>
    /// Ends the explorer process through the process manager.
    /// </summary>
    public void OnClose()
    {
        _pvDbProcessManager.CloseProcess();
    }

    /// <summary>
    /// The STC view models are built first because the validation and power view models take them
    /// as constructor arguments. With only a panel, null STC view models are passed to
    /// InputPowerControlViewModel.
    /// </summary>
    private void SetViewModels()
    {
        if (_startOptions != null && _startOptions.DoesIuCurveExists)
        {
            InputStcControlViewModel = new InputStcControlViewModel(IuCurveData, _logger);
            ChartStcControlViewModel = new ChartStcControlViewModel(InputStcControlViewModel, _logger);
            // The handler is attached only when an IU curve exists, so property mirroring and the
            // cascade of refreshes happen only in that case.
            InputStcControlViewModel.PropertyChanged += OnInputSTCControlViewModel;

            ValidationDataControlViewModel =
                new ValidationDataControlViewModel(InputStcControlViewModel, ChartStcControlViewModel, _logger);
        }

        if (_startOptions != null && _startOptions.DoesPanelExists)
        {
            InputPowerControlViewModel = new InputPowerControlViewModel(PanelData, InputStcControlViewModel,
                ChartStcControlViewModel, _logger);
            ChartPowerControlViewModel = new ChartPowerControlViewModel(InputPowerControlViewModel, _logger);

            if (!_startOptions.DoesIuCurveExists)
            {
                // Without IU curve data the power chart slider is disabled.
                ChartPowerControlViewModel.IsSliderEnabled = false;
            }
        }
    }

    /// <summary>
    /// Maps the two flags to the initial layout. Both set: toggle shown and STC page active. IU
    /// curve only: toggle hidden and STC page. Panel only: toggle hidden and power page, via true.
    /// Neither: everything hidden and the shell disabled.
    /// </summary>
    private void SetUserControlsOnStart()
    {
        if (_startOptions != null && _startOptions.DoesIuCurveExists && _startOptions.DoesPanelExists)
        {
            IsToggleButtonVisible = true;
            IsPowerVisible = true;
            IsStcVisible = true;
            ShellUserControlsVisibility(false);
        }
        else if (_startOptions != null && _startOptions.DoesIuCurveExists && !_startOptions.DoesPanelExists)
        {
            IsToggleButtonVisible = false;
            IsPowerVisible = false;
            IsStcVisible = true;
            ShellUserControlsVisibility(false);
        }
        else if (_startOptions != null && !_startOptions.DoesIuCurveExists && _startOptions.DoesPanelExists)
        {
            IsToggleButtonVisible = false;
            IsPowerVisible = true;
            IsStcVisible = false;
            ShellUserControlsVisibility(true);
        }
        else
        {
            IsToggleButtonVisible = false;
            IsPowerVisible = false;
            IsStcVisible = false;
            ShellUserControlsVisibility(false);
            IsPostProcShellEnabled = false;
        }
    }

    /// <summary>
    /// Disables the explorer button, then starts a background STA thread that creates the loading
    /// window and runs Dispatcher.Run. That loop lasts until CloseLoadView shuts the dispatcher
    /// down. IsBackground keeps the thread from holding the process open.
    /// </summary>
    private void SetLoadingView()
    {
        IsOpenPvDbExplorerButtonEnabled = false;
        _uiThread = new Thread(delegate()
        {
            _loadingView = new LoadingView();
            _loadingView.Show();
            _progressDisptacher = _loadingView.Dispatcher;

            Dispatcher.Run();
        });
        _uiThread.SetApartmentState(ApartmentState.STA);
        _uiThread.IsBackground = true;
        _uiThread.Start();
    }

    /// <summary>
    /// Waits 2000 ms and then shuts down the loading thread's dispatcher, which ends Dispatcher.Run
    /// and the thread. If the dispatcher is still null, nothing happens.
    /// </summary>
    private async void CloseLoadView()
    {
        await Task.Delay(2000);
        _progressDisptacher?.InvokeShutdown();
    }

    /// <summary>
    /// Returns on each failure after showing a dialog. restoreShell records whether the finally
    /// block must re-enable the shell and the button. Only a successful send leaves both disabled
    /// until the pipe reply arrives.
    /// </summary>
    private async void OpenPvDbExplorer()
    {
        var restoreShell = false;
        try
        {
            // An already connected process is reported before the loading view or the shell state
            // is touched, so restoreShell stays false and nothing is re-enabled.
            if (_pvDbProcessManager.PipeConnectedProcess != null)
            {
                var messageBox = new CustomMessageBox("Existing instance!", Enums.Enums.CustomMessageBoxType.Ok);
                messageBox.ShowDialog();
                return;
            }

            SetLoadingView();

            // Disabled before the process starts; ClosePvDbExplorer turns it back on, and the
            // finally block does so when the module was not sent.
            IsPostProcShellEnabled = false;
            restoreShell = true;

            var pvDbExplorerPath = _dbSettings.GetPvDbExplorerPath();
            // The module is built from the current inputs before the process starts; this call
            // requires InputStcControlViewModel to be non-null.
            var postPvModule = InputStcControlViewModel.CreatePvModuleFromInputs();

            try
            {
                // A null process returns here with restoreShell true, so the finally block
                // restores the shell.
                var executeProcess = _pvDbProcessManager.StartThePvProcess(pvDbExplorerPath);
                if (executeProcess == null)
                {
                    var messageBox =
                        new CustomMessageBox(Translations.translation.MessageBox_ChrossThread,
                            Enums.Enums.CustomMessageBoxType.Ok);
                    messageBox.ShowDialog();
                    return;
                }


                var rtData = await _namedPipeClient.ConnectToServer();

                // The receive handler is registered before SendData, so the reply to the sent
                // module is handled.
                _namedPipeClient.SetOnReceivedAction(OnPvModuleReceiveFromPipeAction);

                if (!rtData)
                {
                    // Error to connect to pipe
                    var messageBox =
                        new CustomMessageBox(Translations.translation.MessageBox_ChrossThread,
                            Enums.Enums.CustomMessageBoxType.Ok);
                    messageBox.ShowDialog();

                    return;
                }

                var ret = await _namedPipeClient.SendData(postPvModule);
                if (!ret)
                {
                    var messageBox =
                        new CustomMessageBox(Translations.translation.MessageBox_DataSendingError,
                            Enums.Enums.CustomMessageBoxType.Ok);
                    messageBox.ShowDialog();

                    return;
                }

                // From here on, re-enabling the shell is left to ClosePvDbExplorer when the pipe
                // reply arrives.
                restoreShell = false;
            }
            catch (Exception exp)
            {
                _logger.Error($"Pv link pipe exception: {exp}");
            }

            _logger.Information("PvDvExplorer was opened");
        }
        catch (Exception exp)
        {
            _logger.Error("Failed to load PvDvExplorer shell: " + $"{exp}");
        }
        finally
        {
            // The loading window is scheduled to close on every exit path.
            CloseLoadView();

            if (restoreShell)
            {
                IsPostProcShellEnabled = true;
                IsOpenPvDbExplorerButtonEnabled = true;
            }
        }
    }


    /// <summary>
    /// Pipe messages can arrive off the UI thread; such a call is re-posted to the UI dispatcher
    /// because it changes bound properties. The literal "NULL" closes the explorer without changes;
    /// any other text is read as JSON for a PvModule.
    /// </summary>
    private void OnPvModuleReceiveFromPipeAction(string obj)
    {
        if (!Application.Current.Dispatcher.CheckAccess())
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { OnPvModuleReceiveFromPipeAction(obj); }));
            return;
        }

        _logger.Debug("BaseBrowser: Pipe message was received...");
        if (obj is "NULL")
        {
            ClosePvDbExplorer();
        }
        else
        {
            // A JSON null yields null here, so the inputs are left unchanged, but the explorer is
            // still closed below.
            var deserialisedData = JsonConvert.DeserializeObject<PvModule?>(obj);

            if (deserialisedData != null && InputStcControlViewModel != null)
            {
                InputStcControlViewModel.FillInputStcWithPvModule(deserialisedData);
                ChartStcControlViewModel.Update();
                ValidationDataControlViewModel.Update();

                // The power view models are refreshed only when a panel view model exists.
                if (InputPowerControlViewModel != null)
                {
                    InputPowerControlViewModel.Update(); 
                    ChartPowerControlViewModel.Update(); 
                }            }

            ClosePvDbExplorer();
        }
    }

    /// <summary>
    /// Re-enables the shell and the explorer button before closing the process, which ends the
    /// disabled state that OpenPvDbExplorer began.
    /// </summary>
    private void ClosePvDbExplorer()
    {
        _logger.Information("PvDvExplorer was closed");

        IsPostProcShellEnabled = true;
        IsOpenPvDbExplorerButtonEnabled = true;

        _pvDbProcessManager.CloseProcess();
    }

    /// <summary>
    /// False shows the STC page and true shows the power page. Each call makes one group visible
    /// and hides the other, and underlines the active tab label.
    /// </summary>
    private void ShellUserControlsVisibility(object isToggled)
    {
        var buttonIsToggled = (bool) isToggled;

        if (!buttonIsToggled)
        {
            IsChartStcControlVisible = true;
            IsInputStcControlVisible = true;
            IsValidationControlVisible = true;
            StcTextDecoration = "Underline";

            IsChartPowerControlVisible = false;
            IsInputPowerControlVisible = false;
            PowerTextDecoration = "None";
        }
        else
        {
            IsChartStcControlVisible = false;
            IsInputStcControlVisible = false;
            IsValidationControlVisible = false;
            StcTextDecoration = "None";

            IsChartPowerControlVisible = true;
            IsInputPowerControlVisible = true;
            PowerTextDecoration = "Underline";
        }
    }

    /// <summary>
    /// The else-if chain handles only the first problem found. For example, a corrupted IU
    /// structure id plus a corrupted panel measurement id clears only DoesIuCurveExists. The flags
    /// are cleared on the _startOptions field; the constructor passes that same field in as
    /// startOptions.
    /// </summary>
    private void CheckStructureAndMeasId(StartOptions? startOptions, IIonLogger logger)
    {
        // With no data at all the module cannot continue, so it shows the dialog and exits with
        // code 1.
        if (IuCurveData == null && PanelData == null)
        {
            var messageBox = new CustomMessageBox(Translations.translation.MessageBox_CorruptedFile,
                Enums.Enums.CustomMessageBoxType.Ok);
            messageBox.ShowDialog();
            logger.Error("InstrumentData and InstrumentPanelData is null");
            logger.Information("PostProcModule is closing");
            Environment.Exit(1);
        }
        else if (startOptions.DoesIuCurveExists && IuCurveData is {IsStructureIdCorrupted: true})
        {
            if (_startOptions != null) _startOptions.DoesIuCurveExists = false;

            var messageBox = new CustomMessageBox(Translations.translation.MessageBox_CorruptedFile,
                Enums.Enums.CustomMessageBoxType.Ok);
            messageBox.ShowDialog();
            logger.Error("IUCurve Structure Id input is corrupted");
        }
        else if (startOptions.DoesPanelExists && (PanelData == null || PanelData.IsStructureIdCorrupted))
        {
            if (_startOptions != null) _startOptions.DoesPanelExists = false;

            var messageBox = new CustomMessageBox(Translations.translation.MessageBox_CorruptedFile,
                Enums.Enums.CustomMessageBoxType.Ok);
            messageBox.ShowDialog();
            logger.Error("Panel Structure Id input is corrupted");
        }
        else if (startOptions.DoesIuCurveExists && IuCurveData is {IsMeasIdCorrupted: true})
        {
            if (_startOptions != null) _startOptions.DoesIuCurveExists = false;

            var messageBox = new CustomMessageBox(Translations.translation.MessageBox_CorruptedFile,
                Enums.Enums.CustomMessageBoxType.Ok);
            messageBox.ShowDialog();
            logger.Error("IUCurve Measurement Id input is corrupted");
        }
        else if (startOptions.DoesPanelExists && PanelData is {IsMeasIdCorrupted: true})
        {
            if (_startOptions != null) _startOptions.DoesPanelExists = false;

            var messageBox = new CustomMessageBox(Translations.translation.MessageBox_CorruptedFile,
                Enums.Enums.CustomMessageBoxType.Ok);
            messageBox.ShowDialog();
            logger.Error("Panel Measurement Id input is corrupted");
        }
    }

    /// <summary>
    /// Both start out enabled. Only the no-data branch of SetUserControlsOnStart and an explorer
    /// session turn them off.
    /// </summary>
    private bool _isPostProcEnabled = true;
    private bool _isOpenPvDbExplorerButtonEnabled = true;

    /// <summary>
    /// The visibility fields default to false and are set at start by SetUserControlsOnStart.
    /// </summary>
    private bool _isValidationControlVisible;
    private bool _isChartStcControlVisible;
    private bool _isInputStcControlVisible;

    private bool _isChartPowerControlVisible;
    private bool _isInputPowerControlVisible;

    private bool _isToggleButtonVisible;

    private bool _isStcVisible;
    private bool _isPowerVisible;

    private string? _stcTextDecoration;
    private string? _powerTextDecoration;
    private CultureInfo _currentCulture;

    #region backingFields

    private IuCurveData? _iuCurveData;
    private PanelData? _panelData;

    /// <summary>
    /// Each of these view model fields remains null when the start flag it depends on is false.
    /// </summary>
    private InputStcControlViewModel _inputStcControlVm;
    private InputPowerControlViewModel _inputPowerControlVm;
    private ValidationDataControlViewModel _validationDataControlVm;
    private ChartPowerControlViewModel _chartPowerControlVm;
    private ChartStcControlViewModel _chartStcControlVm;

    // Window
    private double _windowResizeWidth;
    private double _windowResizeHeight;
    private double _windowLeft;
    private double _windowTop;

    #endregion
}
