/*
 * Runs the first-use setup for one instrument: it reads the instrument on a background task, sets
 * the default scope and instrument filter from what it reads, lets the user pick a region by hand
 * when no instrument was read, and checks for, downloads and uploads firmware updates. The fields
 * model, Canceller and Worker carry the state of the current read from the button handlers to the
 * Next handler, which cancels a read still running and attaches the page reset as a continuation.
 * Firmware state lives in updateChecker and cts. UpdateUpdateControls and ExecuteUpdateActionAsync
 * need updateChecker and model set, which happens only after the upgrade read has returned an
 * instrument.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using Manager.WindowsComponents;
using Manager.Communication;
using Manager.Util;
using DevExpress.XtraEditors;
using ResourceDealer;
using Manager.Main;
using ResourceDealer.Properties;
using Manager.AppUtility;
using DevExpress.XtraTreeList;
using Manager.AppUtility.InstrumentFilter;
using Ion.Telemetry.Models;
using Manager.DevHelper.Helper;
using Manager.DevHelper.Helper.InstrumentFilter;
using Manager.Helpers.WizardControlHelper;
using Manager.Controls;
using Manager.Main.Updating;
using System.Linq.Expressions;
using System.Reflection;
using DevExpress.XtraEditors.Controls;
using Ion.Tools.Common;
using Ion.Tools.Results;
using Ion.Tools.Telemetry;
using Ion.Tools.Updates;
using Manager.AppUtility.Telemetry.Firmware;
using Ion.Cloud.Auth.Models;
using Microsoft.Extensions.DependencyInjection;

namespace CommonControls.Wizards
{
    public partial class FirstUseWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set true when a read ends because its Canceller was cancelled, and set back to false
        /// each time a new read starts.
        /// </summary>
        public bool WasAborted
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the same Current instance as dealerSpecificProperties below; the update-control
        /// code reads it through this field.
        /// </summary>
        DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;
        ListWizardPageHelper wizardPageList = new ListWizardPageHelper();
        /// <summary>
        /// Resolved in the constructor and used only to queue the Downloaded telemetry event after
        /// a successful download.
        /// </summary>
        private ITelemetryQueue telemetryQueue;
        /// <summary>
        /// Null means no instrument has been read. It is cleared at the start of every read and
        /// whenever Next cancels a read, so code that tests it for null treats a cancelled read as
        /// no instrument.
        /// </summary>
        private InstrumentData model;
        private UpdateChecker updateChecker;
        /// <summary>
        /// Cancels a firmware download only. It is separate from Canceller, which cancels
        /// instrument reads, and stays null until the first download is started.
        /// </summary>
        private CancellationTokenSource cts = null;
        /// <summary>
        /// The item code from the instrument definition, passed to UpdateChecker as the product to
        /// look up.
        /// </summary>
        private string kopaKoda;
        /// <summary>
        /// Parsed from the instrument's SwVersion in ContinueWithUpgradeAsync, then used by
        /// UploadUpdate for the compatibility check and in the download telemetry.
        /// </summary>
        private VersionNumber currentVersionNumber;
        /// <summary>
        /// The Next caption as set by the designer resources, kept so it can be restored after the
        /// instrument page changes it to Skip.
        /// </summary>
        private string nextText;

        /// <summary>
        /// A new source is created for every Connect or Upgrade click, so Next always cancels the
        /// most recent read.
        /// </summary>
        private CancellationTokenSource Canceller { get; set; }
        /// <summary>
        /// Null until Connect or Upgrade is first clicked; WizardControl_NextClick returns early in
        /// that case.
        /// </summary>
        private Task Worker { get; set;}

        readonly DealerSpecificPropertiesBase dealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        /// <summary>
        /// Builds the form, hides the upgrade page when the dealer turns it off, and resolves the
        /// telemetry queue when not in design mode.
        /// </summary>
        public FirstUseWizard()
        {
            InitializeComponent();
            // Read right after InitializeComponent, so it holds the resource-applied caption
            // before any handler replaces it.
            this.nextText = this.wizardControl.NextText;
            this.wizardPageUpgrade.Visible = this.dealerSpecificProperties.ShowFirstUseWizard_FW_UpgradePage;
            // GetRequiredService throws when the service is not registered, so the lookup is
            // skipped in design mode.
            if (!DesignMode)
            {
                var serviceProvider = ApplicationInfoBase.Current.ServiceProvider;
                this.telemetryQueue = serviceProvider.GetRequiredService<ITelemetryQueue>();
                
            }
        }

        /// <summary>
        /// Text written to the log when an instrument read fails.
        /// </summary>
        private const string failedToGetDataFrom = "Can not connect to instrument";

        /// <summary>
        /// Starts an instrument read for the instrument page. The outer catch blocks see only
        /// exceptions from the awaited initialization and the synchronous setup; failures inside
        /// the worker are handled by the worker's own catch blocks.
        /// </summary>
        private async void BtnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Awaited before any UI changes, so if it throws the page keeps its Connect button
                // and no read is started.
                await Manager.DevHelper.Helper.InstrumentFilter.InstrumentHelper.InitializeInstrumentGroupManagerAsync();
                this.marqueeProgressBarControl1.Visible = true;
                this.lblConnectedWith.Visible = true;
                this.lblConnectedWith.Text = Resources.ReadingInstrumentData;
                this.btnConnect.Visible = false;
                // Back is disabled while reading, but Next stays usable; pressing it cancels the
                // read through WizardControl_NextClick.
                this.wizardPageInstrumentInfo.AllowBack = false;
                this.WasAborted = false;
                this.Canceller = new CancellationTokenSource();
                // The token is passed to StartNew as well, so a read cancelled before the task
                // starts never runs its body.
                this.Worker = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // InstrumentData.Get cancels the read when the token is cancelled. The
                        // read then ends without an instrument, which only sets WasAborted and
                        // shows no error.
                        this.model = null;
                        this.model = InstrumentData.Get(this
                            .Canceller);
                        // Runs on the worker thread; the method marshals itself to the UI thread
                        // before touching controls.
                        this.UpdateSetDefaultWizardPage();
                    }
                    catch (Exception) when (this.Canceller.IsCancellationRequested)
                    {
                        // No page reset here: the continuation that WizardControl_NextClick
                        // attached when it cancelled the read does that.
                        this.WasAborted = true;
                    }
                    catch (Exception ex)
                    {
                        // A read that fails without a cancel shows the error, logs it, and then
                        // resets the page so the user can press Connect again.
                        Prompt.ShowMessageBoxError(Messages
                                                       .NotAbleToConnect + Environment
                                                       .NewLine + ex.Message);
                        MLogger.WriteError(failedToGetDataFrom, ex, true);
                        this.UpdateSetDefaultWizardPage();
                    }
                }, this.Canceller.Token);
            }
            catch (InstrumentData.DataTransferException ex)
            {
                Prompt.ShowMessageBoxError(ex.Message);
            }
            catch (InstrumentData.InstrumentException ex)
            {
                Prompt.ShowMessageBoxInfo(ex.Message);
            }
            catch (Exception ex)
            {
                MLogger.WriteError(ex.Message, ex, true);
            }
        }
        /// <summary>
        /// Resets the instrument page after a read and applies what was read. It is called from the
        /// worker, from the NextClick continuation, and from the error path, so it first switches
        /// to the UI thread.
        /// </summary>
        private void UpdateSetDefaultWizardPage()
        {
            // Invoke blocks the worker until the UI thread has run the method, so the worker ends
            // only after the page has been updated.
            if(this.marqueeProgressBarControl1.InvokeRequired)
            {
                this.Invoke(new Action(this.UpdateSetDefaultWizardPage));
                return;
            }
            
            // Model is null after a failed or cancelled read; then only the label changes and no
            // scope or filter is set.
            if (this.model != null)
            {
                // Shows the instrument name and its firmware version, for example the
                // ConnectedWith text, a space, the MiName, a space, the FWVersion text, a colon
                // and the SwVersion string as read.
                this.lblConnectedWith.Text = Resources.ConnectedWith + 
                    " " + this.model
                        .Data.MiName + " " + Resources
                                                  .FWVersion + ":" + this.model
                                                                         .Data
                                                                         .SwVersion;

                // The default scope comes from the instrument's child database region, while the
                // instrument filter below uses the plain region.
                ApplicationSettings.SetDefaultScope(InterlayerUtils.GetInstrumentChildDataBaseRegion(this.model.Data));

                // Try to explicitly set InstrumentFilter for current instrument

                var simpleRegion = InterlayerUtils.GetInstrumentRegion(this.model.Data);

                // The lookup returns a result object instead of throwing; on failure only the
                // first error is traced and the filter is left as it was.
                var instrumentResult = InstrumentHelper.TryGetInstrumentFromNameAndProfile(this.model.Data.MiName, this.model.Data.ProfileCode, simpleRegion);
               
                if (instrumentResult.IsSuccess)
                {
                    Constants.SetInstrumentFilter(instrumentResult.Value, simpleRegion);
                }
                else
                {
                    MLogger.WriteTrace(instrumentResult.Errors.FirstOrDefault()?.ToString());
                }

            }
            else
            {
                this.lblConnectedWith.Text = Messages.NotAbleToConnect;
            }

            // Undoes the Skip caption that wizardControl_SelectedPageChanging sets while no
            // instrument is known.
            this.wizardControl.NextText = this.nextText;

            this.marqueeProgressBarControl1.Visible = false;
            this.btnConnect.Visible = true;
            // Next and Back are enabled whether or not the read succeeded, so the user can always
            // move on.
            this.wizardPageInstrumentInfo.AllowNext = true;
            this.wizardPageInstrumentInfo.AllowBack = true;
        }

        /// <summary>
        /// Starts the read for the upgrade page. It follows the same steps as BtnConnect_Click but
        /// continues into the firmware update check instead of the scope setup.
        /// </summary>
        private void BtnUpgradeFW_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnUpgradeFW.Visible = false;
                this.marqueeProgressBarControl2.Visible = true;
                this.labelControlUpdateStatus.Text = Resources.SearchingForFirmware;
                this.labelControlUpdateStatus.Visible = true;
                this.marqueeProgressBarControl2.Visible = true;
               
                // Back is locked while the instrument is read and the update check runs;
                // ContinueWithUpgradeAsync unlocks it.
                this.wizardPageUpgrade.AllowBack = false;
                this.WasAborted = false;
                this.Canceller = new CancellationTokenSource();
                // The lambda is async, so StartNew returns a Task<Task> and Worker completes at
                // the first await. At that point the upgrade check may still be running, and
                // NextClick already sees the worker as completed.
                this.Worker = Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        this.model = null;
                        // Re-reads the instrument rather than reusing the model from the
                        // instrument page, because model may have been cleared by a cancel.
                        this.model = InstrumentData.Get(this
                            .Canceller, false);
                        // Continues on the UI thread through the InvokeRequired branch of
                        // ContinueWithUpgradeAsync.
                        await ContinueWithUpgradeAsync();
                    }
                    catch (Exception) when (this.Canceller.IsCancellationRequested)
                    {
                        this.WasAborted = true;
                    }
                    catch (Exception ex)
                    {
                        Prompt.ShowMessageBoxError(Messages
                                                       .NotAbleToConnect + Environment
                                                       .NewLine + ex.Message);
                        MLogger.WriteError(failedToGetDataFrom, ex, true);
                    }
                }, this.Canceller.Token);
            }
            catch (InstrumentData.DataTransferException ex)
            {
                Prompt.ShowMessageBoxError(ex.Message);
            }
            catch (InstrumentData.InstrumentException ex)
            {
                Prompt.ShowMessageBoxInfo(ex.Message);
            }
            catch (Exception ex)
            {
                MLogger.WriteError(ex.Message, ex, true);
            }
        }

        /// <summary>
        /// Builds the UpdateChecker for the instrument just read, runs the update check, and then
        /// restores the upgrade page buttons.
        /// </summary>
        private async Task ContinueWithUpgradeAsync()
        {
            if (this.marqueeProgressBarControl2.InvokeRequired)
            {
                // Invoke runs the method again on the UI thread, and the Task it returns is
                // awaited here, so exceptions in the marshalled call reach the caller.
                await (Task)this.Invoke(new Func<Task>(this.ContinueWithUpgradeAsync));
                return;
            }

            // With no instrument, no checker is created and only the page buttons are restored;
            // updateChecker keeps whatever an earlier run left in it.
            if (this.model != null)
            {
                try
                {
                    this.currentVersionNumber =
                        new VersionNumber(this.model.Data.SwVersion
                            .Substring(0, this
                                .model.Data.SwVersion.IndexOf(':')));
                }
                catch
                {
                    var swVersion = this.model.Data.SwVersion.Substring(this.model.Data.SwVersion.LastIndexOf(':') + 1);
                    MLogger.WriteError("Can not read fw version" + this.model.Data.SwVersion, true);
                    this.currentVersionNumber =
                        new VersionNumber(
                            "0.0.0." + swVersion);
                }
                
                // The item code of the instrument definition identifies the product whose firmware
                // releases are looked up.
                this.kopaKoda = InterlayerUtils.GetInstrumentDefinition(this.model.Data).KopaInfoData.KopaItemCode;
                this.updateChecker = new UpdateChecker(
                    UpdateCategory.Firmware,
                    this.kopaKoda,
                    this.currentVersionNumber,
                    FirmwareUpdateHelper.GetDownloadPath(),
                    FirmwareUpdateHelper.GetReleaseNotesDownloadPath(),
                    model.Data.MiName,
                    model.Data.HwVersion
                );

                // Old-generation instruments get a checker but no update check, so their update
                // status label and links are never filled in.
                if (!InterlayerUtils.IsOldGenerationInstrument(this.model.Data))
                {
                    // This runs on the UI thread, so after the await the code resumes on the UI
                    // synchronization context and may touch controls directly.
                    await this.updateChecker.CheckForUpdateAsync(CancellationToken.None);
                    
                    this.OnUpdateCheckerUpdateCheckCompleted();
                }
            }
            // Reached on every path, including no instrument and old-generation instruments, so
            // the page is always unlocked again.
            this.wizardControl.NextText = this.nextText;
            this.marqueeProgressBarControl2.Visible = false;
            this.btnUpgradeFW.Visible = true;
            this.wizardPageUpgrade.AllowNext = true;
            this.wizardPageUpgrade.AllowBack = true;
        }

        /// <summary>
        /// Called after each finished update check to subscribe to download progress and redraw the
        /// update controls.
        /// </summary>
        private void OnUpdateCheckerUpdateCheckCompleted()
        {
            this.CheckAndConnectDownloadEvents();
            this.UpdateUpdateControls();
            this.Refresh();
        }

        /// <summary>
        /// Subscribes only when the check found an update, since only then can a download be
        /// started.
        /// </summary>
        private void CheckAndConnectDownloadEvents()
        {
            if (this.updateChecker.FoundUpdate is not null)
            {
                // The handler is added on every call that finds an update, so after two such
                // checks it runs twice for each progress change.
                this.updateChecker.DownloadProgress.PropertyChanged += this.DownloadProgress_PropertyChanged;
            }
        }

        /// <summary>
        /// Reacts only to changes of Value or IsBusy and ignores the other property notifications.
        /// </summary>
        private void DownloadProgress_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(IProgressIndicator.Value)
                or nameof(IProgressIndicator.IsBusy))
            {
                this.OnDownloadDownloadProgressChange();
            }
        }

        /// <summary>
        /// Posts the progress text to the UI thread without blocking the thread that raised the
        /// change.
        /// </summary>
        private void OnDownloadDownloadProgressChange()
        {
            // this is probably called on separate thread, we need to Invoke to update UI
            this.BeginInvoke(new Action(() =>
            {
                // but when we're just getting Invoked, the downloading ended somehow unexpectedly, so don't update UI with obsolete data
                if (!this.updateChecker.DownloadProgress.IsBusy) { return; }

                // The format has no forced digits, so 42.37 is shown as 42.4 and 0.5 as .5.
                this.labelControlUpdateStatus.Text = Messages.Downloading + this.updateChecker.DownloadProgress.ValuePercent.ToString("##.#") + "%";
            }));
        }

        /// <summary>
        /// Redraws the update controls once a download has been started, using BeginInvoke when
        /// called off the UI thread so the caller does not wait.
        /// </summary>
        private void OnDownloadDownloadStarted()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(UpdateUi));
                return;
            }

            UpdateUi();
            void UpdateUi()
            {
                this.UpdateUpdateControls();
                this.Refresh();
            }
        }

        /// <summary>
        /// Sets the status label and the two links from the checker state; it needs updateChecker
        /// and model set. A found update is shown as downloading, downloaded, cancelled, failed or
        /// available, and no update as none found or still checking.
        /// </summary>
        private void UpdateUpdateControls()
        {
            // Both values are read once, so the branches below work on one snapshot of the
            // checker.
            var update = this.updateChecker.FoundUpdate;
            var downloadResult = this.updateChecker.LastDownloadResult;

            // if there is new update, show download control
            if (update is not null)
            {
                // A running download takes priority over any earlier download result; the action
                // link then cancels it.
                if (this.updateChecker.DownloadProgress.IsBusy)
                {
                    // is busy, show download message
                    this.labelControlUpdateStatus.Text = Messages.StartingDownload;
                    this.hyperLinkEditUpdateAction.Text = Messages.Cancel;
                    this.hyperLinkEditUpdateAction.Visible = this.DealerSpecificProperties.InstrumentInfo_showUpdateControls(this.model.Data);
                    this.hyperLinkEditViewReleaseNotes.Visible = false;
                }
                else if (downloadResult is not null)
                {
                    // Whether the action link shows at all is up to the dealer, for every state
                    // that shows it.
                    this.hyperLinkEditUpdateAction.Visible = this.DealerSpecificProperties.InstrumentInfo_showUpdateControls(this.model.Data);
                    // Release notes are offered only for newer instruments and only when the notes
                    // file is already on disk.
                    this.hyperLinkEditViewReleaseNotes.Visible = !InterlayerUtils.IsOldGenerationInstrument(this.model.Data) && downloadResult is not null && File.Exists(update.DownloadedReleaseNotesPath);

                    // A download counts as ready only when it succeeded and the downloaded package
                    // also passes the integrity check; a cancel is told apart from other failures
                    // by its error type.
                    if (downloadResult.IsSuccess && update.CheckDownloadedPackageIntegrity().IsSuccess)
                    {
                        // is downloaded, show download ready message
                        this.labelControlUpdateStatus.Text = Messages.NewUpdateReady;
                        this.hyperLinkEditUpdateAction.Text = Messages.UploadFirmwareToInstrument;
                    }
                    else if (downloadResult.HasError<Error.OperationCanceledError>())
                    {
                        this.labelControlUpdateStatus.Text = Messages.DownloadCanceled;
                        this.hyperLinkEditUpdateAction.Text = Messages.DownloadAgain;
                    }
                    else
                    {
                        this.labelControlUpdateStatus.Text = Messages.ErrorWhenDownloading;
                        this.hyperLinkEditUpdateAction.Text = Messages.TryDownloadAgain;
                    }
                }
                else
                {
                    // not busy, was not downloaded, show 'found new update' message
                    if (update.Importance == UpdateImportance.Critical)
                    {
                        // Critical and normal updates differ only in the wording of the label;
                        // both show the firmware version found.
                        this.labelControlUpdateStatus.Text = Messages.NewCriticalUpdateAvailable + " " + Messages.Version + ": " + update.FirmwareVersion;
                    }
                    else
                    {
                        this.labelControlUpdateStatus.Text = Messages.NewUpdateAvailable + " " + Messages.Version + ": " + update.FirmwareVersion;
                    }
                    this.hyperLinkEditUpdateAction.Text = Messages.Download;
                    this.hyperLinkEditUpdateAction.Visible = this.DealerSpecificProperties.InstrumentInfo_showUpdateControls(this.model.Data);

                    // The link text is set to the notes file path, so opening the link targets
                    // that local file.
                    if(!InterlayerUtils.IsOldGenerationInstrument(this.model.Data) && File.Exists(update.DownloadedReleaseNotesPath))
                    {
                        this.hyperLinkEditViewReleaseNotes.Visible = this.DealerSpecificProperties.InstrumentInfo_showUpdateControls(this.model.Data);
                        this.hyperLinkEditViewReleaseNotes.Text = update.DownloadedReleaseNotesPath;
                    }
                    else
                    {
                        this.hyperLinkEditViewReleaseNotes.Visible = false;
                    }
                }
            }
            else
            {
                // Idle with no update means the last check found nothing. Any other state means a
                // check is still running, so the action link is hidden.
                if (this.updateChecker.State == UpdateChecker.UpdateCheckerState.Idle)
                {
                    // The action link then offers a new update check, which
                    // ExecuteUpdateActionAsync runs when the checker is idle.
                    this.labelControlUpdateStatus.Text = Messages.NoUpdatesAvailable;
                    this.hyperLinkEditUpdateAction.Text = Messages.CheckForNewUpdates;
                    this.hyperLinkEditUpdateAction.Visible = this.DealerSpecificProperties.InstrumentInfo_showUpdateControls(this.model.Data);
                    this.hyperLinkEditViewReleaseNotes.Visible = false;
                }
                else
                {
                    this.labelControlUpdateStatus.Text = Messages.CheckingForUpdates;
                    this.hyperLinkEditUpdateAction.Visible = false;
                    this.hyperLinkEditViewReleaseNotes.Visible = false;
                }
            }
        }

        /// <summary>
        /// Redraws the update controls after the download task has ended, whatever its result.
        /// </summary>
        private void OnDownloadDownloadFinished()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(UpdateUi));
                return;
            }

            UpdateUi();
            void UpdateUi()
            {
                this.UpdateUpdateControls();
                this.Refresh();
            }
        }

        /// <summary>
        /// Next on the manual region page is enabled only while the focused node has a value, so
        /// the user must pick a region first.
        /// </summary>
        private void TreeListScopes1_FocusedNodeChanged(object sender, EventArgs e)
        {
            var treeList = sender as TreeList;
            // The sender is cast with as, so this expects the event to come from a TreeList.
            this.wizardPageWorkscopeManually.AllowNext = treeList.FocusedValue != null;
        }

        /// <summary>
        /// Handles Next for the three pages that need work before leaving them; other pages move on
        /// with no extra step.
        /// </summary>
        private void WizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // page with instrument info
            if (e.Page == this.wizardPageInstrumentInfo)
            {
                // With an instrument read, its region is already known, so the manual region page
                // is hidden and the wizard passes over it.
                if (this.model != null)
                {
                    this.wizardPageWorkscopeManually.Visible = false;
                }
                
                // Worker stays null when Connect was never pressed; the page is then left with
                // nothing to cancel.
                if (this.Worker == null)
                {
                    return;
                }
                
                var hasCompleted = false;
                // A running read is cancelled and the page moves on without waiting. The
                // continuation runs on the UI context once the worker has ended, and resets the
                // page then.
                if (!this.Worker.IsCompleted)
                {
                    this.model = null;
                    this.Canceller.Cancel();
                    if (!hasCompleted)
                    {
                        this.Worker.ContinueWith(_ =>
                        {
                            this.UpdateSetDefaultWizardPage();
                        }, TaskScheduler.FromCurrentSynchronizationContext());
                        hasCompleted = true;
                    }
                }
                return;
            }
            // page with manual setup of region
            if (e.Page == this.wizardPageWorkscopeManually)
            {
                // Commit is called before leaving so the region chosen in the tree is applied.
                this.treeListScopes1.Commit();
                return;
            }
            // page with Firmware upgrade
            if (e.Page == this.wizardPageUpgrade)
            {
                if (this.Worker == null)
                {
                    return;
                }

                // The same cancel as on the instrument page, with the flag meaning reversed: true
                // means the continuation has not been attached yet.
                var hasCompleted = true;
                if (!this.Worker.IsCompleted)
                {
                    this.model = null;
                    this.Canceller.Cancel();
                    if (hasCompleted)
                    {
                        this.Worker.ContinueWith(async _ =>
                        {
                            await this.ContinueWithUpgradeAsync();
                        }, TaskScheduler.FromCurrentSynchronizationContext());
                        
                        hasCompleted = false;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Runs before each page change: it restores the Next caption, then adjusts the target
        /// page.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            this.wizardControl.NextText = this.nextText;

            // The manual region page gets Next enabled if a region is already set. When the dealer
            // allows only one region, the page is skipped by redirecting to the adjacent page in
            // Pages order, in the direction of travel.
            if(e.Page == this.wizardPageWorkscopeManually)
            {
                if(Constants.CurrentRegion != null)
                    this.wizardPageWorkscopeManually.AllowNext = true;

                if (this.DealerSpecificProperties.isOnlyOneRegionSet)
                {
                    // With the Pages order welcome 0, instrument 1, manual region 2, upgrade 3,
                    // completion 4, a forward move to 2 becomes 3 and a backward move to 2 becomes
                    // 1; the bounds test keeps the index in range.
                    int next = wizardControl.Pages.IndexOf(e.Page) + (e.Direction == DevExpress.XtraWizard.Direction.Backward ? -1 : 1);
                    if (next >= 0 && next < wizardControl.Pages.Count)
                        e.Page = wizardControl.Pages[next];
                }
            }
            else if (e.Page == this.wizardPageInstrumentInfo && model == null)
            {
                // Without an instrument read, Next on the instrument page is labelled Skip;
                // UpdateSetDefaultWizardPage puts the normal caption back.
                this.wizardControl.NextText = Resources.Skip;
            }
        }

        /// <summary>
        /// Runs the action offered by the update link and then redraws the controls; async void, so
        /// every exception is caught and logged here instead of being left to escape the handler.
        /// </summary>
        private async void OnHyperLinkEditUpdateActionOpenLink(object sender, OpenLinkEventArgs e)
        {
            try
            {
                await this.ExecuteUpdateActionAsync();

                this.UpdateUpdateControls();
            }
            catch (Exception ex)
            {
                MLogger.WriteError(ex.Message, false);
            }
        }
        
        /// <summary>
        /// One link serves several actions, chosen from the checker state in the same order as
        /// UpdateUpdateControls checks it. With an update found it cancels a running download,
        /// uploads a ready and intact package, or otherwise starts a download. With no update it
        /// starts a new check, but only when the checker is idle.
        /// </summary>
        private async Task ExecuteUpdateActionAsync()
        {
            var update = this.updateChecker.FoundUpdate;
            if (update is not null)
            {
                // found update
                var progress = this.updateChecker.DownloadProgress;
                var downloadResult = this.updateChecker.LastDownloadResult;

                // cts is null when no download was started from this form, and the
                // null-conditional call then does nothing; Cancel(true) throws on the first
                // callback exception.
                if (progress.IsBusy)
                {
                    // found update - downloading -> cancel
                    this.cts?.Cancel(true);
                    return;
                }
                else if (downloadResult is not null && downloadResult.IsSuccess && update.CheckDownloadedPackageIntegrity().IsSuccess)
                {
                    // found update - downloaded -> upload !
                    this.UploadUpdate(this.updateChecker.FoundUpdate);
                    return;
                }
                else
                {
                    // found update - not downloaded / not finished -> start download
                    this.cts = new CancellationTokenSource();
                    // A new source is made for each download, so a cancel always targets the
                    // latest one.
                    var dlTask = this.updateChecker.DownloadUpdateAsync(this.cts.Token);

                    // The download task has already been started, so the redraw can show the busy
                    // state before the await.
                    this.OnDownloadDownloadStarted();
                    // A failed or cancelled download is not thrown; it comes back as a result,
                    // which UpdateUpdateControls then reads from LastDownloadResult.
                    var downloadSuccessful = (await dlTask).IsSuccess;

                    // Telemetry is queued only for a successful download and only when the
                    // application allows sending it.
                    if (downloadSuccessful && ApplicationInfoBase.Current.SendTelemetry)
                    {
                        TelemetryQueueExtensions.Enqueue(this.telemetryQueue,new Downloaded(update.ProductCode, this.currentVersionNumber.ToString(), update.FirmwareVersion));
                    }

                    this.OnDownloadDownloadFinished();
                }
            }
            else if (this.updateChecker.State == UpdateChecker.UpdateCheckerState.Idle)
            {
                // no update -> start update check
                await this.updateChecker.CheckForUpdateAsync(CancellationToken.None);
                // Same follow-up as after the check in ContinueWithUpgradeAsync, so a newly found
                // update gets its progress handler and its controls.
                this.OnUpdateCheckerUpdateCheckCompleted();
            }
        }

        /// <summary>
        /// Redraws the controls, checks both version rules, and hands the package to
        /// FirmwareUpdateHelper only when both pass.
        /// </summary>
        private void UploadUpdate(IUpdateInfo update)
        {
            this.UpdateUpdateControls();
            this.Refresh();
            // updating from a version older than the compatible one destroys user data, ask first
            var compatibleVersion = new VersionNumber(update.CompatibleVersion);
            if (this.currentVersionNumber.CompareTo(compatibleVersion) < 0)
            {
                if (!Prompt.ShowMessageBoxQuestionHtml(Messages.UpdateDestroysUserData))
                {
                    return;
                }
            }

            // check compatibility of software (assembly version) with the firmware
            var softwareVersion = new VersionNumber(Assembly.GetExecutingAssembly().GetName().Version.ToString(4));
            // GetExecutingAssembly returns the assembly that contains this form, so its four-part
            // version is the one compared here.
            var firmwareCompatibility = new VersionNumber(update.SoftwareVersion);
            if (softwareVersion.CompareTo(firmwareCompatibility) < 0)
            {
                Prompt.ShowMessageBoxError(string.Format(Messages.WrongSoftwareVersionNumber, firmwareCompatibility, softwareVersion));
                return;
            }
            FirmwareUpdateHelper.TryStartingUpdateUpload(update);
        }

        /// <summary>
        /// The release-notes caption is set from the messages at load time instead of from the
        /// designer resources.
        /// </summary>
        private void FirstUseWizard_Load(object sender, EventArgs e)
        {
            this.hyperLinkEditViewReleaseNotes.Properties.Caption = Messages.ViewReleaseNotes;
        }

        /// <summary>
        /// Hides the Cancel button each time the wizard customizes its buttons, in line with
        /// AllowCancel being off on the pages.
        /// </summary>
        private void wizardControl_CustomizeCommandButtons(object sender, DevExpress.XtraWizard.CustomizeCommandButtonsEventArgs e)
        {
            e.CancelButton.Visible = false;
        }

    }
}
