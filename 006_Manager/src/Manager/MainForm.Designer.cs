namespace Manager
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupInstrument = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupPVdbExplorer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnConnect = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMeasurementsOrganizer = new DevExpress.XtraBars.BarButtonItem();
            this.btnScheduler = new DevExpress.XtraBars.BarButtonItem();
            this.iImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportStructure = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportFromEUL = new DevExpress.XtraBars.BarButtonItem();
            this.btnAutotestEditor = new DevExpress.XtraBars.BarButtonItem();
            this.btnPVdbExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
            this.barScopeStaticName = new DevExpress.XtraBars.BarStaticItem();
            this.barItemUpdateAvailable = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticStatus = new DevExpress.XtraBars.BarStaticItem();
            this.panelHome = new System.Windows.Forms.Panel();
            this.groupNews = new System.Windows.Forms.GroupBox();
            this.listNews = new System.Windows.Forms.ListView();
            this.columnNewsTitle = new System.Windows.Forms.ColumnHeader();
            this.columnNewsDescription = new System.Windows.Forms.ColumnHeader();
            this.columnNewsLink = new System.Windows.Forms.ColumnHeader();
            this.groupMarketingLinks = new System.Windows.Forms.GroupBox();
            this.flowMarketingLinks = new System.Windows.Forms.FlowLayoutPanel();
            this.panelHome.SuspendLayout();
            this.groupNews.SuspendLayout();
            this.groupMarketingLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnConnect,
            this.bbiMeasurementsOrganizer,
            this.btnScheduler,
            this.iImport,
            this.btnImportStructure,
            this.btnImportFromEUL,
            this.btnAutotestEditor,
            this.btnPVdbExplorer,
            this.bbiSettings,
            this.bbiExit,
            this.barScopeStaticName,
            this.barItemUpdateAvailable,
            this.barStaticStatus});
            this.ribbon.MaxItemId = 13;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageHome});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupInstrument,
            this.groupData,
            this.groupPVdbExplorer,
            this.groupSetting});
            this.ribbonPageHome.Name = "ribbonPageHome";
            this.ribbonPageHome.Text = "Home";
            // 
            // groupInstrument
            // 
            this.groupInstrument.ItemLinks.Add(this.btnConnect);
            this.groupInstrument.Name = "groupInstrument";
            this.groupInstrument.Text = "Instrument";
            // 
            // groupData
            // 
            this.groupData.ItemLinks.Add(this.bbiMeasurementsOrganizer);
            this.groupData.ItemLinks.Add(this.btnScheduler);
            this.groupData.ItemLinks.Add(this.iImport);
            this.groupData.ItemLinks.Add(this.btnImportStructure);
            this.groupData.ItemLinks.Add(this.btnImportFromEUL);
            this.groupData.ItemLinks.Add(this.btnAutotestEditor);
            this.groupData.Name = "groupData";
            this.groupData.Text = "Data";
            // 
            // groupPVdbExplorer
            // 
            this.groupPVdbExplorer.ItemLinks.Add(this.btnPVdbExplorer);
            this.groupPVdbExplorer.Name = "groupPVdbExplorer";
            this.groupPVdbExplorer.Text = "PV modules";
            // 
            // groupSetting
            // 
            this.groupSetting.ItemLinks.Add(this.bbiSettings);
            this.groupSetting.ItemLinks.Add(this.bbiExit);
            this.groupSetting.Name = "groupSetting";
            this.groupSetting.Text = "Settings";
            // 
            // btnConnect
            // 
            this.btnConnect.Caption = "Connect";
            this.btnConnect.Id = 1;
            this.btnConnect.Name = "btnConnect";
            // 
            // bbiMeasurementsOrganizer
            // 
            this.bbiMeasurementsOrganizer.Caption = "Measurements organizer";
            this.bbiMeasurementsOrganizer.Id = 2;
            this.bbiMeasurementsOrganizer.Name = "bbiMeasurementsOrganizer";
            // 
            // btnScheduler
            // 
            this.btnScheduler.Caption = "Scheduler";
            this.btnScheduler.Id = 3;
            this.btnScheduler.Name = "btnScheduler";
            // 
            // iImport
            // 
            this.iImport.Caption = "Import";
            this.iImport.Id = 4;
            this.iImport.Name = "iImport";
            // 
            // btnImportStructure
            // 
            this.btnImportStructure.Caption = "Import structure";
            this.btnImportStructure.Id = 5;
            this.btnImportStructure.Name = "btnImportStructure";
            // 
            // btnImportFromEUL
            // 
            this.btnImportFromEUL.Caption = "Import from EUL";
            this.btnImportFromEUL.Id = 6;
            this.btnImportFromEUL.Name = "btnImportFromEUL";
            // 
            // btnAutotestEditor
            // 
            this.btnAutotestEditor.Caption = "Autotest editor";
            this.btnAutotestEditor.Id = 13;
            this.btnAutotestEditor.Name = "btnAutotestEditor";
            // 
            // btnPVdbExplorer
            // 
            this.btnPVdbExplorer.Caption = "PV module database";
            this.btnPVdbExplorer.Id = 7;
            this.btnPVdbExplorer.Name = "btnPVdbExplorer";
            // 
            // bbiSettings
            // 
            this.bbiSettings.Caption = "Settings";
            this.bbiSettings.Id = 8;
            this.bbiSettings.Name = "bbiSettings";
            // 
            // bbiExit
            // 
            this.bbiExit.Caption = "Exit";
            this.bbiExit.Id = 9;
            this.bbiExit.Name = "bbiExit";
            // 
            // barScopeStaticName
            // 
            this.barScopeStaticName.Caption = "Scope:";
            this.barScopeStaticName.Id = 10;
            this.barScopeStaticName.Name = "barScopeStaticName";
            // 
            // barItemUpdateAvailable
            // 
            this.barItemUpdateAvailable.Caption = "Update available";
            this.barItemUpdateAvailable.Id = 11;
            this.barItemUpdateAvailable.Name = "barItemUpdateAvailable";
            this.barItemUpdateAvailable.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticStatus
            // 
            this.barStaticStatus.Id = 12;
            this.barStaticStatus.Name = "barStaticStatus";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barScopeStaticName);
            this.ribbonStatusBar.ItemLinks.Add(this.barItemUpdateAvailable);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticStatus);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // panelHome
            // 
            this.panelHome.Controls.Add(this.groupNews);
            this.panelHome.Controls.Add(this.groupMarketingLinks);
            this.panelHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHome.Name = "panelHome";
            this.panelHome.Padding = new System.Windows.Forms.Padding(6);
            // 
            // groupNews
            // 
            this.groupNews.Controls.Add(this.listNews);
            this.groupNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupNews.Name = "groupNews";
            this.groupNews.Text = "News";
            // 
            // listNews
            // 
            this.listNews.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNewsTitle,
            this.columnNewsDescription,
            this.columnNewsLink});
            this.listNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listNews.FullRowSelect = true;
            this.listNews.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listNews.Name = "listNews";
            this.listNews.View = System.Windows.Forms.View.Details;
            this.listNews.ItemActivate += new System.EventHandler(this.listNews_ItemActivate);
            // 
            // columnNewsTitle
            // 
            this.columnNewsTitle.Text = "Title";
            this.columnNewsTitle.Width = 200;
            // 
            // columnNewsDescription
            // 
            this.columnNewsDescription.Text = "Description";
            this.columnNewsDescription.Width = 360;
            // 
            // columnNewsLink
            // 
            this.columnNewsLink.Text = "Link";
            this.columnNewsLink.Width = 200;
            // 
            // groupMarketingLinks
            // 
            this.groupMarketingLinks.Controls.Add(this.flowMarketingLinks);
            this.groupMarketingLinks.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupMarketingLinks.Name = "groupMarketingLinks";
            this.groupMarketingLinks.Size = new System.Drawing.Size(220, 400);
            this.groupMarketingLinks.Text = "Links";
            // 
            // flowMarketingLinks
            // 
            this.flowMarketingLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMarketingLinks.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMarketingLinks.Name = "flowMarketingLinks";
            this.flowMarketingLinks.WrapContents = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.panelHome);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "MainForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manager";
            this.groupMarketingLinks.ResumeLayout(false);
            this.groupNews.ResumeLayout(false);
            this.panelHome.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupInstrument;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupData;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupPVdbExplorer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupSetting;
        private DevExpress.XtraBars.BarButtonItem btnConnect;
        private DevExpress.XtraBars.BarButtonItem bbiMeasurementsOrganizer;
        private DevExpress.XtraBars.BarButtonItem btnScheduler;
        private DevExpress.XtraBars.BarButtonItem iImport;
        private DevExpress.XtraBars.BarButtonItem btnImportStructure;
        private DevExpress.XtraBars.BarButtonItem btnImportFromEUL;
        private DevExpress.XtraBars.BarButtonItem btnAutotestEditor;
        private DevExpress.XtraBars.BarButtonItem btnPVdbExplorer;
        private DevExpress.XtraBars.BarButtonItem bbiSettings;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private DevExpress.XtraBars.BarStaticItem barScopeStaticName;
        private DevExpress.XtraBars.BarButtonItem barItemUpdateAvailable;
        private DevExpress.XtraBars.BarStaticItem barStaticStatus;
        private System.Windows.Forms.Panel panelHome;
        private System.Windows.Forms.GroupBox groupNews;
        private System.Windows.Forms.ListView listNews;
        private System.Windows.Forms.ColumnHeader columnNewsTitle;
        private System.Windows.Forms.ColumnHeader columnNewsDescription;
        private System.Windows.Forms.ColumnHeader columnNewsLink;
        private System.Windows.Forms.GroupBox groupMarketingLinks;
        private System.Windows.Forms.FlowLayoutPanel flowMarketingLinks;
    }
}
