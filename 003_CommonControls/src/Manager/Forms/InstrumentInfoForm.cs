/*
 * Shows one instrument's details in a property grid and drives its firmware update workflow from a
 * status label and two links. The constructor picks which property wrapper to show, parses the
 * instrument's firmware version and builds an UpdateChecker, which may start a background check.
 * The update-action link is the single user entry point: ExecuteUpdateActionAsync reads the
 * checker's state and either rechecks, cancels, downloads or uploads. UpdateUpdateControls then
 * redraws the label and links from that same state, and the download progress events feed the
 * label in between. Closing cancels any running download and detaches from the checker.
 */
using ResourceDealer.Properties;
using Common.Attributes;
using Ion.PvDb.Core;
using Ion.Tools.Common;
using Ion.Tools.Telemetry;
using Ion.Tools.Updates;
using Manager.AppUtility;
using Manager.AppUtility.Telemetry.Firmware;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Main;
using Manager.Main.Updating;
using Manager.Util;
using Manager.WindowsComponents;
using PhyInterface.StructureTranslator.Models;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ion.Tools.Results;
using static Ion.Tools.Results.Error;
using Microsoft.Extensions.DependencyInjection;

namespace Manager.Forms;

public partial class InstrumentInfoForm : XtraForm
{
    #region Instance variables

    /// <summary>
    /// Null when the constructor's try block fails before creating it, so every later use either
    /// checks for null or goes through a path that tests it first.
    /// </summary>
    private UpdateChecker updateChecker;
    /// <summary>
    /// Created fresh for each download in ExecuteUpdateActionAsync and null until the first one,
    /// hence the null-conditional Cancel calls.
    /// </summary>
    private CancellationTokenSource cts;
    /// <summary>
    /// The instrument's firmware version, used both for the upload compatibility gate in
    /// UploadUpdate and for the telemetry record after a download.
    /// </summary>
    private VersionNumber currentVersionNumber;

    private StructureInstrument instrumentData;
    private string selnezoKoda;

    private ITelemetryQueue telemetryQueue;

    #endregion

    #region Properties

    /// <summary>
    /// Same order as the grid sort below, without DocVersion and FuseVersion.
    /// </summary>
    public static string[] ReducedOrderedPropertySet =>
    [
        "Name",
        "Serial",
        "FWVersionForDisplay",
        "ProfilCode",
        "HWVersion",
        "CalibrationDate",
        "MIName",
        "Manufacturer"
    ];

    /// <summary>
    /// Dealer settings captured once per form; they choose the property set, the visibility of the
    /// update controls and whether the automatic check does any work.
    /// </summary>
    private DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;

    #endregion

    #region Instance constructor

    /// <summary>
    /// Shared by the public constructor through this(), so controls exist before any of them are
    /// touched.
    /// </summary>
    private InstrumentInfoForm()
    {
        using var _ = new WaitCursor();

        InitializeComponent();

        // Skipping service resolution at design time keeps the designer from needing the
        // application's service provider.
        if (!DesignMode)
        {
            var serviceProvider = ApplicationInfoBase.Current.ServiceProvider;

            telemetryQueue = serviceProvider.GetRequiredService<ITelemetryQueue>();
        }
    }

    public InstrumentInfoForm(StructureInstrument _instrumentData) : this()
    {
        using var waitCursor = new WaitCursor();

        instrumentData = _instrumentData;

        // All exposes ten properties; Selection exposes eight, omitting Manufacturer and
        // FuseVersion.
        propGridInstrumentInfo.SelectedObject = DealerSpecificProperties.InstrumentInfo_ShowAllProperties
            ? new InstrumentProperties.All(new Instrument(instrumentData))
            : new InstrumentProperties.Selection(new Instrument(instrumentData));

        // Any exception here, from version parsing onward, is logged and leaves the remaining
        // fields unset; UpdateUpdateControls then treats a null updateChecker as "no update UI".
        try
        {
            // Only the text before the first colon is parsed, e.g. "1.4.2:b7" becomes "1.4.2";
            // without a colon the whole string is used.
            currentVersionNumber = instrumentData.SwVersion.Contains(":")
                ? new VersionNumber(instrumentData.SwVersion.Substring(0, instrumentData.SwVersion.IndexOf(':')))
                : new VersionNumber(instrumentData.SwVersion);
            // Null when no instrument definition is found, and that null is passed on to the
            // UpdateChecker.
            selnezoKoda = InterlayerUtils.GetInstrumentDefinition(instrumentData)?.KopaInfoData.KopaItemCode;
            updateChecker = new UpdateChecker(UpdateCategory.Firmware, selnezoKoda, currentVersionNumber,
                FirmwareUpdateHelper.GetDownloadPath(), FirmwareUpdateHelper.GetReleaseNotesDownloadPath(),
                instrumentData.MiName, instrumentData.HwVersion);

            updateChecker.DownloadProgress.PropertyChanged += DownloadProgress_PropertyChanged;

            if (!InterlayerUtils.IsOldGenerationInstrument(instrumentData))
            {
                // Fire-and-forget check; the continuation uses Invoke to run
                // OnCheckForUpdatesCompleted on the form's UI thread, since it may complete on
                // another thread.
                _ = CheckForUpdatesAsync(CancellationToken.None).ContinueWith(_ =>
                {
                    return Invoke(OnCheckForUpdatesCompleted);
                });
            }
        }
        catch
        {
            MLogger.WriteError("Can not read fw version" + instrumentData.SwVersion, true);
        }

        // Runs even after a failure in the try block, so the dealer visibility rules always apply
        // before the form loads.
        InitializeComponent2();
    }

    private void propGridInstrumentInfo_CustomPropertyDescriptors(object sender, DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e)
    {
        // PropertyDescriptorCollection.Sort puts the named properties first in this order and the
        // rest alphabetically; names the wrapper lacks are skipped.
        e.Properties =
            e.Properties.Sort(new[]
            {
                "Name",
                "Serial",
                "FWVersionForDisplay",
                "ProfilCode",
                "HWVersion",
                "DocVersion",
                "FuseVersion",
                "CalibrationDate",
                "MIName",
                "Manufacturer"
            });
    }

    private void InitializeComponent2()
    {
        this.hyperLinkEditViewReleaseNotes.Visible = DealerSpecificProperties.InstrumentInfo_hyperLinkEditViewReleaseNotesVisible(instrumentData);
        this.hyperLinkEditUpdateAction.Visible = DealerSpecificProperties.InstrumentInfo_hyperLinkEditUpdateActionVisible(instrumentData);
        this.labelControlUpdateStatus.Visible = DealerSpecificProperties.InstrumentInfo_labelControlUpdateStatusVisible(instrumentData);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// When the dealer disables checks, this returns an already successful result without asking
    /// the checker, so FoundUpdate stays unset.
    /// </summary>
    private Task<Result> CheckForUpdatesAsync(CancellationToken cancellationToken)
    {
        return DealerSpecificProperties.CheckForUpdates ?
            updateChecker.CheckForUpdateAsync(cancellationToken) :
            Task.FromResult(Result.Ok());
    }

    private void OnButtonCloseClick(object? sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Only busy and value changes matter; other progress properties are ignored to avoid needless
    /// repaints.
    /// </summary>
    private void DownloadProgress_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(IProgressIndicator.IsBusy) or nameof(IProgressIndicator.Value))
        {
            OnDownloadUpdateProgressChange();
        }
    }

    private void OnDownloadUpdateProgressChange()
    {
        // BeginInvoke queues the label change on the UI thread without blocking whoever raised the
        // progress event.
        BeginInvoke(() =>
        {
            // Once the download is no longer busy, the text is left for UpdateUpdateControls to
            // set.
            if (!updateChecker.DownloadProgress.IsBusy)
            {
                return;
            }

            // For example, a ValuePercent of 42.37 formatted with "##.#" gives "42.4", followed by
            // a percent sign.
            labelControlUpdateStatus.Text = Messages.Downloading + updateChecker.DownloadProgress.ValuePercent.ToString("##.#") + '%';
        });
    }

    /// <summary>
    /// The catch keeps any failure from escaping this async void handler, and UpdateUpdateControls
    /// redraws the controls after every completed action.
    /// </summary>
    private async void OnHyperLinkEditUpdateActionOpenLink(object sender, OpenLinkEventArgs e)
    {
        try
        {
            await ExecuteUpdateActionAsync();

            UpdateUpdateControls();
        }
        catch (Exception ex)
        {
            MLogger.WriteError(ex.Message, true);
        }
    }

    /// <summary>
    /// The same link means different things depending on state: no update while idle rechecks, a
    /// busy download cancels, an update not yet downloaded is downloaded, and a downloaded package
    /// on disk is uploaded.
    /// </summary>
    private async Task ExecuteUpdateActionAsync()
    {
        if (updateChecker == null)
        {
            return;
        }

        var progressIndicator = updateChecker.DownloadProgress;
        var update = updateChecker.FoundUpdate;

        if (update == null && updateChecker.State == UpdateChecker.UpdateCheckerState.Idle)
        {
            // Shows the checking text and hides both links, and the 500 ms delay keeps that text
            // on screen at least that long before the check begins.
            OnCheckForUpdates();
            await Task.Delay(500);

            await updateChecker.CheckForUpdateAsync(CancellationToken.None);

            OnCheckForUpdatesCompleted();

            return;
        }

        if (update != null)
        {
            if (progressIndicator.IsBusy)
            {
                // Cancelling makes the awaiting download below finish with a cancellation error,
                // which that branch returns on without logging.
                cts?.Cancel(true);
                UpdateUpdateControls();

                return;
            }

            if (string.IsNullOrEmpty(update.DownloadedPackagePath))
            {
                cts = new CancellationTokenSource();

                // The download task is created before the controls are refreshed and only awaited
                // afterwards.
                var downloadTask = updateChecker.DownloadUpdateAsync(cts.Token);
                OnDownloadUpdateStarted();

                var result = await downloadTask;

                if (result.IsFailed)
                {
                    // A user cancel is not an error; the caller's UpdateUpdateControls shows the
                    // cancelled state instead.
                    if (result.HasError<OperationCanceledError>())
                    {
                        return;
                    }

                    MLogger.WriteError(result, true);
                    MLogger.WriteError(Messages.DownloadingError, true);

                    return;
                }

                // A download can succeed yet produce a corrupt package, so integrity is checked
                // separately and a failure is logged with its own message.
                var checkIntegrityResult = updateChecker.FoundUpdate.CheckDownloadedPackageIntegrity();

                if (checkIntegrityResult.IsFailed)
                {
                    MLogger.WriteError(checkIntegrityResult, true);
                    MLogger.WriteError(Messages.DownloadingCrcError, true);

                    return;
                }

                if (ApplicationInfoBase.Current.SendTelemetry)
                {
                    // Records the product code, the instrument's current firmware version and the
                    // downloaded firmware version.
                    telemetryQueue.Enqueue(new Downloaded(update.ProductCode, currentVersionNumber.ToString(), update.FirmwareVersion));
                }

                OnDownloadUpdateFinished();
            }
            else if (File.Exists(update.DownloadedPackagePath))
            {
                UploadUpdate(updateChecker.FoundUpdate);
            }
        }
    }

    private void OnCheckForUpdates()
    {
        labelControlUpdateStatus.Text = Messages.CheckingForUpdates;
        hyperLinkEditUpdateAction.Visible = false;
        hyperLinkEditViewReleaseNotes.Visible = false;
    }

    private void OnCheckForUpdatesCompleted()
    {
        UpdateUpdateControls();
        Refresh();
    }

    private void OnDownloadUpdateStarted()
    {
        void UpdateUi()
        {
            UpdateUpdateControls();
            Refresh();
        }

        // Marshals to the UI thread only when called from another thread; on the UI thread the
        // refresh runs at once.
        if (this.InvokeRequired)
        {
            BeginInvoke(UpdateUi);
            return;
        }

        UpdateUi();
    }

    private void OnDownloadUpdateFinished()
    {
        void UpdateUi()
        {
            UpdateUpdateControls();
            Refresh();
        }

        // Same marshalling as OnDownloadUpdateStarted, so the finish refresh can be called from
        // any thread.
        if (this.InvokeRequired)
        {
            BeginInvoke(UpdateUi);

            return;
        }

        UpdateUi();
    }

    private void UploadUpdate(IUpdateInfo update)
    {
        UpdateUpdateControls();
        Refresh();

        // Firmware older than the update's compatible version needs confirmation first; e.g.
        // current 2.1 against compatible 3.0 gives CompareTo below zero and the user-data warning.
        var updateSoftwareVersion = new VersionNumber(update.CompatibleVersion);

        if (currentVersionNumber.CompareTo(updateSoftwareVersion) < 0)
        {
            if (!Prompt.ShowMessageBoxQuestionHtml(Messages.UpdateDestroysUserData))
            {
                return;
            }
        }

        var softwareVersion = new VersionNumber(Assembly.GetExecutingAssembly().GetName().Version.ToString(4));
        var update_softwareVersion = new VersionNumber(update.SoftwareVersion);

        if (softwareVersion.CompareTo(update_softwareVersion) < 0)
        {
            Prompt.ShowMessageBoxError(string.Format(Messages.WrongSoftwareVersionNumber, update_softwareVersion, softwareVersion));
            return;
        }

        FirmwareUpdateHelper.TryStartingUpdateUpload(update);
    }

    /// <summary>
    /// Rebuilds the label and both links from the checker's state; with an update found, a busy
    /// download wins over a finished download result, which wins over plain availability.
    /// </summary>
    private void UpdateUpdateControls()
    {
        var update = updateChecker?.FoundUpdate;

        if (update != null)
        {
            var progressIndicator = updateChecker.DownloadProgress;
            var downloadResult = updateChecker.LastDownloadResult;

            if (progressIndicator.IsBusy)
            {
                labelControlUpdateStatus.Text = Messages.StartingDownload;
                hyperLinkEditUpdateAction.Text = Messages.Cancel;
                hyperLinkEditUpdateAction.Visible = DealerSpecificProperties.InstrumentInfo_showUpdateControls(instrumentData);
                hyperLinkEditViewReleaseNotes.Visible = false;
            }
            else if (downloadResult != null)
            {
                hyperLinkEditUpdateAction.Visible = DealerSpecificProperties.InstrumentInfo_showUpdateControls(instrumentData);
                hyperLinkEditViewReleaseNotes.Visible = File.Exists(update.DownloadedReleaseNotesPath);

                // Both a successful download and a passing integrity check are needed before
                // offering the upload.
                if (downloadResult.IsSuccess && update.CheckDownloadedPackageIntegrity().IsSuccess)
                {
                    labelControlUpdateStatus.Text = Messages.NewUpdateReady;
                    hyperLinkEditUpdateAction.Text = Messages.UploadFirmwareToInstrument;
                }
                else if (downloadResult.HasError<OperationCanceledError>())
                {
                    labelControlUpdateStatus.Text = Messages.DownloadCanceled;
                    hyperLinkEditUpdateAction.Text = Messages.DownloadAgain;
                }
                else
                {
                    labelControlUpdateStatus.Text = Messages.ErrorWhenDownloading;
                    hyperLinkEditUpdateAction.Text = Messages.TryDownloadAgain;
                }
            }
            else
            {
                // Only the wording differs between critical and normal updates; the offered action
                // is Download in both cases.
                if (update.Importance == UpdateImportance.Critical)
                {
                    labelControlUpdateStatus.Text = Messages.NewCriticalUpdateAvailable + ' ' + Messages.Version + ": " + updateChecker.FoundUpdate.FirmwareVersion;
                }
                else
                {
                    labelControlUpdateStatus.Text = Messages.NewUpdateAvailable + ' ' + Messages.Version + ": " + updateChecker.FoundUpdate.FirmwareVersion;
                }

                hyperLinkEditUpdateAction.Text = Messages.Download;
                hyperLinkEditUpdateAction.Visible = DealerSpecificProperties.InstrumentInfo_showUpdateControls(instrumentData);

                if (File.Exists(update.DownloadedReleaseNotesPath))
                {
                    hyperLinkEditViewReleaseNotes.Visible = true;
                    hyperLinkEditViewReleaseNotes.Text = update.DownloadedReleaseNotesPath;
                }
                else
                {
                    hyperLinkEditViewReleaseNotes.Visible = false;
                }
            }
        }
        else
        {
            // Covers a failed constructor, leaving the form without any update status.
            if (updateChecker == null)
            {
                labelControlUpdateStatus.Text = string.Empty;
                hyperLinkEditUpdateAction.Visible = false;
                hyperLinkEditViewReleaseNotes.Visible = false;
            }
            else if (updateChecker?.State == UpdateChecker.UpdateCheckerState.Idle)
            {
                labelControlUpdateStatus.Text = Messages.NoUpdatesAvailable;
                hyperLinkEditUpdateAction.Text = Messages.CheckForNewUpdates;
                hyperLinkEditUpdateAction.Visible = DealerSpecificProperties.InstrumentInfo_showUpdateControls(instrumentData);
                hyperLinkEditViewReleaseNotes.Visible = false;
            }
            else if (updateChecker.State == UpdateChecker.UpdateCheckerState.CheckingForUpdate)
            {
                OnCheckForUpdates();
            }
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // The caption comes from Messages at run time rather than from the designer resources.
        hyperLinkEditViewReleaseNotes.Properties.Caption = Messages.ViewReleaseNotes;

        // Syncs the controls with whatever the constructor's background check has reached by load
        // time.
        UpdateUpdateControls();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        // Stops any running download before the form goes away.
        cts?.Cancel(true);

        base.OnClosing(e);

        if (updateChecker != null)
        {
            // Detaching means later progress changes no longer call into this closed form.
            updateChecker.DownloadProgress.PropertyChanged -= DownloadProgress_PropertyChanged;
        }
    }

    #endregion

    /// <summary>
    /// Read-only wrappers for the property grid; each getter reads straight from the Instrument,
    /// and DisplayNameLocalized supplies the localized row captions.
    /// </summary>
    public static class InstrumentProperties
    {
        public class All
        {
            private readonly Instrument instrument;

            public All(Instrument instrument)
            {
                this.instrument = instrument;
            }

            #region Properties

            [DisplayNameLocalized(nameof(Resources.Name), typeof(Resources))]
            public string Name => instrument.Name;

            [DisplayNameLocalized(nameof(Resources.MIName), typeof(Resources))]
            public string MIName => instrument.MIName;

            [DisplayNameLocalized(nameof(Resources.FWVersion), typeof(Resources))]
            public string FWVersionForDisplay => instrument.FWVersionForDisplay;

            [DisplayNameLocalized(nameof(Resources.HWVersion), typeof(Resources))]
            public string HWVersion => instrument.HWVersion;

            [DisplayNameLocalized(nameof(Resources.Serial), typeof(Resources))]
            public string Serial => instrument.Serial;

            [DisplayNameLocalized(nameof(Resources.Manufacturer), typeof(Resources))]
            public string Manufacturer => instrument.Manufacturer;

            [DisplayNameLocalized(nameof(Resources.CalibrationDate), typeof(Resources))]
            public DateTime? CalibrationDate => instrument.CalibrationDate;

            [DisplayNameLocalized(nameof(Resources.ProfilCode), typeof(Resources))]
            public string ProfilCode => instrument.ProfilCode;

            [DisplayNameLocalized(nameof(Resources.HDVersion), typeof(Resources))]
            public string DocVersion => instrument.DocVersion;

            [DisplayNameLocalized(nameof(Resources.FuseVersion), typeof(Resources))]
            public string FuseVersion => instrument.FuseVersion;

            #endregion
        }

        public class Selection
        {
            public Selection(Instrument instrument)
            {
                this.ams = instrument;
            }

            #region Instance variables

            /// <summary>
            /// Read by every property getter in Selection; set once, by the constructor.
            /// </summary>
            private Instrument ams;

            #endregion

            #region Properties

            [DisplayNameLocalized(nameof(Resources.Name), typeof(Resources))]
            public string Name => ams.Name;

            [DisplayNameLocalized(nameof(Resources.MIName), typeof(Resources))]
            public string MIName => ams.MIName;

            [DisplayNameLocalized(nameof(Resources.FWVersion), typeof(Resources))]
            public string FWVersionForDisplay => ams.FWVersionForDisplay;

            [DisplayNameLocalized(nameof(Resources.HWVersion), typeof(Resources))]
            public string HWVersion => ams.HWVersion;

            [DisplayNameLocalized(nameof(Resources.Serial), typeof(Resources))]
            public string Serial => ams.Serial;

            [DisplayNameLocalized(nameof(Resources.CalibrationDate), typeof(Resources))]
            public DateTime? CalibrationDate => ams.CalibrationDate;

            [DisplayNameLocalized(nameof(Resources.ProfilCode), typeof(Resources))]
            public string ProfilCode => ams.ProfilCode;

            [DisplayNameLocalized(nameof(Resources.HDVersion), typeof(Resources))]
            public string DocVersion => ams.DocVersion;

            #endregion
        }
    }
}
