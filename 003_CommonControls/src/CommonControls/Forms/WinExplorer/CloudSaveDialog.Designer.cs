namespace CommonControls.Forms.WinExplorer
{
    partial class CloudSaveDialog
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupNew;
        private DevExpress.XtraBars.BarButtonItem btnNewProject;
        private DevExpress.XtraBars.BarButtonItem btnNewFolder;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageView;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ImageCollection ribbonImages;
        private ExplorerView explorerView1;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.LabelControl lblFileName;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudSaveDialog));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnNewProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewFolder = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImages = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageView = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.explorerView1 = new ExplorerView();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.btnNewProject,
            this.btnNewFolder,
            this.btnRefresh});
            this.ribbon.LargeImages = this.ribbonImages;
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.MaxItemId = 6;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbon_ShowCustomizationMenu);
            // 
            // btnNewProject
            // 
            resources.ApplyResources(this.btnNewProject, "btnNewProject");
            this.btnNewProject.Id = 1;
            this.btnNewProject.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnNewProject.ImageOptions.LargeImageIndex")));
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewProject_ItemClick);
            // 
            // btnNewFolder
            // 
            resources.ApplyResources(this.btnNewFolder, "btnNewFolder");
            this.btnNewFolder.Id = 2;
            this.btnNewFolder.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnNewFolder.ImageOptions.LargeImageIndex")));
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewFolder_ItemClick);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 5;
            this.btnRefresh.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btnRefresh.ImageOptions.LargeImageIndex")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // ribbonImages
            // 
            resources.ApplyResources(this.ribbonImages, "ribbonImages");
            this.ribbonImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImages.ImageStream")));
            this.ribbonImages.RegisterAssemblies(new string[] {
            "ImageLibrary, Version=1.0.0.0, Culture=neutral, PublicKeyToken=f55e9e79250e7d6e"});
            this.ribbonImages.InsertImage(1, "delete_32.png", "ImageLibrary.Images._32.delete_32.png", 0);
            this.ribbonImages.Images.SetKeyName(0, "delete_32.png");
            this.ribbonImages.InsertImage(1, "file2_32.png", "ImageLibrary.Images._32.file2_32.png", 1);
            this.ribbonImages.Images.SetKeyName(1, "file2_32.png");
            this.ribbonImages.InsertImage(1, "folder_32.png", "ImageLibrary.Images._32.folder_32.png", 2);
            this.ribbonImages.Images.SetKeyName(2, "folder_32.png");
            this.ribbonImages.InsertImage(1, "refresh_32.png", "ImageLibrary.Images._32.refresh_32.png", 3);
            this.ribbonImages.Images.SetKeyName(3, "refresh_32.png");
            this.ribbonImages.InsertImage(1, "upload_32.png", "ImageLibrary.Images._32.upload_32.png", 4);
            this.ribbonImages.Images.SetKeyName(4, "upload_32.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupNew,
            this.pageView});
            this.ribbonPage1.Name = "ribbonPage1";
            resources.ApplyResources(this.ribbonPage1, "ribbonPage1");
            // 
            // groupNew
            // 
            this.groupNew.ItemLinks.Add(this.btnNewProject);
            this.groupNew.ItemLinks.Add(this.btnNewFolder);
            this.groupNew.Name = "groupNew";
            resources.ApplyResources(this.groupNew, "groupNew");
            // 
            // pageView
            // 
            this.pageView.ItemLinks.Add(this.btnRefresh);
            this.pageView.Name = "pageView";
            resources.ApplyResources(this.pageView, "pageView");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.RegisterAssemblies(new string[] {
            "ImageLibrary, Version=1.0.0.0, Culture=neutral, PublicKeyToken=f55e9e79250e7d6e"});
            this.imageCollection1.InsertImage(1, "file2_16.png", "ImageLibrary.Images._16.file2_16.png", 0);
            this.imageCollection1.Images.SetKeyName(0, "file2_16.png");
            this.imageCollection1.InsertImage(1, "folder_16.png", "ImageLibrary.Images._16.folder_16.png", 1);
            this.imageCollection1.Images.SetKeyName(1, "folder_16.png");
            this.imageCollection1.InsertImage(1, "document_orientation_portrait.png", "ImageLibrary.Images._16.document_orientation_portrait.png", 2);
            this.imageCollection1.Images.SetKeyName(2, "document_orientation_portrait.png");
            // 
            // explorerView1
            // 
            resources.ApplyResources(this.explorerView1, "explorerView1");
            this.explorerView1.Filter = null;
            this.explorerView1.FocusedItem = null;
            this.explorerView1.Name = "explorerView1";
            this.explorerView1.OldFocusedItem = null;
            this.explorerView1.Presenter = null;
            this.explorerView1.TaskHelper = null;
            this.explorerView1.ItemsLoaded += new System.EventHandler(this.explorerView1_ItemsLoaded);
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.MenuManager = this.ribbon;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Properties.MaxLength = 100;
            this.txtFileName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtFileName_EditValueChanging);
            this.txtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileName_KeyPress);
            // 
            // lblFileName
            // 
            this.lblFileName.Appearance.Options.UseTextOptions = true;
            this.lblFileName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblFileName);
            this.panelControl2.Controls.Add(this.txtFileName);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // CloudSaveDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerView1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbon);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CloudSaveDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloudSaveDialog";
            this.Ribbon = this.ribbon;
            this.Load += new System.EventHandler(this.CloudWinExplorerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
