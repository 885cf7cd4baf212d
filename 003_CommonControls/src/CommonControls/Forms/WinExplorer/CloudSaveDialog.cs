/*
 * A save dialog in which the user browses cloud projects and folders in an explorer view, types a
 * file name and confirms; the caller reads CloudFileInfo and OverwriteFile once the dialog closes
 * with OK. The constructor builds a presenter over the view and a cloud file service, Load
 * pre-fills the name, and ItemsLoaded enables OK and focuses the matching file. Typed and pasted
 * text are both checked against one shared set of forbidden characters, and the explorer's Filter
 * supplies the extension that btnOK_Click appends.
 */
using CommonControls.Cloud;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Manager.Cloud;
using Manager.Database;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.Types.Cloud;
using Manager.Util;
using Manager.WindowsComponents;
using ResourceDealer;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace CommonControls.Forms.WinExplorer
{
    public partial class CloudSaveDialog : RibbonForm
    {
        /// <summary>
        /// Assigned only in btnOK_Click after the name passes every check, so it stays null when
        /// the dialog is cancelled.
        /// </summary>
        public CloudFileInformation CloudFileInfo { get; private set; }
        /// <summary>
        /// Windows natural-order comparison: runs of digits compare as numbers, so "file2" sorts
        /// before "file10".
        /// </summary>
        [DllImport("shlwapi.dll", EntryPoint = "StrCmpLogicalW", CharSet = CharSet.Unicode)]
        [SuppressUnmanagedCodeSecurity]
        public static extern int StrCmpLogicalW(string psz1, string psz2);
        public ICloudDataSourceFile CloudDataSourceFile { get; }
        public ExplorerFormPresenter Presenter { get; set; }

        /// <summary>
        /// Set to true only after the user agrees to reuse an existing name; nothing here resets it
        /// to false.
        /// </summary>
        public bool OverwriteFile { get; set; }
        /// <summary>
        /// Every public construction runs this first, so a selected file's name is copied into the
        /// text box from the start.
        /// </summary>
        private CloudSaveDialog() : base()
        {
            InitializeComponent();
            explorerView1.SelectedItemChanged += ExporterView_SelectedItemChanged;
         }

        /// <summary>
        /// dataSource must not be null because it is dereferenced below; filter is the extension
        /// that is matched and appended in btnOK_Click.
        /// </summary>
        public CloudSaveDialog(ICloudDataSourceFile dataSource, string filter) : this()
        {
            if (DesignMode) return;
            var explorerView = explorerView1;
            explorerView1.Filter = filter;

            // With earlier save information, the explorer opens at that project instead of the
            // default start.
            if (dataSource.CloudFileInfo != null)
            {
                explorerView1.InitializeStartProject(dataSource.CloudFileInfo.ProjectName);
            }
            
            var explorerFormPresenter = new ExplorerFormPresenter(explorerView, new WinExplorerViewModel(new CloudFileService(CloudAgent.CloudService)));
            Presenter = explorerFormPresenter;
            CloudDataSourceFile = dataSource;
        }
       
        private void btnNewProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            explorerView1.CreateNew(CreateItemType.Project);
        }

        private void btnNewFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            explorerView1.CreateNew(CreateItemType.Folder);
        }

        private void CloudWinExplorerForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            btnOK.Text = ResourceDealer.Properties.Resources.Save;
            // Pre-fills the current name; the null-conditional leaves the box empty when no data
            // source was given.
            txtFileName.Text = CloudDataSourceFile?.Name;
            if (CloudDataSourceFile?.CloudFileInfo?.ProjectKey != null)
            {
                string parentFolder = String.Empty;
                var explorerFormPresenter = Presenter;
                var lstItems = explorerFormPresenter.GetItems();
                var projectItem = lstItems?.OfType<CloudProjectItem>()?.FirstOrDefault(x => x.Project.ProjectKey == CloudDataSourceFile.CloudFileInfo.ProjectKey);
                
                if(projectItem!=null) parentFolder = $"{projectItem.Project.Name}\\";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is ignored silently and the dialog stays open.
            if (txtFileName.Text.Length == 0 || string.IsNullOrWhiteSpace(txtFileName.Text))
                return;
            // The extension test ignores case: with filter ".abc", "Report" becomes "Report.abc"
            // and "report.ABC" stays unchanged.
            var newFileName =  txtFileName.Text.ToLower().EndsWith(explorerView1.Filter.ToLower()) ?
                txtFileName.Text : txtFileName.Text + explorerView1.Filter;
            
            var items = explorerView1.GetDataSourceItems();
            if (items == null)
                 return;
            // Exact, case-sensitive match against the items currently listed in the view.
            if( items.Any(x => x.Name == newFileName) )
            {
                // If the user declines, the method returns and the dialog stays open so another
                // name can be entered.
                if(!Prompt.ShowMessageBoxQuestion( Messages.FileSameNameExists + Environment.NewLine + Messages.WantToStillContinue , this) )
                    return;
                this.OverwriteFile = true;
            }

            string file = "";
            if (!txtFileName.Text.ToLower().EndsWith(explorerView1.Filter.ToLower()))
            {
                file = txtFileName.Text + explorerView1.Filter;
            }
            else
            {
                file = txtFileName.Text;
            }
            // With no project selected, the key is null and the project name falls back to "".
            this.CloudFileInfo = new CloudFileInformation(explorerView1.CloudFileSystem.GetFolderPath(),
                explorerView1.CloudFileSystem.SelectedProject?.ProjectKey, file, explorerView1.CloudFileSystem.SelectedProject?.Name ?? "");

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The handler is async void, so the catch keeps a failed cloud reload from escaping into
        /// the UI message loop; failures are only logged.
        /// </summary>
        private async void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                await Presenter.LoadItemsFromCloud();
            }
            catch (Exception ex)
            { 
                MLogger.WriteError("CloudSaveDialog.btnRefresh_ItemClick", ex, true);
            }

        }

        /// <summary>
        /// Stops the ribbon from offering its right-click customization menu.
        /// </summary>
        private void ribbon_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        { 
            e.ShowCustomizationMenu = false;
        }

        private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null)
            {
                return;
            }

            try
            {

                if (e.Column.FieldName == "Name")
                {
                    var rowItem1 = gridView.GetRow(gridView.GetRowHandle(e.ListSourceRowIndex1)) as IFileSystemItem;
                    var rowItem2 = gridView.GetRow(gridView.GetRowHandle(e.ListSourceRowIndex2)) as IFileSystemItem;
                    if (rowItem1.ItemType == rowItem2.ItemType)
                        e.Result = StrCmpLogicalW(rowItem1.Name, rowItem2.Name);

                    e.Handled = true;

                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// OK becomes usable only after a listing exists. The file whose name equals the data
        /// source's name is focused, and null is passed when none matches.
        /// </summary>
        private void explorerView1_ItemsLoaded(object sender, EventArgs e)
        {
            btnOK.Enabled = true;
            var items = explorerView1.GetDataSourceItems();

            explorerView1.SetRowFocus(items?.FirstOrDefault(i => i.Name == CloudDataSourceFile?.Name));
        }

        /// <summary>
        /// Select-all, copy, paste and backspace arrive as control characters during KeyPress and
        /// must pass for editing to work. '.' is allowed explicitly; anything else is rejected only
        /// if it is in invalidFilenameChars.
        /// </summary>
        private bool IsValidFilenameCharacter(char ch)
        {
            if (ch == '\u0001' || // Ctrl+A
                ch == '\u0003' || // Ctrl+C
                ch == '\b' ||
                ch == '\u0016' || // Ctrl+V
                ch=='.' )
                return true;

            if (invalidFilenameChars.Contains(ch))
                return false;

            return true;
        }

        private void txtFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsValidFilenameCharacter(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// The operating system's invalid file-name characters plus ',', '#', '%' and '&amp;'.
        /// </summary>
        private static readonly HashSet<char> invalidFilenameChars = new HashSet<char>(Path.GetInvalidFileNameChars().Append(',').Append('#').Append('%').Append('&'));
        /// <summary>
        /// Catches whole new values such as pasted text, which KeyPress does not see character by
        /// character. Cancelling keeps the old text, and a notice shows for 3500 ms.
        /// </summary>
        private void txtFileName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Null becomes "" so the following ToString call cannot fail.
            if (e.NewValue == null)
                e.NewValue = string.Empty;
            if (e.NewValue.ToString().Any(ch => !IsValidFilenameCharacter(ch)))
            {
                e.Cancel = true;
                AutoCloseMessageBox.ShowInfo(Messages.IllegalCharsInFilePath, 3500);
            }
        }

        /// <summary>
        /// Only file items copy their name; focusing a folder or project leaves the typed name as
        /// it is.
        /// </summary>
        private void ExporterView_SelectedItemChanged(object sender, IFileSystemItem focusedItem)
        {
            if(focusedItem is CloudFileItem)
                txtFileName.Text = focusedItem.Name;
        }
    }
}
