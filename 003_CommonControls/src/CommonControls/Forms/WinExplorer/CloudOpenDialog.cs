/*
 * A modal ribbon dialog for choosing a file from cloud storage. The public constructor sets the
 * view's filter and builds a presenter over an ExplorerView backed by a CloudFileService. Each
 * change of the focused item turns the OK button on or off, depending on whether that item is a
 * CloudFileItem. OK, or a double-click, turns the focused file into a CloudFileInformation, sets
 * DialogResult to OK and closes the form. The refresh button reloads the listing from the cloud
 * and logs any failure.
 */
using CommonControls.Cloud;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.Utils;
using Manager.Cloud;
using Manager.Database;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using ResourceDealer.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace CommonControls.Forms.WinExplorer
{
    public class CloudOpenDialog : RibbonForm
    {
        private IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonPage1;
        private PanelControl panelControl1;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private BarButtonItem btnRefresh;
        private RibbonPageGroup pageView;
        private ImageCollection imageCollection1;
        private ImageCollection ribbonImages;
        private ExplorerView explorerView1;

        /// <summary>
        /// Assigned only in btnOK_Click, so it stays null when the dialog is cancelled.
        /// </summary>
        public CloudFileInformation SelectedCloudFileInfo { get; private set; }

        public CloudFileItem FocusedCloudFile { get; set; }

        /// <summary>
        /// Windows natural string comparison: runs of digits compare as numbers. For example,
        /// "report2" comes before "report10", whereas an ordinal comparison would put it after.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        public static extern int StrCmpLogicalW(string psz1, string psz2);

        private int SelectedIndex { get; set; }

        private ExplorerFormPresenter _Presenter;
        public ExplorerFormPresenter Presenter
        {
            get => _Presenter;
            set
            {
                _Presenter = value;
            }
        }

        /// <summary>
        /// Private, so every instance goes through the filter constructor, which chains here to
        /// wire the view's events before the presenter is created.
        /// </summary>
        private CloudOpenDialog()
        {
            InitializeComponent();

            explorerView1.SelectedItemChanged += ExporterView_SelectedItemChanged;
            explorerView1.FileDoubleClicked += ExplorerView1_FileDoubleClicked;
        }

        /// <summary>
        /// Reuses the OK path. The null sender and arguments are fine because btnOK_Click reads
        /// neither.
        /// </summary>
        private void ExplorerView1_FileDoubleClicked(object sender, EventArgs e)
        {
            btnOK_Click(null, null);
        }

        public CloudOpenDialog(string filter)
            : this()
        {
            explorerView1.Filter = filter;
            Presenter = new ExplorerFormPresenter(explorerView1, new WinExplorerViewModel(new CloudFileService(CloudAgent.CloudService)));
        }

        private void CloudWinExplorerForm_Load(object sender, EventArgs e)
        {
            btnOK.Text = Resources.Open;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The direct cast relies on the focused item being a CloudFileItem, the same condition
            // that enables btnOK.
            FocusedCloudFile = (CloudFileItem)explorerView1.FocusedItem;
            // The project key is null when no project is selected, because of the null-conditional
            // access.
            SelectedCloudFileInfo = new CloudFileInformation(
                explorerView1.CloudFileSystem.GetFolderPath(),
                explorerView1.CloudFileSystem.SelectedProject?.ProjectKey,
                explorerView1.FocusedItem.Name,
                FocusedCloudFile.ProjectName);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MControl.InvokeIfRequired(this, () =>
            {
                DialogResult = DialogResult.Cancel;
                Close();
            });
        }

        private void ribbon_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            // Hides the ribbon's right-click customization menu.
            e.ShowCustomizationMenu = false;
        }

        /// <summary>
        /// For the Name column, rows of the same ItemType are ordered by the natural comparison.
        /// Rows of different types still mark the event handled without this handler assigning a
        /// result. Any exception is caught and ignored.
        /// </summary>
        private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null)
                return;
            try
            {
                if (e.Column.FieldName == "Name")
                {
                    IFileSystemItem fileInfo1 = view.GetRow(view.GetRowHandle(e.ListSourceRowIndex1)) as IFileSystemItem;
                    IFileSystemItem fileInfo2 = view.GetRow(view.GetRowHandle(e.ListSourceRowIndex2)) as IFileSystemItem;
                    if (fileInfo1.ItemType == fileInfo2.ItemType)
                    {
                        e.Result = StrCmpLogicalW(fileInfo1.Name, fileInfo2.Name);
                    }
                    e.Handled = true;
                }
            }
            catch { }
        }

        private async void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // This is an async void handler, so exceptions are caught here and logged;
                // otherwise they would escape to the UI message loop.
                await explorerView1.Presenter.LoadItemsFromCloud();
            }
            catch(Exception ex)
            {
                MLogger.WriteError($"{nameof(CloudOpenDialog)}.{nameof(btnRefresh_ItemClick)}", ex, true);
            }
        }

        private void ExporterView_SelectedItemChanged(object sender, IFileSystemItem focusedItem)
        {
            btnOK.Enabled = focusedItem is CloudFileItem;
        }

        /// <summary>
        /// The components container owns both image collections and disposes them here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it builds the ribbon, the refresh button, the image lists and the
        /// OK/Cancel panel, and hooks up their event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CloudOpenDialog));
            ribbon = new RibbonControl();
            btnRefresh = new BarButtonItem();
            ribbonImages = new ImageCollection(components);
            ribbonPage1 = new RibbonPage();
            pageView = new RibbonPageGroup();
            panelControl1 = new PanelControl();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            imageCollection1 = new ImageCollection(components);
            explorerView1 = new ExplorerView();
            ((ISupportInitialize)ribbon).BeginInit();
            ((ISupportInitialize)ribbonImages).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)imageCollection1).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[] {
                ribbon.ExpandCollapseItem,
                ribbon.SearchEditItem,
                btnRefresh});
            ribbon.LargeImages = ribbonImages;
            resources.ApplyResources(ribbon, "ribbon");
            ribbon.MaxItemId = 6;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] {
                ribbonPage1});
            ribbon.ShowApplicationButton = DefaultBoolean.False;
            ribbon.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbon.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbon.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbon.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbon.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            ribbon.ShowCustomizationMenu += new RibbonCustomizationMenuEventHandler(ribbon_ShowCustomizationMenu);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(btnRefresh, "btnRefresh");
            btnRefresh.Id = 5;
            btnRefresh.ImageOptions.LargeImageIndex = (int)resources.GetObject("btnRefresh.ImageOptions.LargeImageIndex");
            btnRefresh.Name = "btnRefresh";
            btnRefresh.ItemClick += new ItemClickEventHandler(btnRefresh_ItemClick);
            // 
            // ribbonImages
            // 
            resources.ApplyResources(ribbonImages, "ribbonImages");
            ribbonImages.ImageStream = (ImageCollectionStreamer)resources.GetObject("ribbonImages.ImageStream");
            ribbonImages.RegisterAssemblies(new string[] {
                "ImageLibrary, Version=1.0.0.0, Culture=neutral, PublicKeyToken=f55e9e79250e7d6e"});
            ribbonImages.InsertImage(1, "delete_32.png", "ImageLibrary.Images._32.delete_32.png", 0);
            ribbonImages.Images.SetKeyName(0, "delete_32.png");
            ribbonImages.InsertImage(1, "file2_32.png", "ImageLibrary.Images._32.file2_32.png", 1);
            ribbonImages.Images.SetKeyName(1, "file2_32.png");
            ribbonImages.InsertImage(1, "folder_32.png", "ImageLibrary.Images._32.folder_32.png", 2);
            ribbonImages.Images.SetKeyName(2, "folder_32.png");
            ribbonImages.InsertImage(1, "refresh_32.png", "ImageLibrary.Images._32.refresh_32.png", 3);
            ribbonImages.Images.SetKeyName(3, "refresh_32.png");
            ribbonImages.InsertImage(1, "upload_32.png", "ImageLibrary.Images._32.upload_32.png", 4);
            ribbonImages.Images.SetKeyName(4, "upload_32.png");
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
                pageView});
            ribbonPage1.Name = "ribbonPage1";
            resources.ApplyResources(ribbonPage1, "ribbonPage1");
            // 
            // pageView
            // 
            pageView.ItemLinks.Add(btnRefresh);
            pageView.Name = "pageView";
            resources.ApplyResources(pageView, "pageView");
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(btnOK);
            panelControl1.Controls.Add(btnCancel);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.RegisterAssemblies(new string[] {
                "ImageLibrary, Version=1.0.0.0, Culture=neutral, PublicKeyToken=f55e9e79250e7d6e"});
            imageCollection1.InsertImage(1, "file2_16.png", "ImageLibrary.Images._16.file2_16.png", 0);
            imageCollection1.Images.SetKeyName(0, "file2_16.png");
            imageCollection1.InsertImage(1, "folder_16.png", "ImageLibrary.Images._16.folder_16.png", 1);
            imageCollection1.Images.SetKeyName(1, "folder_16.png");
            imageCollection1.InsertImage(1, "document_orientation_portrait.png", "ImageLibrary.Images._16.document_orientation_portrait.png", 2);
            imageCollection1.Images.SetKeyName(2, "document_orientation_portrait.png");
            // 
            // explorerView1
            // 
            resources.ApplyResources(explorerView1, "explorerView1");
            explorerView1.Filter = null;
            explorerView1.FocusedItem = null;
            explorerView1.Name = "explorerView1";
            explorerView1.OldFocusedItem = null;
            explorerView1.Presenter = null;
            explorerView1.TaskHelper = null;
            // 
            // CloudOpenDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(explorerView1);
            Controls.Add(panelControl1);
            Controls.Add(ribbon);
            IconOptions.Icon = (Icon)resources.GetObject("CloudOpenDialog.IconOptions.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CloudOpenDialog";
            Ribbon = ribbon;
            Load += new EventHandler(CloudWinExplorerForm_Load);
            ((ISupportInitialize)ribbon).EndInit();
            ((ISupportInitialize)ribbonImages).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)imageCollection1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
