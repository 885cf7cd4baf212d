using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility;
using Manager.Autotests;
using Manager.Communication;
using Manager.Database.Autotests;
using Manager.Main.News;
using Manager.Main.Rss;
using Manager.Util;

namespace Manager
{
    /// <summary>
    /// The main window: a ribbon with the buttons the dealer switches name, the current scope in the status bar.
    /// A button is shown when its dealer switch allows it and the screen or command it opens is in the program.
    /// </summary>
    public partial class MainForm : RibbonForm
    {
        private readonly DealerSpecificPropertiesBase dealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        /// <summary>
        /// What each button opens. Buttons whose screen is not in the program yet have none.
        /// </summary>
        private readonly Dictionary<BarItem, Action> commands;

        public MainForm()
        {
            InitializeComponent();
            Text = ApplicationInfoBase.Current.AppName;
            IconOptions.Icon = dealerSpecificProperties.DealerIcon;

            commands = new Dictionary<BarItem, Action>
            {
                { btnConnect, ShowConnect },
                { bbiMeasurementsOrganizer, () => OpenProject(null) },
                { btnAutotestEditor, () => OpenAutotestEditor(null) },
                { bbiSettings, ShowSettings },
                { bbiExit, Close }
            };

            foreach (KeyValuePair<BarItem, Action> command in commands)
            {
                command.Key.ItemClick += (sender, e) => command.Value();
            }

            ApplyDealerSwitches();
            ShowScope();

            Constants.CurrentChildRegionChanged += Constants_CurrentChildRegionChanged;
            MLogger.StatusMessage += MLogger_StatusMessage;
            FormClosed += MainForm_FormClosed;
            Disposed += MainForm_Disposed;
        }

        /// <summary>
        /// Shows or hides the buttons and groups by the dealer's switches (and the current region).
        /// </summary>
        private void ApplyDealerSwitches()
        {
            SetVisibility(bbiMeasurementsOrganizer, dealerSpecificProperties.MainForm_bbiMeasurementsOrganizerVisibility);
            SetVisibility(btnScheduler, dealerSpecificProperties.MainForm_btnSchedulerVisibility);
            SetVisibility(iImport, dealerSpecificProperties.MainForm_iImportVisibility);
            SetVisibility(btnImportStructure, dealerSpecificProperties.MainForm_btnImportStructureVisibility);
            SetVisibility(btnImportFromEUL, dealerSpecificProperties.MainForm_btnImportFromEULVisibility);
            SetVisibility(btnAutotestEditor, true);
            SetVisibility(btnConnect, dealerSpecificProperties.MainForm_btnConnectVisibility(Constants.CurrentRegion));
            SetVisibility(btnPVdbExplorer, dealerSpecificProperties.MainForm_groupPVdbExplorerVisibility);
            SetVisibility(bbiSettings, dealerSpecificProperties.MainForm_groupSettingVisible);
            SetVisibility(bbiExit, true);

            barScopeStaticName.Visibility = dealerSpecificProperties.MainForm_barScopeStaticNameVisibility ? BarItemVisibility.Always : BarItemVisibility.Never;
            barItemUpdateAvailable.ItemAppearance.Normal.ForeColor = dealerSpecificProperties.MainForm_barItemUpdateAvailableColor;

            groupSetting.Visible = dealerSpecificProperties.MainForm_groupSettingVisible;
            groupNews.Visible = dealerSpecificProperties.NewsPanelAllowed;
            groupMarketingLinks.Visible = dealerSpecificProperties.VideoPanelAllowed;
            // A group with no button to show is hidden with them.
            foreach (RibbonPageGroup group in new[] { groupInstrument, groupData, groupPVdbExplorer, groupSetting })
            {
                group.Visible = group.Visible && group.ItemLinks.Any(item => item.Visibility == BarItemVisibility.Always);
            }
        }

        private void SetVisibility(BarItem item, bool dealerAllows)
        {
            item.Visibility = dealerAllows && commands.ContainsKey(item) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void ShowScope()
        {
            DataBaseRegion childRegion = Constants.CurrentRegion?.GetFirstChildDbRegion();
            barScopeStaticName.Caption = "Scope: " + (childRegion == null ? "-" : childRegion.Parrent?.Caption + " - " + childRegion.Caption);
        }

        /// <summary>
        /// Opens the project window, with the file when one is named.
        /// </summary>
        public void OpenProject(string fileName)
        {
            ProjectForm projectForm = new ProjectForm();
            if (fileName != null && !projectForm.OpenFile(fileName))
            {
                projectForm.Dispose();
                return;
            }

            projectForm.Show(this);
        }

        /// <summary>
        /// Opens the autotest editor, with the autotest file when one is named.
        /// </summary>
        public AutotestFormContainer OpenAutotestEditor(string fileName)
        {
            // The catalogue of autotest commands is filled on the first construction (definitions are loaded by then).
            new AutotestDataDisplay();
            AutotestFormContainer container = new AutotestFormContainer();
            container.Show(this);
            if (fileName != null)
            {
                AutotestFormContainer.OpenFile(fileName, DataStorageType.Local, null, container);
            }

            return container;
        }

        /// <summary>
        /// The instrument screen; a project downloaded there opens in a project window, an autotest in the autotest editor.
        /// </summary>
        private void ShowConnect()
        {
            using (ConnectForm connectForm = new ConnectForm { ShowAutotests = true })
            {
                connectForm.OpenProject = project =>
                {
                    ProjectForm projectForm = new ProjectForm();
                    projectForm.OpenProject(project);
                    projectForm.Show(this);
                };
                connectForm.OpenAutotestForm = fileName =>
                {
                    OpenAutotestEditor(fileName as string);
                    return 0;
                };
                connectForm.ShowDialog(this);
            }
        }

        private void ShowSettings()
        {
            using (SettingsForm settingsForm = new SettingsForm(ApplicationSettings.ApplicationSettingsPoco))
            {
                settingsForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// The home page shows the news and marketing links the manager reads, as they arrive.
        /// </summary>
        public void ShowNews(RssManager rssManager)
        {
            rssManager.NewsFeedParseCompleted += RssManager_NewsFeedParseCompleted;
            rssManager.MarketingLinksParseCompleted += RssManager_MarketingLinksParseCompleted;
        }

        private void RssManager_NewsFeedParseCompleted(object sender, NewsFeedArgument e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<NewsFeedArgument>(RssManager_NewsFeedParseCompleted), sender, e);
                return;
            }

            // No argument: the news could not be read.
            if (e == null)
            {
                return;
            }

            foreach (NewsFeedItem item in e.NewsFeed.NewsFeedItems)
            {
                listNews.Items.Add(new ListViewItem(new[] { item.Title, item.Description, item.Link }));
            }
        }

        private void RssManager_MarketingLinksParseCompleted(object sender, MarketingLinksArgument e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<MarketingLinksArgument>(RssManager_MarketingLinksParseCompleted), sender, e);
                return;
            }

            // No argument: the links could not be read.
            if (e == null)
            {
                return;
            }

            foreach (NamedLink link in e.MarketLinks.VideoLinks.Concat(e.MarketLinks.FollowUsLinks))
            {
                LinkLabel label = new LinkLabel { Text = link.Name, AutoSize = true };
                label.LinkClicked += (labelSender, labelEvent) => OpenLink(link.Link);
                flowMarketingLinks.Controls.Add(label);
            }
        }

        private void listNews_ItemActivate(object sender, EventArgs e)
        {
            OpenLink(listNews.SelectedItems[0].SubItems[columnNewsLink.Index].Text);
        }

        private static void OpenLink(string link)
        {
            if (!string.IsNullOrEmpty(link))
            {
                Process.Start(link);
            }
        }

        private void Constants_CurrentChildRegionChanged(object sender, EventArgs e)
        {
            ShowScope();
            SetVisibility(btnConnect, dealerSpecificProperties.MainForm_btnConnectVisibility(Constants.CurrentRegion));
        }

        private void MLogger_StatusMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(MLogger_StatusMessage), message);
                return;
            }

            barStaticStatus.Caption = message;
        }

        private void MainForm_Disposed(object sender, EventArgs e)
        {
            Constants.CurrentChildRegionChanged -= Constants_CurrentChildRegionChanged;
            MLogger.StatusMessage -= MLogger_StatusMessage;
        }

        private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ApplicationSettings.Serialize();
            MLogger.WriteTrace("Main window closed, settings saved");
        }
    }
}
