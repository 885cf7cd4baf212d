/*
 * Runs the autotest editor's main window. It is a ribbon MDI container that hosts a welcome page
 * and one AutotestForm per opened file as tabs. It keeps the shared work scope (the region) and
 * the instrument filter in the static Constants in step with whichever tab is active. Files come
 * from a local dialog, the demo folder, the cloud or a connected device, and every route ends in
 * the static OpenFile, which brings forward a tab already showing the same path. A static
 * reference to the last constructed container lets static entry points find their MDI parent. Load
 * subscribes to region and cloud events; FormClosed unsubscribes them and disposes the Rx
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Common;
using CommonControls;
using CommonControls.Cloud;
using CommonControls.ExtendedControls;
using CommonControls.Forms.WinExplorer;
using CommonControls.Forms.UserControls;
using CommonControls.Helper;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;

using IndependentControls;

using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;
using Ion.Tools.Common;
using Ion.Tools.Results;

using InterLayer;
using InterLayer.AreaGroups;
using InterLayer.BaseClasses.Regions;
using InterLayer.Instruments;

using Manager.AppUtility;
using Manager.AppUtility.InstrumentFilter;
using Manager.Communication;
using Manager.Database;
using Manager.Database.Autotests;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.ExtendedControls;
using Manager.Helpers;
using Manager.Main.Communication;
using Manager.Util;
using Manager.WindowsComponents;

using RenleMex;
using RenleMex.Events;
using Manager.Main.Rss;
using Manager.Cloud;

using ResourceDealer.Properties;

using PhyInterface.StructureTranslator.Models;
using Manager.DevHelper;
using Manager.DevHelper.Helper;
using Manager.DevHelper.Helper.InstrumentFilter;

namespace Manager.Autotests
{
    public class AutotestFormContainer : RibbonForm
    {
        /// <summary>
        /// Raised after the user picks a work scope from the scope popup. Both raising sites fill
        /// only SimpleRegion, with the new AutotestDefaultRegion.
        /// </summary>
        public event EventHandler<NewRegionEventArgs> RegionChangedByUser;

        /// <summary>
        /// Payload for RegionChangedByUser. In this class DatabaseRegion is never assigned, so
        /// subscribers get null there.
        /// </summary>
        public class NewRegionEventArgs : EventArgs
        {
            public SimpleRegion SimpleRegion { get; set; }
            public DataBaseRegion DatabaseRegion { get; set; }
        }
        
        /// <summary>
        /// Captured once when the type is initialised. Every dealer toggle used here (cloud
        /// support, instrument filter, language menu, editor permission per region) is read through
        /// this instance.
        /// </summary>
        private static readonly DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;
        /// <summary>
        /// Written only by the constructor. Static methods such as NewAutosequence, OpenFile and
        /// OpenCloudFile use it as their MDI parent when no container is passed.
        /// </summary>
        private static AutotestFormContainer currentAutotestFormContainer = null;
        /// <summary>
        /// Created only when the starting region supports the cloud. It stays null otherwise, and
        /// FormClosed uses that null to know whether the activity-log handler was ever attached.
        /// </summary>
        private CloudActivityLogControl logControl;
        /// <summary>
        /// Replaced by InitializeAreaGroupHandler after load and on every MDI child activation, so
        /// it is always bound to the instrument current at that moment.
        /// </summary>
        private InstrumentAreaGroupGridHandler areaGroupGridHandler;

        /// <summary>
        /// Designer container. Popup menus, the bar manager, the image collection and the document
        /// manager register with it, and Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageHome;
        private DevExpress.XtraBars.BarButtonItem btnOpen;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupFile;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.PopupMenu pmOpen;
        private DevExpress.XtraBars.BarButtonItem btnOpenDemoFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup communicationPageGroup;
        private DevExpress.XtraBars.BarButtonItem downloadButton;
        private DevExpress.XtraBars.BarButtonItem btnCustomInspectionEditor;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageTools;
        private DevExpress.XtraBars.BarButtonItem btnWorkScope;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageSettings;
        private DevExpress.XtraBars.PopupMenu pmWorkScope;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem staticItemWorkscope;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiHome;
        private DevExpress.XtraBars.Ribbon.RibbonPage pageView;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem btnTileHorz;
        private DevExpress.XtraBars.BarButtonItem btnTileVert;
        private DevExpress.XtraBars.BarButtonItem btnCloseAll;
        private DevExpress.XtraBars.BarButtonItem btnResetLayout;
        private DevExpress.XtraBars.BarButtonItem btnSwitchWindows;
        private DevExpress.XtraBars.PopupMenu pmSwitchWindows;
        /// <summary>
        /// Collects the Rx subscriptions made in Load so FormClosed can end them with one Dispose
        /// call.
        /// </summary>
        private readonly CompositeDisposable cloudSubscriptions = new CompositeDisposable();
        private DevExpress.XtraBars.BarButtonItem btnCloud;
        private CommonControls.ExtendedControls.SyncErrorAlertControl syncErrorAlertControl1;
        private DevExpress.XtraBars.BarButtonItem barCloudStatus;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraBars.BarButtonItem btnOpenFromCloud;
        private DevExpress.XtraBars.BarButtonItem btnOpenFromPC;
        private DevExpress.XtraBars.BarButtonItem btnInstrumentFilter;
        private DevExpress.XtraBars.PopupMenu pmInstrumentFilter;
        private DevExpress.XtraBars.BarStaticItem barScopeStaticInstrumentNameAndProfile;
        private SizablePopupContainer instrumentsDropDownPopup;
        private Manager.ExtendedControls.NoEmptyGroupsGridControl instrumentsDropDownGridControl;
        private Manager.ExtendedControls.NoEmptyGroupsGridView instrumentsDropDownGridView;
        private DevExpress.XtraGrid.Columns.GridColumn instrumentsGroupColumn;
        private DevExpress.XtraGrid.Columns.GridColumn instrumentsCaptionColumn;
        private DevExpress.XtraBars.BarButtonItem bbiClearInstrument;
        private DevExpress.XtraBars.BarButtonItem btnLanguage;
        private DevExpress.XtraBars.PopupMenu pmLanguage;
        private DevExpress.XtraBars.BarButtonItem bbiAskInstrument;
        
        /// <summary>
        /// Seeds both the child and the default autotest region from the application-wide current
        /// region, so the editor opens in the scope the rest of the program uses.
        /// </summary>
        public AutotestFormContainer()
        {
            InitializeComponent();
            Icon = DealerSpecificProperties.DealerIcon;
            SimpleRegion defaultRegion = Constants.CurrentRegion;
            Constants.AutotestChildRegion = defaultRegion;
            Constants.AutotestDefaultRegion = defaultRegion;
            // Any later construction overwrites this, so static openers target the newest
            // container.
            currentAutotestFormContainer = this;
            // These two global events are unsubscribed in FormClosed. Without that, the static
            // events would keep calling handlers on this form after it closes.
            Constants.CurrentChildRegionChanged += Constants_CurrentChildRegionChanged;
            Constants.CurrentInstrumentChanged += Constants_CurrentInstrumentChanged;

            // The instrument filter button and the instrument caption in the status bar share one
            // dealer switch: both are shown, or both are hidden.
            var barItemVisibility = DealerSpecificProperties.ShowInstrumentFilterInASE
                ? BarItemVisibility.Always
                : BarItemVisibility.Never;
            btnInstrumentFilter.Visibility = barItemVisibility;
            barScopeStaticInstrumentNameAndProfile.Visibility = barItemVisibility;
        }

        /// <summary>
        /// Delegates to the static NewAutosequence so the same creation path can be called from
        /// outside the form.
        /// </summary>
        private void btnNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewAutosequence();
        }

        /// <summary>
        /// Creates an empty autotest in a new tab. It refuses with a warning when the dealer does
        /// not allow the editor for the current child region. Any exception is shown as a generic
        /// error and logged; it is not rethrown.
        /// </summary>
        static public void NewAutosequence()
        {
            try
            {
                var currentRegion = Constants.AutotestChildRegion;
                if (!DealerSpecificProperties.AllowAutotestEditor(currentRegion))
                {
                    Prompt.ShowMessageBoxWarning(Messages.WrongOperationRegion
                                           + Environment.NewLine
                                           + Messages.SelectRegionForScope);
                    return;
                }

                // The caption is the localized default name passed through
                // RemoveSpecialCharacters. The form is local and has no cloud file information.
                AutotestForm form = new AutotestForm(Manager.Util.MString.RemoveSpecialCharacters(Resources.NewGroupOfAutotests), DataStorageType.Local, null, true, false);
                form.MdiParent = currentAutotestFormContainer;
                form.Show();
            }
            catch (Exception ex)
            {
                Prompt.ShowMessageBoxError(Messages.ErrorOccured);
                MLogger.WriteError("Error create new autotest file", ex);
            }
        }

        /// <summary>
        /// Chooses the open route. The local file dialog is used unless the region supports the
        /// cloud and the settings make the cloud the default save location. Example: cloud
        /// supported but CloudAsDefaultSaveLocation false leads to the local dialog; both true
        /// leads to the cloud browser.
        /// </summary>
        private async void btnOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion) || !ApplicationSettings.ApplicationSettingsPoco.CloudAsDefaultSaveLocation)
                {
                    OpenAutotestDialog();
                    return;
                }

                await OpenCloudAutotestDialog();

            }
            catch (Exception ex)
            {
                MLogger.WriteError("Error while opening autotest file", ex);
            }
        }

        /// <summary>
        /// Lets the user pick an .atmpx file starting in the default data folder. Cancel returns
        /// before the cursor changes. Otherwise the wait cursor is set and the path goes to
        /// OpenFile as local storage.
        /// </summary>
        public void OpenAutotestDialog()
        {
            String fileName = "";
            using (XtraOpenFileDialog fileDialog = new XtraOpenFileDialog())
            {
                fileDialog.DefaultExt = ".atmpx";
                fileDialog.AddExtension = true;
                // After formatting, the filter is the localized label followed by "
                // (*.atmpx)|*.atmpx", the label/pattern pair the dialog expects.
                fileDialog.Filter = String.Format(Resources.DataFiles + " (*.{0})|*.{0}", "atmpx");
                fileDialog.InitialDirectory = CommonData.GetDefaultFolder();

                if (fileDialog.ShowDialog() != DialogResult.Cancel)
                    fileName = fileDialog.FileName;
                else
                    return;
            }
            Cursor.Current = Cursors.WaitCursor;
            OpenFile(fileName, DataStorageType.Local, null);
        }

        /// <summary>
        /// Sequence: close any leftover wait form, show a fresh one, disable the ribbon so no other
        /// command starts during the await, check connectivity, let the user pick a file, download
        /// it, then open it. The finally block re-enables the ribbon and closes the wait form on
        /// every exit, including the early returns.
        /// </summary>
        public async Task OpenCloudAutotestDialog()
        {
            try
            {
                // A wait form left open by an earlier command is closed first, so ShowForm does
                // not meet an existing default splash.
                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                SplashScreenManager.ShowForm(typeof(WaitFormAutoWidth));
                SplashScreenManager.Default.SetWaitFormCaption(Resources.PleaseWait);
                SplashScreenManager.Default.SetWaitFormDescription(Messages.ConnectionToCloud);
                this.ribbon.Enabled = false;

                // On any status other than OK, the localized text for that status is shown and the
                // method returns; the finally block still restores the ribbon.
                CloudTools.CloudConnectivityStatus cloudConnectivityStatus = CloudTools.CheckIfAvailable();
                if (cloudConnectivityStatus != CloudTools.CloudConnectivityStatus.OK)
                {
                    Prompt.ShowMessageBoxError(cloudConnectivityStatus.StringFor(Messages.ResourceManager));
                    return;
                }

                using (CloudOpenDialog view = new CloudOpenDialog(".atmpx"))
                {
                    // Any result other than OK, such as closing the browser, ends the command with
                    // nothing opened.
                    if (view.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // A failed download returns here with no message from this method.
                    Result<(string fileName, IonFile ionFile)> downloadResult = await new CloudCommunication().OpenSelectedCloudFile(view.FocusedCloudFile, this);
                    if (downloadResult.IsFailed)
                    {
                        return;
                    }

                    // The project name of the chosen entry goes into the cloud info that OpenFile
                    // stores in the recently opened cloud files.
                    CloudFileInformation cloudFileInfo = new CloudFileInformation(downloadResult.Value.ionFile, view.FocusedCloudFile.ProjectName);
                    using (new WaitCursor())
                    {
                        OpenFile(downloadResult.Value.fileName, DataStorageType.Cloud, cloudFileInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                
                // Every exception in the whole sequence is reported to the user as a lost cloud
                // connection; only the exception message is logged.
                MLogger.WriteError(ex.Message);

                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                Prompt.ShowMessageBoxError(Messages.ConnectionCloudLost);
                return;
            }
            finally
            {
                this.ribbon.Enabled = true;
                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
            }
        }

        /// <summary>
        /// Rebuilt rather than updated, so the grid handler always starts from the current value of
        /// Constants.CurrentInstrument.
        /// </summary>
        private void InitializeAreaGroupHandler()
        {
            areaGroupGridHandler = new InstrumentAreaGroupGridHandler(instrumentsDropDownGridView, Constants.CurrentInstrument);
        }
        
        /// <summary>
        /// Order matters here. The region handler runs once by hand for the starting region before
        /// it is subscribed; then come the work scopes, languages, welcome tab, dealer toggles and
        /// the instrument groups. An exception in that block is logged and returns early, which
        /// skips demo-file detection and all cloud wiring.
        /// </summary>
        async void AutotestFormContainer_Load(object sender, EventArgs e)
        {
            try
            {
                // Calling the handler directly with the current region fills the scope caption,
                // region-dependent buttons and instrument caption before any change event arrives.
                Constants_AutotestChildRegionChanged(Constants.CurrentRegion, null);
                Constants.AutotestChildRegionChanged += Constants_AutotestChildRegionChanged;

                // Fill the work scope dropbox and trigger the event for childregion_change.
                loadWorkscopes();

                LoadLanguages();

                // AddNewMDI reuses an existing welcome tab, so this creates it only on first load.
                AddNewMDI("Welcome");

                // Turns Open into a plain button, so its drop-down (demo, cloud, PC) is not
                // offered and a click always goes through btnOpen_ItemClick.
                if (DealerSpecificProperties.OEMVersion == CommonData.OEMVersion.NEW_ZEALAND)
                {
                    btnOpen.ButtonStyle = BarButtonStyle.Default;
                }

                if (DealerSpecificProperties.isOnlyOneRegionSet)
                {
                    btnWorkScope.Visibility = BarItemVisibility.Never;
                }

                if (!DealerSpecificProperties.AutoSequenceEditor_RibbonLanguageSettingsAvailable)
                {
                    btnLanguage.Visibility = BarItemVisibility.Never;
                }

                if (DealerSpecificProperties.ShowInstrumentFilterInASE)
                {
                    // The instrument group manager is initialised before
                    // InitializeAreaGroupHandler builds the grid handler, and only when the filter
                    // feature is shown.
                    await InstrumentHelper.InitializeInstrumentGroupManagerAsync();
                    InitializeAreaGroupHandler();
                }
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Error loading autotest Conatiner Form", ex);
                return;
            }
            List<string> files = null;
            // Only files ending in the autotest zip extension count as demo files. A failure while
            // listing the folder leaves files null, which hides the demo button just as an empty
            // or missing folder does.
            if (new DirectoryInfo(Path.Combine(Constants.CommonMyDocumentFolder, "DemoFiles")).Exists)
            {
                try
                {
                    files = Directory.GetFiles(Path.Combine(Constants.CommonMyDocumentFolder, "DemoFiles"))?.Where(x => x.EndsWith(Constants.AUTOTEST_ZIP_FILE_EXTENSION)).ToList();
                }
                catch (Exception)
                {
                    files = null;
                }
            }
            
            // Both buttons are re-evaluated from their conditions. The demo button needs at least
            // one demo file, so a null or empty list hides it.
            btnCustomInspectionEditor.ShowIf(() => DealerSpecificProperties.AllowCustomInspectionEditor(Constants.AutotestChildRegion));
            btnOpenDemoFile.ShowIf(() => files != null && files.Count > 0);

            // The cloud check here takes the region the editor starts in, once; btnCloud and
            // barCloudStatus below are checked again when the region changes.
            if (DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion))
            {
                this.logControl = new CloudActivityLogControl();
                popupControlContainer1.Controls.Clear();
                popupControlContainer1.Controls.Add(logControl);

                // Status and sync-agent events are merged into one signal. Throttle passes the
                // last event only after 100 ms with no new one, then Delay adds 50 ms, and
                // ObserveOn moves the call to the UI thread because it touches bar items. Example:
                // events at 0, 20 and 80 ms produce one call at about 230 ms.
                cloudSubscriptions.Add(Observable.Merge(
                    Event.Get<CloudStatusChanged>().Select(_ => true), 
                    Event.Get<SyncAgentStatusChanged>().Select(_ => true))
                    .Throttle(TimeSpan.FromMilliseconds(100))
                    .Delay(TimeSpan.FromMilliseconds(50))
                    .ObserveOn(this)
                    .Subscribe(_ => OnCloudConnectionChanged()));

                // Item2 of the payload is the failed file. It is handed to OnFileSyncError on the
                // UI thread after a 50 ms delay.
                cloudSubscriptions.Add(Event.Get<FileSyncError>()
                    .Delay(TimeSpan.FromMilliseconds(50))
                    .ObserveOn(this)
                    .Subscribe(a => OnFileSyncError(a.Payload.Item2)));

                // Attached only in this branch, together with the creation of logControl;
                // FormClosed relies on that pairing when detaching.
                CloudAgent.ActivityLog.ListChanged += CloudActivityLog_ListChanged;

                // Sets the cloud buttons and status icon right away instead of waiting for the
                // first status event.
                OnCloudConnectionChanged();
            }

            btnCloud.ShowIf(()=> DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion));
            barCloudStatus.ShowIf(()=> DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion));
        }
        
        /// <summary>
        /// Runs when the autotest child region changes; the sender is the new region. A sender that
        /// is not a SimpleRegion clears the scope caption. Custom-inspection and cloud items are
        /// then re-evaluated for the new region, and the status bar shows that region's stored
        /// instrument.
        /// </summary>
        private void Constants_AutotestChildRegionChanged(object sender, EventArgs e)
        {
            staticItemWorkscope.Caption = sender is SimpleRegion senderRegion ? RegionHelper.GetFirstChildCaption(senderRegion) : null;

            btnCustomInspectionEditor.ShowIf(() => DealerSpecificProperties.AllowCustomInspectionEditor(Constants.AutotestChildRegion));
            btnCloud.ShowIf(()=> DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion));
            barCloudStatus.ShowIf(()=> DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion));


            ApplyDefaultInstrumentForRegion(sender as SimpleRegion);
        }

        /// <summary>
        /// Builds the scope popup, with click handlers for master entries and child entries.
        /// </summary>
        private void loadWorkscopes()
        {
            // If there's only one visible master region, show only its child regions.
            if (InterlayerUtils.GetSupportedRegions().Where(x => x.IsVisible).ToList().Count == 1)
            {
                pmWorkScope.ReloadPopupScopeWorkOnlyChilds(childItem_ItemClick);
            }
            else{
                pmWorkScope.ReloadWorkScopes(scopeItem_ItemClick, childItem_ItemClick);
            }
            
            // After building the popup, top-level entries that are not master regions (the
            // child-only layout lists children directly) are hidden when the dealer forbids the
            // editor for them. Master entries are always kept.
            foreach (BarSubItemLink scopeItem in pmWorkScope.ItemLinks)
            {
                DataBaseRegion masterRegion = scopeItem.Item.Tag as DataBaseRegion;
                if (!masterRegion.IsMasterRegion && !DealerSpecificProperties.AllowAutotestEditor(masterRegion.GetSimpleRegion()))
                {
                    scopeItem.Item.Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Adds one entry per supported culture, sorted by native name. The Tag holds the
        /// CultureInfo that Language_ItemClick reads back, and the entry for the running culture is
        /// drawn bold.
        /// </summary>
        private void LoadLanguages()
        {
            var cultures = DealerSpecificProperties.GetSupportedCultures().OrderBy(x => x.NativeName);
            foreach (var culture in cultures)
            {
                BarButtonItem item = new BarButtonItem();
                item.ItemAppearance.Normal.Font = new Font("Helvetica", 8f);
                item.Name = culture.NativeName;
                item.Caption = culture.NativeName;
                item.Tag = culture;

                if (culture.Name == CultureInfo.CurrentCulture.Name)
                {
                    item.ItemAppearance.Normal.Font = new Font(item.ItemAppearance.Normal.Font, FontStyle.Bold);
                }

                item.ItemClick += Language_ItemClick;
                pmLanguage.AddItem(item);
            }
        }

        /// <summary>
        /// Ignores clicks that carry no culture or pick the culture already running. Otherwise it
        /// moves the bold marker, switches this thread's culture for later formatting and resource
        /// lookups, and stores the choice in Program.ini.
        /// </summary>
        private void Language_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!(e.Item is BarButtonItem item) || !(item.Tag is CultureInfo selectedCulture) || selectedCulture.Name == CultureInfo.CurrentCulture.Name)
                    return;

                // Every entry is reset to regular first, so exactly the clicked entry ends up
                // bold.
                pmLanguage.ItemLinks
                    .OfType<BarButtonItemLink>()
                    .ForEach(link => link.Item.ItemAppearance.Normal.Font = new Font(link.Item.ItemAppearance.Normal.Font, FontStyle.Regular));

                e.Item.ItemAppearance.Normal.Font = new Font(e.Item.ItemAppearance.Normal.Font, FontStyle.Bold);

                Thread.CurrentThread.CurrentCulture = selectedCulture;
                Thread.CurrentThread.CurrentUICulture = selectedCulture;

                IniFile ini = new IniFile(Constants.ApplicationDataFolder + "\\Program.ini");
                // The write and the restart prompt happen only when the stored value differs.
                // Example: the ini holds "de" while the app runs in English; picking Deutsch
                // switches the thread culture but shows no prompt.
                if (ini.Read("Language") != selectedCulture.Name)
                {
                    ini.Write("Language", selectedCulture.Name);
                    Prompt.ShowMessageBoxInfo(Messages.PleaseRestart);
                }
            }
            catch
            {
                MLogger.WriteError("Error setting culture");
            }
        }

        // When a sub-item in the work scope toolbar ( = the child) is clicked. ie a region is changed.
        private void childItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A child region was chosen. Steps in order: set the default region, persist it as the
            // default scope, try to auto-pick a lone instrument, close the popup, bring the
            // welcome tab forward, re-run the activation logic, switch the child region, and
            // notify listeners.
            if (e.Item != null)
            {
                DataBaseRegion region = e.Item.Tag as DataBaseRegion;

                if (region != null)
                {
                    Constants.AutotestDefaultRegion = region.GetSimpleRegion();

                    ApplicationSettings.SetDefaultScope(region);
                    TryAutoSelectSingleInstrumentProfile(region.GetSimpleRegion());

                    pmWorkScope.HidePopup();
                    AddNewMDI("Welcome");
                    // The handler ignores its arguments and works from ActiveMdiChild, which is
                    // the welcome page after AddNewMDI. That is why nulls can be passed.
                    AutotestFormContainer_MdiChildActivate(null, null);
                    Constants.AutotestChildRegion = region.GetSimpleRegion();
                    RegionChangedByUser?.Invoke(this, new NewRegionEventArgs() { SimpleRegion = Constants.AutotestDefaultRegion });
                }
            }
        }

        // When the root-item is clicked. ie the parent work scope is changed.
        private void scopeItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A master region was chosen. The scope is only applied when a child is known for it:
            // either one is already stored in ScopeWorkDictionary, or the master has exactly one
            // child and that child is stored here. The offset is null when nothing is stored.
            if (e.Item != null)
            {
                DataBaseRegion masterRegion = e.Item.Tag as DataBaseRegion;
                int? offset = ApplicationSettings.ApplicationSettingsPoco.ScopeWorkDictionary.GetChildRegion(masterRegion.Id);

                // Set before any check, so even when no switch follows, the default region already
                // points at the chosen master.
                Constants.AutotestDefaultRegion = masterRegion.GetSimpleRegion();
                // masterRegion only has one childregion : auto select that one region
                if (!offset.HasValue && masterRegion.ChildRegions.Count == 1)
                {
                    ApplicationSettings.SetDefaultScope(masterRegion.ChildRegions[0]);
                    TryAutoSelectSingleInstrumentProfile(masterRegion.ChildRegions[0].GetSimpleRegion());
                }

                // Looked up again after the single-child step. When it still finds no child for
                // this master (for example three children and none saved), the popup stays open
                // for the user to choose a child.
                if (ApplicationSettings.ApplicationSettingsPoco.ScopeWorkDictionary.GetChildRegion(masterRegion.Id) != null)
                {
                    ApplicationSettings.SetDefaultScope(masterRegion.Id);
                    SimpleRegion defaultChildRegion = ApplicationSettings.GetDefaultChildRegion();
                    if (defaultChildRegion != null)
                    {
                        TryAutoSelectSingleInstrumentProfile(defaultChildRegion);
                    }
                    
                    pmWorkScope.HidePopup();
                    AddNewMDI("Welcome");
                    AutotestFormContainer_MdiChildActivate(null, null);
                    RegionChangedByUser?.Invoke(this, new NewRegionEventArgs() { SimpleRegion = Constants.AutotestDefaultRegion });
                }
            }
        }


        /// <summary>
        /// Before the scope popup opens, it bolds the master whose id equals the saved DefaultScope
        /// and, under each master, the child saved for that master. Every other entry is drawn
        /// regular.
        /// </summary>
        private void pmScopeWork_Popup(object sender, EventArgs e)
        {
            foreach (BarSubItemLink menu in pmWorkScope.ItemLinks)
            {
                int masterRegionID = ((DataBaseRegion)menu.Item.Tag).Id;

                // make masterRegion bold when it's the currently selected masterRegion.
                if (masterRegionID == ApplicationSettings.ApplicationSettingsPoco.DefaultScope)
                {
                    menu.Item.ItemAppearance.Normal.Font = new Font(menu.Item.ItemAppearance.Normal.Font, FontStyle.Bold);
                }
                else
                {
                    menu.Item.ItemAppearance.Normal.Font = new Font(menu.Item.ItemAppearance.Normal.Font, FontStyle.Regular);
                }

                foreach (BarItemLink link in menu.Item.ItemLinks)
                {
                    // make childRegion bold when it's the current defaultChildRegion for the specific masterRegion
                    if (ApplicationSettings.ApplicationSettingsPoco.ScopeWorkDictionary.GetChildRegion(masterRegionID) == ((DataBaseRegion)link.Item.Tag).Id)
                    {
                        link.Item.ItemAppearance.Normal.Font = new Font(link.Item.ItemAppearance.Normal.Font, FontStyle.Bold);
                    }
                    else
                    {
                        link.Item.ItemAppearance.Normal.Font = new Font(link.Item.ItemAppearance.Normal.Font, FontStyle.Regular);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the application settings, then unhooks every handler this form attached to static
        /// or global sources and ends the Rx subscriptions. Otherwise those sources would keep
        /// calling into the disposed form.
        /// </summary>
        void AutotestFormContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            ApplicationSettings.Serialize();
            Constants.AutotestChildRegionChanged -= Constants_AutotestChildRegionChanged;
            Constants.CurrentChildRegionChanged -= Constants_CurrentChildRegionChanged;
            Constants.CurrentInstrumentChanged -= Constants_CurrentInstrumentChanged;
            // The handler was attached only when logControl was created, so the same null test
            // decides whether to detach it.
            if (logControl != null)
                CloudAgent.ActivityLog.ListChanged -= CloudActivityLog_ListChanged;
            cloudSubscriptions.Dispose();
        }

        void AutotestFormContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void ribbon_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            // Suppresses the ribbon's right-click customization menu.
            e.ShowCustomizationMenu = false;
        }

        /// <summary>
        /// Applies the instrument stored for the current child region as the global filter, or
        /// clears the filter for that region when none is found. The caption then shows whatever
        /// Constants.CurrentInstrument holds afterwards.
        /// </summary>
        private void LoadDefaultInstrumentProfile()
        {
            Result<FullInstrumentProfile> result = InstrumentHelper.GetInstrumentForRegion(Constants.AutotestChildRegion);
            if (result.IsSuccess)
            {
                Constants.SetInstrumentFilter(result.Value, Constants.AutotestChildRegion);
            }
            else
            {
                Constants.ClearInstrumentFilter(Constants.AutotestChildRegion);
            }

            SetCurrentInstrumentCaptionToStatusBar(Constants.CurrentInstrument);
        }

        /// <summary>
        /// Three cases. On the welcome tab, the scope is restored from the saved scope entry and
        /// the stored instrument is loaded. On an autotest tab, the scope follows the file's header
        /// region. On any other tab, the custom inspection button is hidden. The grid handler is
        /// rebuilt in all three cases but not when no child is active.
        /// </summary>
        void AutotestFormContainer_MdiChildActivate(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }

            if (ActiveMdiChild.Tag != null && ActiveMdiChild.Tag.Equals("Welcome"))
            {

                if (Constants.AutotestDefaultRegion != null)
                {
                    // Finds the saved entry whose master id equals the default region's id.
                    // Example: default region 4 with saved entry {Region 4, ChildRegion 9} makes
                    // both the default and the child region the SimpleRegion of child 9.
                    ScopeWork tmp = ApplicationSettings.ApplicationSettingsPoco.ScopeWorkDictionary?.FirstOrDefault(x => x.Region == Constants.AutotestDefaultRegion.Id);
                    if (tmp != null)
                    {
                        SimpleRegion region = global::InterLayer.InterLayer.IntLayer.DbRegions.GetById(tmp.Region).ChildRegions.GetById(tmp.ChildRegion).GetSimpleRegion();
                        Constants.AutotestDefaultRegion = region;
                        Constants.AutotestChildRegion = region;
                    }
                }
                LoadDefaultInstrumentProfile();
            }
            else
            {
                AutotestForm autotestForm = ActiveMdiChild as AutotestForm;
                if (autotestForm != null)
                {
                    // Switching tabs switches the scope: each autotest tab carries its own region
                    // in its template header.
                    SimpleRegion childRegion = autotestForm.GetAutotestTemplate().Header.DatabaseRegion;
                    Constants.AutotestChildRegion = childRegion;


                    SimpleRegion region = childRegion;
                    // An instrument shown in this tab that is not in the file's region is cleared
                    // from the tab only; the global filter is left as it is.
                    if (autotestForm.DisplayedInstrument != null && !InstrumentHelper.IsInRegion(autotestForm.DisplayedInstrument, region))
                    {
                        autotestForm.SetInstrumentFilter(null);
                    }

                    SetCurrentInstrumentCaptionToStatusBar(autotestForm.DisplayedInstrument);
                }
                else
                {
                    btnCustomInspectionEditor.Visibility = BarItemVisibility.Never;
                }
            }

            InitializeAreaGroupHandler();

        }

        /// <summary>
        /// Opens an .atmpx file from the demo folder. If the folder path cannot be built, the click
        /// is ignored; Cancel also ends it. The chosen file is opened as local storage.
        /// </summary>
        private void btnOpenDemoFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            String fileName = "";
            using (XtraOpenFileDialog fileDialog = new XtraOpenFileDialog())
            {
                fileDialog.DefaultExt = ".atmpx";
                fileDialog.AddExtension = true;
                fileDialog.Filter = String.Format(Resources.DataFiles + " (*.{0})|*.{0}", "atmpx");
                try
                {
                    fileDialog.InitialDirectory = Path.Combine(Constants.CommonMyDocumentFolder, "DemoFiles");
                }
                catch (Exception)
                {
                    return;
                }
                if (fileDialog.ShowDialog() != DialogResult.Cancel)
                    fileName = fileDialog.FileName;
                else
                    return;
                
                OpenFile(fileName, DataStorageType.Local, null);
            }
        }

        /// <summary>
        /// Opens the connection dialog with autotests enabled. A model it reports is offered as an
        /// instrument filter, and any file it asks to open goes to OpenFile as a local file.
        /// instrumentData is always null when it is assigned to the form's Model.
        /// </summary>
        private void DownloadButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            InstrumentData instrumentData = null;

            try
            {
                using (ConnectForm form = new ConnectForm
                {
                    ShowAutotests = true
                })
                {
                    form.ModelChanged += (_, args) =>
                    {
                        StructureInstrument data = args?.Data;
                        if (data != null)
                        {
                            // Called with defaults, so neither interactive nor forced: it does
                            // nothing when a current instrument is already set.
                            ApplyInstrumentFilter(data);
                        }
                    };
                    form.Model = instrumentData;
                    // The callback receives the path as an object, opens it and returns 0 to the
                    // dialog.
                    form.OpenAutotestForm = value =>
                    {
                        OpenFile(value as string, DataStorageType.Local, null);
                        return 0;
                    };
                    if (!form.IsDisposed)
                    {
                        form.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Prompt.ShowMessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Opens a file in the given container, or in the last constructed one, and does nothing if
        /// neither exists. The file is added to the matching recent list before the duplicate
        /// check, so reopening an already open file still records it. An already open path only
        /// activates its tab.
        /// </summary>
        public static void OpenFile(string fileName, DataStorageType storageType, ICloudFileInfo cloudFileInfo, AutotestFormContainer container = null)
        {
            if (container == null)
            {
                container = currentAutotestFormContainer;
            }

            if (container == null)
            {
                return;
            }

            if (cloudFileInfo == null)
            {
                SettingsHelper.AddFileToRecentlyOpenedAutotests(fileName);
            }
            else
            {
                SettingsHelper.AddCloudFileToRecentlyOpenedAutotests(cloudFileInfo);
            }


            foreach (Form child in container.MdiChildren)
            {
                try
                {
                    // String.Equals is ordinal and case-sensitive, so "C:\A.atmpx" and
                    // "c:\a.atmpx" count as different files and open two tabs. An exception for
                    // one child is logged and the loop goes on with the next.
                    if (child is AutotestForm form && form.GetAutotestTemplate() != null && form.GetAutotestTemplate().FileArchiveInfo.FileInfo.FullName.Equals(fileName))
                    {
                        form.Activate();
                        return;
                    }
                }
                catch
                {
                    MLogger.WriteError("Can not open autotest file (" + fileName + ").");
                }
            }

            try
            {
                // The cloud info is wrapped in a new CloudFileInformation for the form. The form
                // is shown only if it is not already disposed once construction ends.
                AutotestForm formAutatest = new AutotestForm(fileName, storageType, cloudFileInfo != null ? new CloudFileInformation(cloudFileInfo) : null, false, false){ MdiParent = container };
                if (!formAutatest.IsDisposed)
                {
                    formAutatest.Show();
                }
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Can not open file", ex);
            }
        }

        /// <summary>
        /// Opens a cloud file that is already known, with no browser dialog. It checks
        /// connectivity, fetches the file's content info, downloads it and opens it as cloud
        /// storage. It shows no wait form and does not disable the ribbon, unlike the dialog paths.
        /// </summary>
        public static async Task OpenCloudFile(ICloudFileInfo file, AutotestFormContainer container = null)
        {
            if (container == null)
            {
                container = currentAutotestFormContainer;
            }

            if (container == null)
            {
                return;
            }


            CloudTools.CloudConnectivityStatus cloudConnectivityStatus = CloudTools.CheckIfAvailable();
            if (cloudConnectivityStatus != CloudTools.CloudConnectivityStatus.OK)
            {
                Prompt.ShowMessageBoxError(cloudConnectivityStatus.StringFor(Messages.ResourceManager));
                return;
            }

            // A failed lookup is only logged, with all error messages joined by "; ". The user
            // sees no dialog.
            Result<IonFileFolder> isContentSyncedCheck = await file.GetContentInfo();
            if (isContentSyncedCheck.IsFailed)
            {
                MLogger.WriteError("Failed to open file.");
                MLogger.WriteError(string.Join("; ", isContentSyncedCheck.Errors.Select(a => a.Message)));
                return;
            }

            // The (IonFile)(object) cast is checked at run time against the object GetContentInfo
            // actually returned.
            Result<(string fileName, IonFile ionFile)> downloadResult = await new CloudCommunication().OpenSelectedCloudFile(new CloudFileItem((IonFile)(object)isContentSyncedCheck.Value, file.ProjectName), container);
            if (downloadResult.IsFailed)
            {
                return;
            }

            OpenFile(
                downloadResult.Value.fileName,
                DataStorageType.Cloud,
                new CloudFileInformation(file),
                container);
        }

        /// <summary>
        /// Looks up the open form named "CustomInspectionContainer" and creates the editor only if
        /// none exists. If one is open, the user is told so and that same form is shown again.
        /// </summary>
        private void btnCustomInspectionEditor_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form form = Application.OpenForms["CustomInspectionContainer"];

            if (form == null)
            {
                form = new CustomInspectionDefinitionContainer();
            }
            else
            {
                Prompt.ShowMessageBoxInfo(Messages.WindowAlreadyOpened);
            }

            form.Show();
        }

        /// <summary>
        /// Only "Welcome" is supported; any other name returns false. An existing welcome tab is
        /// activated. Otherwise a new WelcomePage is created with Tag "Welcome", the marker that
        /// MdiChildActivate and this loop look for.
        /// </summary>
        private bool AddNewMDI(string page)
        {
            try
            {
                if (page == "Welcome")
                {
                    foreach (Form mdi in MdiChildren)
                    {
                        try
                        {
                            // A child whose Tag is null throws here; the empty catch skips it and
                            // the search goes on.
                            if (mdi.Tag.Equals("Welcome"))
                            {
                                mdi.Activate();
                                return true;
                            }
                        }
                        catch
                        {
                        }
                    }

                    WelcomePage form = new WelcomePage
                    {
                        Text = Resources.HomeCaption,
                        Tag = "Welcome",
                        MdiParent = this
                    };
                    form.Show();
                    form.Activate();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Add new mdi error", ex);
                return false;
            }
        }

        private void bbiHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddNewMDI("Welcome");
        }

        private void TabbedView1_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs e)
        {
            // Side-by-side document groups are not allowed here.
            e.Menu.Remove(TabbedViewControllerCommand.NewHorizontalDocumentGroup);
            e.Menu.Remove(TabbedViewControllerCommand.NewVerticalDocumentGroup);
        }

        /// <summary>
        /// Inside one update batch, the layout is reset to a single group, the active document is
        /// moved into a new group, and the groups are laid out horizontally. AllowViewButtons
        /// enables this only with two or more documents.
        /// </summary>
        private void btnTileHorz_ItemClick(object sender, ItemClickEventArgs e)
        {
            documentManager1.BeginUpdate();
            tabbedView1.Controller.ResetLayout();
            tabbedView1.Controller.CreateNewDocumentGroup(tabbedView1.ActiveDocument as Document);
            tabbedView1.Orientation = Orientation.Horizontal;
            documentManager1.EndUpdate();
        }

        /// <summary>
        /// Same as horizontal tiling but with vertical orientation; enabled under the same
        /// two-document rule.
        /// </summary>
        private void btnTileVert_ItemClick(object sender, ItemClickEventArgs e)
        {
            documentManager1.BeginUpdate();
            tabbedView1.Controller.ResetLayout();
            tabbedView1.Controller.CreateNewDocumentGroup(tabbedView1.ActiveDocument as Document);
            tabbedView1.Orientation = Orientation.Vertical;
            documentManager1.EndUpdate();
        }

        private void btnCloseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            tabbedView1.Controller.CloseAll();
        }

        private void btnResetWindowLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            tabbedView1.Controller.ResetLayout();
        }

        private void tabbedView1_DocumentAdded(object sender, DocumentEventArgs e)
        {
            AllowViewButtons();
        }

        /// <summary>
        /// Example: with one document, tiling is disabled and close-all, reset and switch are
        /// enabled; with none, all five are disabled. Runs after every document is added or closed.
        /// </summary>
        private void AllowViewButtons()
        {
            bool documentCountIsAtLeastTwo = tabbedView1.Documents.Count >= 2;
            btnTileHorz.Enabled = documentCountIsAtLeastTwo;
            btnTileVert.Enabled = documentCountIsAtLeastTwo;
            btnCloseAll.Enabled = tabbedView1.Documents.Count != 0;
            btnResetLayout.Enabled = tabbedView1.Documents.Count != 0;
            btnSwitchWindows.Enabled = tabbedView1.Documents.Count != 0;
        }

        private void tabbedView1_DocumentClosed(object sender, DocumentEventArgs e)
        {
            AllowViewButtons();
        }

        private void pmSwitchWindows_Popup(object sender, EventArgs e)
        {
            // The menu is rebuilt from the current documents each time it opens. The rebuild runs
            // on the UI thread before the popup event returns, so the menu never opens half filled.
            Task getDocumentTask = new Task(() =>
            {
                // The sender is the popup being opened. Its links are cleared so entries from
                // earlier openings do not pile up.
                PopupMenu menu = sender as PopupMenu;
                menu.ClearLinks();

                foreach (BaseDocument document in tabbedView1.Documents)
                {
                    // Each entry's Tag holds the document, which DocItem_ItemClick reads back to
                    // activate that tab.
                    BarButtonItem item = new BarButtonItem();
                    item.ItemAppearance.Normal.Font = new Font("Helvetica", 8f);
                    item.Name = document.Caption;
                    item.Caption = document.Caption;
                    item.Tag = document;
                    item.Enabled = true;
                    item.ItemClick += DocItem_ItemClick;
                    menu.AddItem(item);
                }
            });
            getDocumentTask.RunSynchronously();
            getDocumentTask.Wait();
        }

        private void DocItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Activates the tab stored in the entry's Tag.
            tabbedView1.Controller.Activate(e.Item.Tag as Document);
        }

        /// <summary>
        /// Shows a wait form, then downloads MarketingLinks.xml from the dealer's marketing folder
        /// and opens its CloudLocation through the shell. A missing document or location shows a
        /// cannot-connect message.
        /// </summary>
        private void btnCloud_ItemClick(object sender, ItemClickEventArgs e)
        {
            SplashScreenManager.ShowForm(typeof(WaitFormAutoWidth));
            SplashScreenManager.Default.SetWaitFormCaption(Resources.PleaseWait);
            SplashScreenManager.Default.SetWaitFormDescription(Messages.ConnectionToCloud);
            string cloudLocation = "";

            try
            {
                // The request runs in a started Task, so the outer try only covers creating and
                // starting it. Errors during the request are caught and reported inside the task
                // itself.
                Task cloudDownloadTask = new Task(() =>
                {

                    try
                    {
                        // The URL is the marketing folder, then
                        // ApplicationInfoBase.Current.MesmKopaKoda, then "/MarketingLinks.xml".
                        XDocument xmlDoc = HttpRequestHelper.GetXDocument(DealerSpecificProperties.MarketingSettingFolder + ApplicationInfoBase.Current.MesmKopaKoda + "/MarketingLinks.xml");
                        if (xmlDoc == null)
                        {
                            Prompt.ShowMessageBoxInfo(Resources.CanNotConnectToServer);
                            return;
                        }
                        
                        MarketingLinks marketingLinks = new MarketingLinks(xmlDoc);

                        cloudLocation = marketingLinks.CloudLocation;
                        if (cloudLocation == null)
                        {
                            Prompt.ShowMessageBoxInfo(Resources.CanNotConnectToServer);
                            return;
                        }
                        Process.Start(cloudLocation);

                    }
                    catch
                    {
                        Prompt.ShowMessageBoxError(Resources.CanNotConnectToServer);
                        MLogger.WriteError(Resources.CanNotConnectToServer + " on location " + cloudLocation);
                    }
                });
                cloudDownloadTask.Start();
            }
            catch (Exception ex)
            {
                MLogger.WriteError(ex.Message);

                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                Prompt.ShowMessageBoxError(ex.Message);
                return;
            }
            finally
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
            }
        }

        /// <summary>
        /// Same sequence as OpenCloudAutotestDialog, with a wait form, disabled ribbon,
        /// connectivity check, browser, download and open. The one difference is that the cloud
        /// info is built with an empty project name instead of the chosen entry's project.
        /// </summary>
        private async void btnOpenFromCloud_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }

                SplashScreenManager.ShowForm(typeof(WaitFormAutoWidth));
                SplashScreenManager.Default.SetWaitFormCaption(Resources.PleaseWait);
                SplashScreenManager.Default.SetWaitFormDescription(Messages.ConnectionToCloud);
                this.ribbon.Enabled = false;

                CloudTools.CloudConnectivityStatus cloudConnectivityStatus = CloudTools.CheckIfAvailable();
                if (cloudConnectivityStatus != CloudTools.CloudConnectivityStatus.OK)
                {
                    Prompt.ShowMessageBoxError(cloudConnectivityStatus.StringFor(Messages.ResourceManager));
                    return;
                }

                using (CloudOpenDialog view = new CloudOpenDialog(".atmpx"))
                {
                    if (view.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    Result<(string fileName, IonFile ionFile)> downloadResult = await new CloudCommunication().OpenSelectedCloudFile(view.FocusedCloudFile, this);
                    if (downloadResult.IsFailed)
                    {
                        return;
                    }

                    using (new WaitCursor())
                    {
                        OpenFile(downloadResult.Value.fileName, DataStorageType.Cloud, new CloudFileInformation(downloadResult.Value.ionFile, ""));
                    }
                }
            }
            catch (Exception ex)
            {
                
                MLogger.WriteError(ex.Message);

                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                Prompt.ShowMessageBoxError(Messages.ConnectionCloudLost);
                return;
            }
            finally
            {
                this.ribbon.Enabled = true;
                if (SplashScreenManager.Default != null)
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
            }
        }

        /// <summary>
        /// Keeps the status-bar cloud item in step with the activity log. Deletions are ignored.
        /// For other changes, the hint and icon are refreshed, and the sync error alert is shown
        /// when the entry at NewIndex has failed.
        /// </summary>
        private void CloudActivityLog_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                return;
            }

            if (sender is CloudActivityLog log)
            {
                // InvokeIfRequired moves the update onto the UI thread when the list changes on
                // another thread.
                this.InvokeIfRequired(() =>
                {
                    barCloudStatus.Hint = log.ToolTip;
                    barCloudStatus.ImageOptions.Image = CloudTools.GetCloudStatusInfoBitmap();

                    if (log[e.NewIndex].Status == FileStatus.SyncError)
                    {
                        // The alert is anchored at the form's right and bottom edges.
                        syncErrorAlertControl1.Show(this, log[e.NewIndex], new Point(Right, Bottom));
                    }
                });
            }
        }

        /// <summary>
        /// Finds the first activity-log entry for the failed file and shows the sync error alert
        /// for it. If none matches, nothing is shown.
        /// </summary>
        private void OnFileSyncError(ICachedFile file)
        {
            CloudActivityLogItem tmp = CloudAgent.ActivityLog.FirstOrDefault(a => a.File.Equals(file));
            if (tmp != null)
            {
                syncErrorAlertControl1.Show(this, tmp, new Point(Right, Bottom));
            }
        }

        /// <summary>
        /// Open From Cloud and the cloud button are enabled only when the region supports the cloud
        /// and the agent is connected. Their visibility does not depend on the connection.
        /// </summary>
        void OnCloudConnectionChanged()
        {
            try
            {
                bool isCloudAvailable = DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion) && CloudAgent.IsConnected;
                btnOpenFromCloud.Enabled = isCloudAvailable;

                // The drop-down offers the storage that the Open button does not use directly.
                // With the cloud as default, the button opens the cloud and the menu shows From
                // PC; otherwise it shows From Cloud. Any exception here is swallowed.
                btnOpenFromCloud.ShowIf(() => DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion) && !ApplicationSettings.ApplicationSettingsPoco.CloudAsDefaultSaveLocation);
                btnOpenFromPC.ShowIf(() => DealerSpecificProperties.IsCloudSupporting(Constants.AutotestChildRegion) && ApplicationSettings.ApplicationSettingsPoco.CloudAsDefaultSaveLocation);

                btnCloud.Enabled = isCloudAvailable;
                barCloudStatus.ImageOptions.Image = CloudTools.GetCloudStatusInfoBitmap();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Places the log popup so its bottom-right corner sits at the status item's top-left.
        /// Example: item at (1200, 900) and a 300x200 log puts the popup at (900, 700).
        /// </summary>
        private void barCloudStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            var link = e.Link;
            popupControlContainer1.AutoSize = true;
            popupControlContainer1.ShowPopup(barManager1, new Point(link.ScreenBounds.X - logControl.Width, link.ScreenBounds.Y - logControl.Height));
        }

        private void btnOpenFromPC_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenAutotestDialog();
        }

        /// <summary>
        /// When a tab holding an AutotestForm is activated, its tab icon and tooltip are refreshed.
        /// </summary>
        private void documentManager1_DocumentActivate(object sender, DocumentEventArgs e)
        {
            AutotestForm form = (e.Document?.Control as AutotestForm);
            if (form != null)
            {
                UpdateIcon(form, e.Document);
            }
        }

        /// <summary>
        /// Finds the tab either from the argument or as the active document of whichever view shows
        /// this form. A cloud file gets the cloud icon and its friendly location. A local file gets
        /// no icon and the "Computer" title, with the full path as tooltip, or the autotest name
        /// when the file sits in the temp folder.
        /// </summary>
        public void UpdateIcon(AutotestForm autotestForm, BaseDocument document = null)
        {
            BaseDocument unknownDocument = document ?? (this.documentManager1.ViewCollection
                .Where(a => 
                    a.ActiveDocument.Control.Equals(autotestForm))
                .Select(a => a.ActiveDocument))
                    .FirstOrDefault(); // Not ideal but, should be safe enough => if it's another screen, it will fail
            
            if (!(unknownDocument is Document knownDocument))
            {
                return;
            }

            AutotestTemplate autoTest = autotestForm.GetAutotestTemplate();
            // Decided to only use the autotest object to get icon information, it's a bit less performant but this is called VERY rarely
            var cloudFileInformation = autoTest?.CloudFileInfo;
            if (cloudFileInformation != null)
            {
                knownDocument.Image = AutoSequenceEditor.Properties.Resources.cloud_16;
                knownDocument.TooltipTitle = AutoSequenceEditor.Properties.Resources.Cloud;
                knownDocument.Tooltip = cloudFileInformation.GetFriendlyLocation();
                return;
            }

            knownDocument.Image = null;
            // The check is true when the path starts with Path.GetTempPath(), and also when there
            // is no template. In the no-template case the tooltip ends up as null.
            bool isTemporaryFile = autoTest?.FileArchiveInfo.FileInfo.FullName.StartsWith(Path.GetTempPath()) ?? true;
            
            knownDocument.TooltipTitle = AutoSequenceEditor.Properties.Resources.Computer;
            if (!isTemporaryFile)
            {
                // If file is not temporary, it must have been saved to some location
                knownDocument.Tooltip = autoTest.FileArchiveInfo.FileInfo.FullName;
                return;
            }

            knownDocument.Tooltip = autoTest?.Name;
        }
        
        /// <summary>
        /// Follows a scope change made elsewhere in the application: the default region becomes the
        /// global current region and the caption is updated. AutotestChildRegion is not changed
        /// here.
        /// </summary>
        private void Constants_CurrentChildRegionChanged(object sender, EventArgs e)
        {
            Constants.AutotestDefaultRegion = Constants.CurrentRegion;
            staticItemWorkscope.Caption = RegionHelper.GetFirstChildCaption(Constants.AutotestDefaultRegion);
        }

        private void Constants_CurrentInstrumentChanged(object sender, EventArgs e)
        {
            // The sender is expected to be the new profile. Any other sender clears the caption.
            SetCurrentInstrumentCaptionToStatusBar(sender as FullInstrumentProfile);
        }

        /// <summary>
        /// The caption is emptied when there is no profile or the feature is off. A profile missing
        /// its instrument or caption is logged, and the previous caption stays.
        /// </summary>
        private void SetCurrentInstrumentCaptionToStatusBar(FullInstrumentProfile profile)
        {
            if (profile == null || !DealerSpecificProperties.ShowInstrumentFilterInASE)
            {
                barScopeStaticInstrumentNameAndProfile.Caption = string.Empty;
                return;
            }

            if (profile.Instrument != null && profile.Caption != null)
            {
                barScopeStaticInstrumentNameAndProfile.Caption = profile.Caption ?? "";
            }
            else
            {
                MLogger.WriteError($"{nameof(AutotestFormContainer)}.{nameof(SetCurrentInstrumentCaptionToStatusBar)}(): profile information incomplete for instrument {profile?.Instrument?.Name} profile {profile?.Profile?.ProfileCode}");
            }
        }

        /// <summary>
        /// Only updates the status-bar caption from the instrument stored for the region; the
        /// global filter is not touched. A failed lookup is traced and clears the caption.
        /// </summary>
        private void ApplyDefaultInstrumentForRegion(SimpleRegion region)
        {
            FullInstrumentProfile defaultInstrumentProfile = null;
            var result = InstrumentHelper.GetInstrumentForRegion(region);
            if (result.IsSuccess)
            {
                defaultInstrumentProfile = result.Value;
            }
            else
            {
                MLogger.WriteTrace(result.Errors.FirstOrDefault()?.Message);
            }

            SetCurrentInstrumentCaptionToStatusBar(defaultInstrumentProfile);
        }
        
        /// <summary>
        /// Picks an instrument automatically only when the choice is obvious. It stops if the
        /// feature is off, an instrument is already stored or resolvable for the region, or the
        /// region has no instrument group. Otherwise it sets the filter when exactly one profile
        /// exists.
        /// </summary>
        private void TryAutoSelectSingleInstrumentProfile(SimpleRegion region)
        {
            if (!DealerSpecificProperties.ShowInstrumentFilterInASE)
            {
                return;
            }

            if (ApplicationSettings.InstrumentExistsForRegion(region))
            {
                return;
            }

            InstrumnetProfileGroup instruments = InstrumentHelper.GetInstrumentsInRegion(region);
            if (instruments == null)
            {
                return;
            }

            if (InstrumentHelper.GetInstrumentForRegion(region).IsSuccess)
            {
                return;
            }

            // Two items are enough to tell "exactly one" apart from "more than one" without
            // listing every profile. Counts of 0 or 2 leave the filter unset.
            List<FullInstrumentProfile> instrumentsView = instruments.RetrieveAllProfiles().Take(2).ToList();
            if (instrumentsView.Count != 1)
            {
                return;
            }

            Constants.SetInstrumentFilter(instrumentsView[0], region);
        }

        /// <summary>
        /// Shows the instrument grid as a drop-down under the clicked button. An empty list shows
        /// nothing. Grouping is turned off when no item has a group, and the popup height is fitted
        /// to the content.
        /// </summary>
        private void ShowInstrumentsDropDownPopup(IEnumerable<IAreaGroupItem> commands, ItemClickEventArgs e)
        {
            instrumentsDropDownPopup.SuspendLayout();

            try
            {
                // Materialised once so Any and All do not enumerate a lazy sequence twice; the
                // grid is still bound to the original sequence.
                IList<IAreaGroupItem> items = commands as IList<IAreaGroupItem> ?? commands.ToList();
                if (!items.Any())
                {
                    return;
                }

                // Don't show the group grouping if there are no groups
                instrumentsGroupColumn.GroupIndex = items
                    .All(item => item.Group == null)
                    ? -1
                    : 0;

                PopupControlContainer popup = instrumentsDropDownPopup;
                GridControl cmd = instrumentsDropDownGridControl;
                cmd.Visible = true;
                cmd.Parent = this;
                // Clearing the data source first makes the grid rebind even when the same sequence
                // object is assigned again.
                cmd.DataSource = null;
                cmd.DataSource = commands;

                GridViewInfo gridInfo = cmd.MainView.GetViewInfo() as GridViewInfo;

                if (gridInfo != null)
                {
                    // The height is the smaller of the space below the button and the grid's real
                    // content height plus its bottom margin. Example: client height 800 and button
                    // bottom 120 allow at most 660, so 300 px of rows gives about 300 plus the
                    // margin.
                    Size cmdSize = new Size
                    {
                        Width = cmd.Width,
                        Height = Math.Min(this.ClientSize.Height - e.Link.Bounds.Bottom - 20, gridInfo.CalcRealViewHeight(new Rectangle(0, 0, cmd.Width, int.MaxValue), true) + cmd.Margin.Bottom)
                    };

                    cmd.Size = cmdSize;
                    popup.ClientSize = new Size(cmdSize.Width + popup.Margin.Left + popup.Margin.Right, cmdSize.Height + popup.Margin.Bottom);
                }

                popup.Controls.Add(cmd);
                cmd.RefreshDataSource();

                // Opens at the button's bottom-left corner, converted from form coordinates to
                // screen coordinates.
                popup.ShowPopup(PointToScreen(new Point(e.Link.Bounds.Left, e.Link.Bounds.Bottom)));
                cmd.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            }
            finally
            {
                instrumentsDropDownPopup.ResumeLayout();
            }
        }

        /// <summary>
        /// Refits the popup after a group is expanded or collapsed. Here the height is capped only
        /// by the form's client height, and the popup is then resized to the grid plus its margins.
        /// </summary>
        private void ResizeInstrumentsPopup(GridViewInfo viewInfo)
        {
            if (viewInfo == null)
            {
                return;
            }

            GridControl menu = instrumentsDropDownGridControl;
            SizablePopupContainer popup = instrumentsDropDownPopup;
            Size menuSize = new Size
            {
                Width = menu.Width,
                Height = Math.Min(ClientSize.Height, viewInfo.CalcRealViewHeight(new Rectangle(0, 0, menu.Width, int.MaxValue), true))
            };
            menu.Size = menuSize;
            popup.ResizeForm(new Size(menuSize.Width + popup.Margin.Left + popup.Margin.Right, menuSize.Height + popup.Margin.Bottom));
        }

        /// <summary>
        /// Wraps each profile together with its groups; the grid columns bind to "Group.Caption"
        /// and "Item.Caption" on these items.
        /// </summary>
        private IEnumerable<AreaGroupItem<FullInstrumentProfile>> GetInstrumentProfiles(
            InstrumnetProfileGroup profileGroup)
        {
            return AreaGroupItem<FullInstrumentProfile>.GenerateItems(profileGroup.RetrieveAllProfiles(),
                profile => profile.Groups);
        }

        private void btnInstrumentFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            TryOpenFilterPopup(e);
        }

        private void instrumentsDropDownGridView_GroupRowCollapsed(object sender, RowEventArgs e)
        {
            // Trick to trigger the resizing of the popup
            ResizeInstrumentsPopup((sender as GridView)?.GetViewInfo() as GridViewInfo);
        }

        private void instrumentsDropDownGridView_GroupRowExpanded(object sender, RowEventArgs e)
        {
            // Trick to trigger the resizing of the popup
            ResizeInstrumentsPopup((sender as GridView)?.GetViewInfo() as GridViewInfo);
        }

        /// <summary>
        /// Makes the arrow keys wrap around: Down on the last visible row goes to the first row,
        /// and Up on the first row goes to the last visible one.
        /// </summary>
        private void instrumentsDropDownGridView_KeyDown(object sender, KeyEventArgs e)
        {
            GridView menu = (GridView) sender;

            if (e.KeyCode == Keys.Down && menu.IsLastVisibleRow)
            {
                menu.MoveFirst();
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Up && menu.IsFirstRow)
            {
                menu.MoveLastVisible();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the clicked profile. Group rows and rows that are not profiles are ignored. With
        /// an autotest tab active, the tab always gets the profile, but the global filter changes
        /// only if the stored instrument for the region is invalid or the profile belongs to the
        /// region. Without an autotest tab, the global filter is set directly.
        /// </summary>
        private void instrumentsDropDownGridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;

                if (view == null ||
                    view.IsGroupRow(e.RowHandle))
                {
                    return;
                }

                IAreaGroupItem instrumentItem = view.GetRow(e.RowHandle) as IAreaGroupItem;
                if (instrumentItem == null)
                {
                    return;
                }

                instrumentsDropDownPopup.HidePopup();

                FullInstrumentProfile profile = instrumentItem.GetItem() as FullInstrumentProfile;
                if (profile == null)
                {
                    return;
                }

                if (ActiveMdiChild is AutotestForm activeForm)
                {
                    bool currentInstrumentNotValid =
                        InstrumentHelper.GetInstrumentForRegion(Constants.AutotestChildRegion).IsFailed;

                    if (currentInstrumentNotValid || 
                        InstrumentHelper.IsInRegion(profile, Constants.AutotestChildRegion))
                    {
                        Constants.SetInstrumentFilter(profile, Constants.AutotestChildRegion);
                    }
                    activeForm.SetInstrumentFilter(profile);
                }
                else
                {
                    Constants.SetInstrumentFilter(profile, Constants.AutotestChildRegion);
                }

                SetCurrentInstrumentCaptionToStatusBar(profile);
            }
            catch (Exception ex)
            {
                MLogger.WriteError(ex.Message, ex);
            }
        }

        /// <summary>
        /// With an autotest tab showing an instrument, the tab's filter is cleared only when the
        /// region has a stored instrument; the global filter is cleared too when that stored
        /// instrument matches the one shown. A tab showing no instrument is left alone. With no
        /// autotest tab, the global filter is cleared.
        /// </summary>
        private void bbiClearInstrument_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveMdiChild is AutotestForm autotestForm)
            {
                if (autotestForm.DisplayedInstrument != null)
                {
                    Result<FullInstrumentProfile> result =
                        InstrumentHelper.GetInstrumentForRegion(Constants.AutotestChildRegion);
                    if (result.IsSuccess)
                    {
                        if (InstrumentHelper.AreInstrumentsSame(autotestForm.DisplayedInstrument, result.Value))
                        {
                            Constants.ClearInstrumentFilter(Constants.AutotestChildRegion);
                        }

                        autotestForm.SetInstrumentFilter(null);
                        SetCurrentInstrumentCaptionToStatusBar(null);
                    }
                }

                return;
            }

            Constants.ClearInstrumentFilter(Constants.AutotestChildRegion);
            SetCurrentInstrumentCaptionToStatusBar(null);
        }

        /// <summary>
        /// Shows the profiles of the current child region. A region with no instrument group shows
        /// nothing, and errors are logged.
        /// </summary>
        private void TryOpenFilterPopup(ItemClickEventArgs e)
        {
            {
                try
                {
                    InstrumnetProfileGroup instrumentsInRegion =
                        InstrumentHelper.GetInstrumentsInRegion(Constants.AutotestChildRegion);
                    if (instrumentsInRegion == null)
                    {
                        return;
                    }

                    ShowInstrumentsDropDownPopup(GetInstrumentProfiles(instrumentsInRegion), e);
                }
                catch (Exception ex)
                {
                    MLogger.WriteError(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Reads the separate ShowInstrumentFilterInMESM switch and returns Ok without changes when
        /// it is off. A mismatch means none of the profile's regions equals the global current
        /// region. That fails unless a region change is allowed, in which case the instrument's own
        /// child region is used.
        /// </summary>
        private Result TryApplyInstrumentFilter(StructureInstrument instrumentData,
            bool allowRegionChange = false)
        {
            if (!DealerSpecificProperties.ShowInstrumentFilterInMESM)
            {
                return Result.Ok();
            }

            InstrumentProfile instrumentProfile = InterlayerUtils.GetInstrumentProfile(instrumentData);

            SimpleRegion currentRegion = Constants.CurrentRegion;
            bool regionMismatch = instrumentProfile.InRegions.All(r => !RegionHelper.Equal(r, currentRegion));
            if (regionMismatch)
            {
                if (!allowRegionChange)
                {
                    return Result.Fail("Instrument region mismatch", -1);
                }

                currentRegion = InterlayerUtils.GetInstrumentChildRegion(instrumentData);
            }
            Result<FullInstrumentProfile> result = InstrumentHelper.TryGetInstrumentFromNameAndProfile(instrumentData.MiName,
                                                                                                       instrumentData.ProfileCode,
                                                                                                       currentRegion);
            // On success, the child region, the global current region, the saved default scope and
            // the filter all move together to the same region.
            if (result.IsSuccess)
            {
                Constants.AutotestChildRegion = currentRegion;
                Constants.SetCurrentRegion(currentRegion);
                ApplicationSettings.SetDefaultScope(currentRegion.Id);
                Constants.SetInstrumentFilter(result.Value, currentRegion);
            }
            else
            {
                MLogger.WriteError("Failed to set instrument filter", result);
            }

            return result;
        }

        /// <summary>
        /// When not forced, it does nothing while an instrument is already set. An active autotest
        /// tab applies the filter itself and updates the caption through the callback; otherwise
        /// the container applies it, with force also allowing a region change. When interactive,
        /// the outcome is shown to the user.
        /// </summary>
        private Result ApplyInstrumentFilter(StructureInstrument instrumentData,
            bool interactive = false,
            bool force = false)
        {
            if (!force && Constants.CurrentInstrument != null)
            {
                return Result.Ok();
            }

            Result result;

            if (ActiveMdiChild is AutotestForm autotestForm)
            {
                result = autotestForm.TryApplyInstrumentFilter(instrumentData, SetCurrentInstrumentCaptionToStatusBar);
            }
            else
            {
                result = TryApplyInstrumentFilter(instrumentData, force);
            }

            if (interactive)
            {
                if (result.IsSuccess)
                {
                    Prompt.ShowMessageBoxInfo(Messages.Instrument_filter_successfully_set);
                }
                else
                {
                    Prompt.ShowMessageBoxWarning(Messages.Failed_to_set_instrument_filter);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads instrument data from the device in a communication dialog. Only a sequence that
        /// finished OK is applied, forced and interactive, so it replaces any current instrument
        /// and may change the region.
        /// </summary>
        private void bbiAskInstrument_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                IStepSequence readInstrumentSequence = new ReadInstrumentDataSequence(ResourceDealer.Properties.Resources.ReadInstrumentInfo);

                using (CommunicationDialog communicationDialog = new CommunicationDialog(readInstrumentSequence))
                {
                    communicationDialog.ShowDialog();

                    if (readInstrumentSequence.SequenceState == StepState.FinishedOK)
                    {
                        StructureInstrument instrumentData = ((StepSequence)readInstrumentSequence).InstrumentData;

                        ApplyInstrumentFilter(instrumentData, true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MLogger.Logger.Error(ex, "Error getting instrument info or updating firmware!");
            }
        }

        /// <summary>
        /// Managed components are released only when disposing is true, that is, on an explicit
        /// Dispose rather than from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. It creates the ribbon, popup menus, status bar, tabbed
        /// document manager and instrument grid, and wires every handler, including Load,
        /// FormClosed and MdiChildActivate. Because it runs at the start of the constructor, the
        /// constructor's own code runs before Load fires. The ribbon merges child ribbons at all
        /// times, and the grid is sorted by the group column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutotestFormContainer));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.pmOpen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnOpenDemoFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenFromCloud = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenFromPC = new DevExpress.XtraBars.BarButtonItem();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.downloadButton = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomInspectionEditor = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorkScope = new DevExpress.XtraBars.BarButtonItem();
            this.pmWorkScope = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiHome = new DevExpress.XtraBars.BarButtonItem();
            this.btnTileHorz = new DevExpress.XtraBars.BarButtonItem();
            this.btnTileVert = new DevExpress.XtraBars.BarButtonItem();
            this.btnCloseAll = new DevExpress.XtraBars.BarButtonItem();
            this.btnResetLayout = new DevExpress.XtraBars.BarButtonItem();
            this.btnSwitchWindows = new DevExpress.XtraBars.BarButtonItem();
            this.pmSwitchWindows = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.staticItemWorkscope = new DevExpress.XtraBars.BarStaticItem();
            this.barCloudStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barScopeStaticInstrumentNameAndProfile = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnCloud = new DevExpress.XtraBars.BarButtonItem();
            this.btnInstrumentFilter = new DevExpress.XtraBars.BarButtonItem();
            this.pmInstrumentFilter = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiClearInstrument = new DevExpress.XtraBars.BarButtonItem();
            this.btnLanguage = new DevExpress.XtraBars.BarButtonItem();
            this.pmLanguage = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.pageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.communicationPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageView = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.syncErrorAlertControl1 = new CommonControls.ExtendedControls.SyncErrorAlertControl();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.instrumentsDropDownPopup = new SizablePopupContainer(this.components);
            this.instrumentsDropDownGridControl = new Manager.ExtendedControls.NoEmptyGroupsGridControl();
            this.instrumentsDropDownGridView = new Manager.ExtendedControls.NoEmptyGroupsGridView();
            this.instrumentsGroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.instrumentsCaptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbiAskInstrument = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmWorkScope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSwitchWindows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmInstrumentFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentsDropDownPopup)).BeginInit();
            this.instrumentsDropDownPopup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentsDropDownGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentsDropDownGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.AllowMinimizeRibbon = false;
            this.ribbon.AutoHideEmptyItems = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.btnOpen,
            this.btnNew,
            this.btnOpenDemoFile,
            this.downloadButton,
            this.btnCustomInspectionEditor,
            this.btnWorkScope,
            this.bbiHome,
            this.btnTileHorz,
            this.btnTileVert,
            this.btnCloseAll,
            this.btnResetLayout,
            this.btnSwitchWindows,
            this.btnCloud,
            this.btnOpenFromCloud,
            this.btnOpenFromPC,
            this.btnInstrumentFilter,
            this.bbiClearInstrument,
            this.btnLanguage,
            this.bbiAskInstrument});
            this.ribbon.LargeImages = this.imageCollection1;
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.MaxItemId = 21;
            this.ribbon.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.pageHome,
            this.pageView});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ShowQatLocationSelector = false;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbon_ShowCustomizationMenu);
            // 
            // btnOpen
            // 
            this.btnOpen.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnOpen.DropDownControl = this.pmOpen;
            this.btnOpen.Id = 1;
            this.btnOpen.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnOpen.ImageOptions.LargeImageIndex")));
            this.btnOpen.MergeOrder = 2;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
            // 
            // pmOpen
            // 
            this.pmOpen.ItemLinks.Add(this.btnOpenDemoFile);
            this.pmOpen.ItemLinks.Add(this.btnOpenFromCloud);
            this.pmOpen.ItemLinks.Add(this.btnOpenFromPC);
            this.pmOpen.Name = "pmOpen";
            this.pmOpen.Ribbon = this.ribbon;
            // 
            // btnOpenDemoFile
            // 
            resources.ApplyResources(this.btnOpenDemoFile, "btnOpenDemoFile");
            this.btnOpenDemoFile.Id = 3;
            this.btnOpenDemoFile.Name = "btnOpenDemoFile";
            this.btnOpenDemoFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenDemoFile_ItemClick);
            // 
            // btnOpenFromCloud
            // 
            resources.ApplyResources(this.btnOpenFromCloud, "btnOpenFromCloud");
            this.btnOpenFromCloud.Id = 16;
            this.btnOpenFromCloud.Name = "btnOpenFromCloud";
            this.btnOpenFromCloud.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnOpenFromCloud.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenFromCloud_ItemClick);
            // 
            // btnOpenFromPC
            // 
            resources.ApplyResources(this.btnOpenFromPC, "btnOpenFromPC");
            this.btnOpenFromPC.Id = 17;
            this.btnOpenFromPC.Name = "btnOpenFromPC";
            this.btnOpenFromPC.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnOpenFromPC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenFromPC_ItemClick);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.btnNew.Id = 2;
            this.btnNew.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnNew.ImageOptions.LargeImageIndex")));
            this.btnNew.MergeOrder = 1;
            this.btnNew.Name = "btnNew";
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // downloadButton
            // 
            resources.ApplyResources(this.downloadButton, "downloadButton");
            this.downloadButton.Id = 4;
            this.downloadButton.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("downloadButton.ImageOptions.LargeImageIndex")));
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DownloadButton_ItemClick);
            // 
            // btnCustomInspectionEditor
            // 
            resources.ApplyResources(this.btnCustomInspectionEditor, "btnCustomInspectionEditor");
            this.btnCustomInspectionEditor.Id = 5;
            this.btnCustomInspectionEditor.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnCustomInspectionEditor.ImageOptions.LargeImageIndex")));
            this.btnCustomInspectionEditor.Name = "btnCustomInspectionEditor";
            this.btnCustomInspectionEditor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnCustomInspectionEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomInspectionEditor_ItemClick);
            // 
            // btnWorkScope
            // 
            this.btnWorkScope.ActAsDropDown = true;
            this.btnWorkScope.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnWorkScope, "btnWorkScope");
            this.btnWorkScope.DropDownControl = this.pmWorkScope;
            this.btnWorkScope.Id = 6;
            this.btnWorkScope.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnWorkScope.ImageOptions.LargeImageIndex")));
            this.btnWorkScope.Name = "btnWorkScope";
            // 
            // pmWorkScope
            // 
            this.pmWorkScope.Name = "pmWorkScope";
            this.pmWorkScope.Ribbon = this.ribbon;
            this.pmWorkScope.Popup += new System.EventHandler(this.pmScopeWork_Popup);
            // 
            // bbiHome
            // 
            resources.ApplyResources(this.bbiHome, "bbiHome");
            this.bbiHome.Id = 7;
            this.bbiHome.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("bbiHome.ImageOptions.LargeImageIndex")));
            this.bbiHome.Name = "bbiHome";
            this.bbiHome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHome_ItemClick);
            // 
            // btnTileHorz
            // 
            resources.ApplyResources(this.btnTileHorz, "btnTileHorz");
            this.btnTileHorz.Id = 9;
            this.btnTileHorz.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnTileHorz.ImageOptions.LargeImageIndex")));
            this.btnTileHorz.Name = "btnTileHorz";
            this.btnTileHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTileHorz_ItemClick);
            // 
            // btnTileVert
            // 
            resources.ApplyResources(this.btnTileVert, "btnTileVert");
            this.btnTileVert.Id = 10;
            this.btnTileVert.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnTileVert.ImageOptions.LargeImageIndex")));
            this.btnTileVert.Name = "btnTileVert";
            this.btnTileVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTileVert_ItemClick);
            // 
            // btnCloseAll
            // 
            resources.ApplyResources(this.btnCloseAll, "btnCloseAll");
            this.btnCloseAll.Id = 11;
            this.btnCloseAll.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnCloseAll.ImageOptions.LargeImageIndex")));
            this.btnCloseAll.Name = "btnCloseAll";
            this.btnCloseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloseAll_ItemClick);
            // 
            // btnResetLayout
            // 
            resources.ApplyResources(this.btnResetLayout, "btnResetLayout");
            this.btnResetLayout.Id = 12;
            this.btnResetLayout.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnResetLayout.ImageOptions.LargeImageIndex")));
            this.btnResetLayout.Name = "btnResetLayout";
            this.btnResetLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnResetWindowLayout_ItemClick);
            // 
            // btnSwitchWindows
            // 
            this.btnSwitchWindows.ActAsDropDown = true;
            this.btnSwitchWindows.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnSwitchWindows, "btnSwitchWindows");
            this.btnSwitchWindows.DropDownControl = this.pmSwitchWindows;
            this.btnSwitchWindows.Id = 13;
            this.btnSwitchWindows.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnSwitchWindows.ImageOptions.LargeImageIndex")));
            this.btnSwitchWindows.Name = "btnSwitchWindows";
            // 
            // pmSwitchWindows
            // 
            this.pmSwitchWindows.Manager = this.barManager1;
            this.pmSwitchWindows.Name = "pmSwitchWindows";
            this.pmSwitchWindows.Popup += new System.EventHandler(this.pmSwitchWindows_Popup);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.staticItemWorkscope,
            this.barCloudStatus,
            this.barScopeStaticInstrumentNameAndProfile});
            this.barManager1.MaxItemId = 3;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.staticItemWorkscope),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCloudStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScopeStaticInstrumentNameAndProfile)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // staticItemWorkscope
            // 
            resources.ApplyResources(this.staticItemWorkscope, "staticItemWorkscope");
            this.staticItemWorkscope.Id = 0;
            this.staticItemWorkscope.Name = "staticItemWorkscope";
            // 
            // barCloudStatus
            // 
            this.barCloudStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCloudStatus.Id = 1;
            this.barCloudStatus.ImageOptions.Image = AutoSequenceEditor.Properties.Resources.greydot_8;
            this.barCloudStatus.Name = "barCloudStatus";
            this.barCloudStatus.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barCloudStatus.VisibleInSearchMenu = false;
            this.barCloudStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCloudStatus_ItemClick);
            // 
            // barScopeStaticInstrumentNameAndProfile
            // 
            this.barScopeStaticInstrumentNameAndProfile.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barScopeStaticInstrumentNameAndProfile, "barScopeStaticInstrumentNameAndProfile");
            this.barScopeStaticInstrumentNameAndProfile.Id = 2;
            this.barScopeStaticInstrumentNameAndProfile.Name = "barScopeStaticInstrumentNameAndProfile";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // btnCloud
            // 
            resources.ApplyResources(this.btnCloud, "btnCloud");
            this.btnCloud.Id = 15;
            this.btnCloud.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnCloud.ImageOptions.LargeImageIndex")));
            this.btnCloud.Name = "btnCloud";
            this.btnCloud.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCloud_ItemClick);
            // 
            // btnInstrumentFilter
            // 
            this.btnInstrumentFilter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnInstrumentFilter, "btnInstrumentFilter");
            this.btnInstrumentFilter.DropDownControl = this.pmInstrumentFilter;
            this.btnInstrumentFilter.Id = 18;
            this.btnInstrumentFilter.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnInstrumentFilter.ImageOptions.LargeImageIndex")));
            this.btnInstrumentFilter.Name = "btnInstrumentFilter";
            this.btnInstrumentFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInstrumentFilter_ItemClick);
            // 
            // pmInstrumentFilter
            // 
            this.pmInstrumentFilter.ItemLinks.Add(this.bbiAskInstrument);
            this.pmInstrumentFilter.ItemLinks.Add(this.bbiClearInstrument);
            this.pmInstrumentFilter.Name = "pmInstrumentFilter";
            this.pmInstrumentFilter.Ribbon = this.ribbon;
            // 
            // bbiClearInstrument
            // 
            resources.ApplyResources(this.bbiClearInstrument, "bbiClearInstrument");
            this.bbiClearInstrument.Id = 19;
            this.bbiClearInstrument.Name = "bbiClearInstrument";
            this.bbiClearInstrument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClearInstrument_ItemClick);
            // 
            // btnLanguage
            // 
            this.btnLanguage.ActAsDropDown = true;
            this.btnLanguage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.DropDownControl = this.pmLanguage;
            this.btnLanguage.Id = 18;
            this.btnLanguage.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnLanguage.ImageOptions.LargeImageIndex")));
            this.btnLanguage.Name = "btnLanguage";
            // 
            // pmLanguage
            // 
            this.pmLanguage.Name = "pmLanguage";
            this.pmLanguage.Ribbon = this.ribbon;
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.RegisterAssemblies(new string[] {
            "ImageLibrary, Version=1.0.0.0, Culture=neutral, PublicKeyToken=f55e9e79250e7d6e"});
            this.imageCollection1.Images.SetKeyName(0, "document.png");
            this.imageCollection1.Images.SetKeyName(1, "folder_32.png");
            this.imageCollection1.Images.SetKeyName(2, "download_32.png");
            this.imageCollection1.Images.SetKeyName(3, "InspectionEdit.png");
            this.imageCollection1.Images.SetKeyName(4, "world_32.png");
            this.imageCollection1.Images.SetKeyName(5, "home_32.png");
            this.imageCollection1.Images.SetKeyName(6, "connect_32.png");
            this.imageCollection1.Images.SetKeyName(7, "space_evenly_horizontal_32.png");
            this.imageCollection1.Images.SetKeyName(8, "space_evenly_vertical_32.png");
            this.imageCollection1.Images.SetKeyName(9, "close_32.png");
            this.imageCollection1.Images.SetKeyName(10, "layout_32.png");
            this.imageCollection1.Images.SetKeyName(11, "switch_windows.png");
            this.imageCollection1.InsertImage(1, "cloud_From_32_fix.png", "ImageLibrary.Images._32.cloud_From_32_fix.png", 12);
            this.imageCollection1.Images.SetKeyName(12, "cloud_From_32_fix.png");
            this.imageCollection1.InsertImage(1, "cloud_32.png", "ImageLibrary.Images._32.cloud_32.png", 13);
            this.imageCollection1.Images.SetKeyName(13, "cloud_32.png");
            this.imageCollection1.InsertImage(1, "foreign_language_32.png", "ImageLibrary.Images._32.foreign_language_32.png", 14);
            this.imageCollection1.Images.SetKeyName(14, "foreign_language_32.png");
            this.imageCollection1.Images.SetKeyName(15, "foreign_language_32.png");
            // 
            // pageHome
            // 
            this.pageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.pageGroupFile,
            this.communicationPageGroup,
            this.pageTools,
            this.pageSettings});
            this.pageHome.Name = "pageHome";
            resources.ApplyResources(this.pageHome, "pageHome");
            // 
            // pageGroupFile
            // 
            this.pageGroupFile.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pageGroupFile.ItemLinks.Add(this.bbiHome);
            this.pageGroupFile.ItemLinks.Add(this.btnNew);
            this.pageGroupFile.ItemLinks.Add(this.btnOpen);
            this.pageGroupFile.MergeOrder = 0;
            this.pageGroupFile.Name = "pageGroupFile";
            resources.ApplyResources(this.pageGroupFile, "pageGroupFile");
            // 
            // communicationPageGroup
            // 
            this.communicationPageGroup.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.communicationPageGroup.ItemLinks.Add(this.downloadButton);
            this.communicationPageGroup.Name = "communicationPageGroup";
            resources.ApplyResources(this.communicationPageGroup, "communicationPageGroup");
            // 
            // pageTools
            // 
            this.pageTools.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pageTools.ItemLinks.Add(this.btnCloud);
            this.pageTools.ItemLinks.Add(this.btnCustomInspectionEditor);
            this.pageTools.Name = "pageTools";
            resources.ApplyResources(this.pageTools, "pageTools");
            // 
            // pageSettings
            // 
            this.pageSettings.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.pageSettings.ItemLinks.Add(this.btnWorkScope);
            this.pageSettings.ItemLinks.Add(this.btnInstrumentFilter);
            this.pageSettings.ItemLinks.Add(this.btnLanguage);
            this.pageSettings.Name = "pageSettings";
            resources.ApplyResources(this.pageSettings, "pageSettings");
            // 
            // pageView
            // 
            this.pageView.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.pageView.Name = "pageView";
            resources.ApplyResources(this.pageView, "pageView");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnTileHorz);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnTileVert);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnCloseAll);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnResetLayout);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnSwitchWindows);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // documentManager1
            // 
            this.documentManager1.MdiParent = this;
            this.documentManager1.MenuManager = this.ribbon;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            this.documentManager1.DocumentActivate += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.documentManager1_DocumentActivate);
            // 
            // tabbedView1
            // 
            this.tabbedView1.DocumentGroupProperties.ShowDocumentSelectorButton = false;
            this.tabbedView1.DocumentProperties.AllowDock = false;
            this.tabbedView1.DocumentProperties.AllowFloat = false;
            this.tabbedView1.DocumentProperties.AllowFloatOnDoubleClick = false;
            this.tabbedView1.DocumentAdded += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_DocumentAdded);
            this.tabbedView1.DocumentClosed += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_DocumentClosed);
            this.tabbedView1.PopupMenuShowing += new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(this.TabbedView1_PopupMenuShowing);
            // 
            // syncErrorAlertControl1
            // 
            this.syncErrorAlertControl1.CloudActivityLogItem = null;
            this.syncErrorAlertControl1.OffsetLocation = new System.Drawing.Point(0, 0);
            this.syncErrorAlertControl1.Owner = null;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Name = "popupControlContainer1";
            // 
            // instrumentsDropDownPopup
            // 
            this.instrumentsDropDownPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.instrumentsDropDownPopup.Controls.Add(this.instrumentsDropDownGridControl);
            resources.ApplyResources(this.instrumentsDropDownPopup, "instrumentsDropDownPopup");
            this.instrumentsDropDownPopup.Name = "instrumentsDropDownPopup";
            this.instrumentsDropDownPopup.Ribbon = this.ribbon;
            // 
            // instrumentsDropDownGridControl
            // 
            resources.ApplyResources(this.instrumentsDropDownGridControl, "instrumentsDropDownGridControl");
            this.instrumentsDropDownGridControl.MainView = this.instrumentsDropDownGridView;
            this.instrumentsDropDownGridControl.MenuManager = this.ribbon;
            this.instrumentsDropDownGridControl.Name = "instrumentsDropDownGridControl";
            this.instrumentsDropDownGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.instrumentsDropDownGridView});
            // 
            // instrumentsDropDownGridView
            // 
            this.instrumentsDropDownGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("instrumentsDropDownGridView.Appearance.GroupRow.Font")));
            this.instrumentsDropDownGridView.Appearance.GroupRow.Options.UseFont = true;
            this.instrumentsDropDownGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.instrumentsGroupColumn,
            this.instrumentsCaptionColumn});
            this.instrumentsDropDownGridView.GridControl = this.instrumentsDropDownGridControl;
            resources.ApplyResources(this.instrumentsDropDownGridView, "instrumentsDropDownGridView");
            this.instrumentsDropDownGridView.GroupRowHeight = 30;
            this.instrumentsDropDownGridView.Name = "instrumentsDropDownGridView";
            this.instrumentsDropDownGridView.OptionsBehavior.AllowGroupExpandAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.instrumentsDropDownGridView.OptionsBehavior.Editable = false;
            this.instrumentsDropDownGridView.OptionsView.ShowColumnHeaders = false;
            this.instrumentsDropDownGridView.OptionsView.ShowGroupPanel = false;
            this.instrumentsDropDownGridView.OptionsView.ShowIndicator = false;
            this.instrumentsDropDownGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.instrumentsGroupColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.instrumentsDropDownGridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.instrumentsDropDownGridView_RowClick);
            this.instrumentsDropDownGridView.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.instrumentsDropDownGridView_GroupRowExpanded);
            this.instrumentsDropDownGridView.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.instrumentsDropDownGridView_GroupRowCollapsed);
            this.instrumentsDropDownGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.instrumentsDropDownGridView_KeyDown);
            // 
            // instrumentsGroupColumn
            // 
            resources.ApplyResources(this.instrumentsGroupColumn, "instrumentsGroupColumn");
            this.instrumentsGroupColumn.FieldName = "Group.Caption";
            this.instrumentsGroupColumn.Name = "instrumentsGroupColumn";
            // 
            // instrumentsCaptionColumn
            // 
            resources.ApplyResources(this.instrumentsCaptionColumn, "instrumentsCaptionColumn");
            this.instrumentsCaptionColumn.FieldName = "Item.Caption";
            this.instrumentsCaptionColumn.Name = "instrumentsCaptionColumn";
            // 
            // bbiAskInstrument
            // 
            resources.ApplyResources(this.bbiAskInstrument, "bbiAskInstrument");
            this.bbiAskInstrument.Id = 20;
            this.bbiAskInstrument.Name = "bbiAskInstrument";
            this.bbiAskInstrument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAskInstrument_ItemClick);
            // 
            // AutotestFormContainer
            // 
            this.AllowMdiBar = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.instrumentsDropDownPopup);
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AutotestFormContainer.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.Name = "AutotestFormContainer";
            this.Ribbon = this.ribbon;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutotestFormContainer_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AutotestFormContainer_FormClosed);
            this.Load += new System.EventHandler(this.AutotestFormContainer_Load);
            this.MdiChildActivate += new System.EventHandler(this.AutotestFormContainer_MdiChildActivate);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmWorkScope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmSwitchWindows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmInstrumentFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentsDropDownPopup)).EndInit();
            this.instrumentsDropDownPopup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.instrumentsDropDownGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentsDropDownGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
