/*
 * Drives a PV post-processing window. Initialize copies loaded padfx status, IU curve and panel
 * into shared StcData and PowerData objects, and builds child view models over those same
 * instances. A PropertyChanged handler on StcData then reruns the STC, criterion, chart and, when
 * present, power calculations after every valid edit. OpenPvDbExplorer starts an explorer process
 * linked over a named pipe. Meanwhile it disables the shell and shows a loading window on its own
 * STA thread. A reply message through the pipe re-enables the shell and closes the process.
 */
using Ion.Tools.Common;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using Ion.PvDb.Core.Models;
using Newtonsoft.Json;
using PvPostProcModule.Interfaces.Criterion;
using PvPostProcModule.Interfaces.Settings;
using PvPostProcModule.Models;
using PvPostProcModule.Models.PadfxDataModels;
using PvPostProcModule.Models.Core;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Models.StcModels;
using Ion.PvDbGui.Core.Commands;
using static PvPostProcModule.Mvvc.Enums.Enums;
using PvPostProcModule.Mvvc.Helper;
using PvPostProcModule.PipeConnection;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using PvPostProcModule.Mvvc.Models;
using PvPostProcModule.Services.ServicePower;
using PvPostProcModule.Services.ServiceStc;
using PvPostProcModule.Translations;
using PvPostProcModule.Mvvc.Views.Windows;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace PvPostProcModule.Mvvc.ViewModels;

public class PvPostProcViewModel : ViewModelBase
{
    private readonly IEventAggregator _eventHub;
    private readonly IDbSettings _dbSettings;
    private readonly IPvDbProcessManager _pvDbProcessManager;
    private readonly NamedPipeClientInternal _namedPipeClient;
    private readonly IIonLogger _logger;
    /// <summary>
    /// Set from the loading thread itself once the window exists, so it can still be null when
    /// CloseLoadView runs; then no shutdown is invoked.
    /// </summary>
    private Dispatcher? _progressDisptacher;
    private LoadingView? _loadingView;
    private Thread? _uiThread;
    public string Version => AppMeta.InformationalVersion ?? "";
    /// <summary>
    /// After a successful Initialize with readable panel data, this holds the same StcData and
    /// panel instances the other view models use.
    /// </summary>
    private PowerData _powerData=new PowerData();
    public PowerData PowerData
    {
        get { return _powerData; }
        set
        {
            _powerData = value;
            RaisePropertyChanged(nameof(PowerData));
        }
    }

    private StcData _stcData = new StcData();
    public StcData StcData
    {
        get { return _stcData; }
        set
        {
            _stcData = value;
            RaisePropertyChanged(nameof(StcData));
        }
    }
    private PvPostProcModule.Models.PadfxDataModels.Panel.Panel _panelData = new PvPostProcModule.Models.PadfxDataModels.Panel.Panel();
    public PvPostProcModule.Models.PadfxDataModels.Panel.Panel PanelData
    {
        get { return _panelData; }
        set
        {
            _panelData = value;
            RaisePropertyChanged(nameof(PanelData));
        }
    }
    /// <summary>
    /// Replaced wholesale in Initialize without a change notification.
    /// </summary>
    public Status Status { get; set; } = new Status();
    /// <summary>
    /// These are assigned only in Initialize. PowerViewModel and ChartPowerViewModel stay null
    /// unless both panel flags are readable.
    /// </summary>
    public StcViewModel StcViewModel { get; set; }
    public CriterionViewModel CriterionViewModel { get; set; }
    public ChartStcViewModel ChartStcViewModel { get; set; }
    public PowerViewModel PowerViewModel { get; set; }
    public ChartPowerViewModel ChartPowerViewModel { get; set; }

    private WindowSizeModel _windowSizeModel = new WindowSizeModel();
    public WindowSizeModel WindowSizeModel
    {
        get => _windowSizeModel;
        set
        {
            _windowSizeModel = value;
            RaisePropertyChanged(nameof(WindowSizeModel));
        }
    }
    private WindowSettingModel _windowSettingModel = new WindowSettingModel();
    public WindowSettingModel WindowSettingModel
    {
        get => _windowSettingModel;
        set
        {
            _windowSettingModel = value;
            RaisePropertyChanged(nameof(WindowSettingModel));
        }
    }
    public DelegateCommand ToggleButtonChangeCommand { get; }
    public DelegateCommand OpenPvDbExplorerCommand { get; }


    public PvPostProcViewModel(IEventAggregator eventHub, IDbSettings dbSettings, IPvDbProcessManager pvDbProcessManager, NamedPipeClientInternal namedPipeClient, IIonLogger logger)
    {
        _eventHub = eventHub;
        _dbSettings = dbSettings;
        _pvDbProcessManager = pvDbProcessManager;
        _namedPipeClient = namedPipeClient;
        _logger = logger;

        ToggleButtonChangeCommand = new DelegateCommand(ToggleChange, null);

        OpenPvDbExplorerCommand = new DelegateCommand(OpenPvDbExplorer, null);

    }
    /// <summary>
    /// Must succeed before OpenPvDbExplorer is used, which reads StcViewModel. Status, IU curve and
    /// panel are assigned before the readability check, so a failed result still leaves them
    /// changed. Any exception is logged and mapped to a file-not-loaded failure.
    /// </summary>
    public Result Initialize(PadfxData padfxData, IManageCriterionService manageCriterionService)
    {
        try
        {
            Status = padfxData.Status;
            StcData.IuCurveData = padfxData.IuCurve;
            PanelData = padfxData.Panel;
            // Both the SO and MO IU curves must be readable. Otherwise it returns before any child
            // view model is created.
            if (!Status.IsIuCurveSoReadable || !Status.IsIuCurveMoReadable)
            {
                return Result.Fail(Translation.MessageBox_CorruptedFile);
            }
            StcViewModel = new StcViewModel(StcData);
            ChartStcViewModel = new ChartStcViewModel(_eventHub, StcData, _logger);
            CriterionViewModel = new CriterionViewModel(StcData, manageCriterionService);


            // Power view models need both panel flags. The handler below tests ChartPowerViewModel
            // for null to skip the power steps when they are absent.
            if (Status.IsPanelSoReadable && Status.IsPanelMoReadable)
            {
                PowerData.Panel = PanelData;
                PowerData.StcData = StcData;
                PowerViewModel = new PowerViewModel(PowerData, _logger);
                ChartPowerViewModel = new ChartPowerViewModel(PowerData, _logger);
            }

            // Computes error status once before subscribing, so HasErrors reflects the loaded
            // inputs on the first change.
            StcViewModel.UpdateErrorInputStatus();
            // Runs on every StcData property change. STC values are calculated first because chart
            // data, criteria and, through the shared StcData in PowerData, the power calculation
            // read them.
            StcData.PropertyChanged += (_, _) =>
            {
                // While inputs have errors nothing is recalculated, and the error status is not
                // refreshed in this handler either.
                if (StcViewModel.HasErrors)
                {
                    return;
                }
                CalculationStc.Calculate(StcData);
                CalculationChartStc.Calculate(StcData);
                CriterionViewModel.LoadCriterionData(StcData);
                ChartStcViewModel.SetChart(StcData);
                if (ChartPowerViewModel is not null)
                {
                    CalculationPower.Calculate(PowerData);
                    CalculationChartPower.Calculate(PowerData);
                }
                ChartStcViewModel.SetVerticalLineAndUChartValue();
                StcViewModel.UpdateErrorInputStatus();
            };

            // Window flags are derived from the same Status that gated the view models above.
            WindowSettingModel.SetModel(Status);

            return Result.Ok();
        }
        catch (Exception e)
        {
            _logger.Error($"Failed to load padfx data: {e}");
            return Result.Fail(Translation.MessageBox_FileIsNotLoaded);
        }
    }
    /// <summary>
    /// Ends any explorer process still held by the manager when the window closes.
    /// </summary>
    public void OnClose()
    {

        _pvDbProcessManager.CloseProcess();
    }

    /// <summary>
    /// Runs the loading window on a separate STA thread with its own Dispatcher.Run loop, so it
    /// keeps rendering while the main thread awaits the pipe. As a background thread it does not
    /// keep the application alive.
    /// </summary>
    private void SetLoadingView()
    {
        WindowSettingModel.IsOpenPvDbExplorerButtonEnabled = false;
        _uiThread = new Thread(() =>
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
    /// Fire-and-forget: callers continue at once. After two seconds it shuts down the loading
    /// thread's dispatcher, which ends Dispatcher.Run and so the thread.
    /// </summary>
    private async void CloseLoadView()
    {
        await Task.Delay(2000);
        _progressDisptacher?.InvokeShutdown();
    }

    /// <summary>
    /// Undoes both disables made by OpenPvDbExplorer and SetLoadingView.
    /// </summary>
    private void RestoreShellAfterFailedOpen()
    {
        WindowSettingModel.IsPostProcShellEnabled = true;
        WindowSettingModel.IsOpenPvDbExplorerButtonEnabled = true;
        CloseLoadView();
    }

    /// <summary>
    /// Only one explorer is allowed; a pipe-connected process blocks a second. Each failing step
    /// restores the shell and shows a message. On success only the loading view closes, and the
    /// shell stays disabled until the pipe reply. The outer catch only logs, so a failure before
    /// the inner try leaves the shell disabled.
    /// </summary>
    private async void OpenPvDbExplorer(object obj)
    {
        try
        {
            if (_pvDbProcessManager.PipeConnectedProcess is not null)
            {
                HelperClass.ShowCustomMessageBox("Existing instance!", CustomMessageBoxType.Ok);
                return;
            }

            SetLoadingView();
            // The main shell stays disabled until a pipe message arrives and ClosePvDbExplorer
            // re-enables it, or until the open fails.
            WindowSettingModel.IsPostProcShellEnabled = false;
            var pathToExe = _dbSettings.GetPvDbExplorerPath();
            try
            {
                var processStarted = _pvDbProcessManager.StartThePvProcess(pathToExe);
                if (processStarted is null)
                {
                    RestoreShellAfterFailedOpen();
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_ChrossThread, CustomMessageBoxType.Ok);
                    return;
                }

                var connected = await _namedPipeClient.ConnectToServer();
                // Registered before the connection result is checked.
                _namedPipeClient.SetOnReceivedAction(OnPvModuleReceiveFromPipeAction);
                if (!connected)
                {
                    RestoreShellAfterFailedOpen();
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_ChrossThread, CustomMessageBoxType.Ok);
                    return;
                }

                // Sends the current STC inputs as a PvModule, so the explorer starts from what the
                // user entered.
                var dataSended = await _namedPipeClient.SendData(StcViewModel.GetPvModuleFromInputs());
                if (!dataSended)
                {
                    RestoreShellAfterFailedOpen();
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_DataSendingError, CustomMessageBoxType.Ok);
                    return;
                }
                CloseLoadView();
            }
            catch (Exception e)
            {
                _logger.Error($"Pv link pipe exception: {e}");
                RestoreShellAfterFailedOpen();
                return;
            }



            _logger.Information("PvDvExplorer was opened");
        }
        catch (Exception e)
        {
            _logger.Error($"Failed to load PvDvExplorer shell: {e}");
        }
    }
    /// <summary>
    /// Pipe messages can arrive off the UI thread. The method re-posts itself to the application
    /// dispatcher and returns, so the rest always runs on the UI thread.
    /// </summary>
    private void OnPvModuleReceiveFromPipeAction(string obj)
    {
        if (!Application.Current.Dispatcher.CheckAccess())
        {
            Application.Current.Dispatcher.BeginInvoke(() => OnPvModuleReceiveFromPipeAction(obj));
            return;
        }
        _logger.Debug($"BaseBrowser: Pipe message was received...");
        // "NULL" means no module was returned. The explorer closes and the inputs stay unchanged.
        if (obj == "NULL")
        {
            ClosePvDbExplorer();
            return;
        }
        // A JSON body replaces the STC inputs, and a null result is ignored. In both cases the
        // explorer is closed afterwards.
        var pvModule = JsonConvert.DeserializeObject<PvModule>(obj);
        if (pvModule is not null)
        {
            StcViewModel.SetPvModuleFromDbExplorer(pvModule);
        }
        ClosePvDbExplorer();
    }
    /// <summary>
    /// Re-enables the shell and the explorer button, then ends the process, which clears the
    /// single-instance guard in OpenPvDbExplorer.
    /// </summary>
    private void ClosePvDbExplorer()
    {
        _logger.Information("PvDvExplorer was closed");
        WindowSettingModel.IsPostProcShellEnabled = true;
        WindowSettingModel.IsOpenPvDbExplorerButtonEnabled = true;
        _pvDbProcessManager.CloseProcess();
    }

    private void ToggleChange(object isToggled)
    {
        // The parameter is the toggle state, inverted. A null parameter counts as false, so null
        // gives IsStcSelected true. true gives false.
        WindowSettingModel.IsStcSelected = !(bool)(isToggled ?? false);
    }
}
