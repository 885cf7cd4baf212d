/*
 * Drives the cloud explorer view. The view model wraps a CloudFileService and caches the last
 * listing in Items. The presenter calls the service to list, create, rename and delete entries,
 * then refreshes the view. Each listing uses the view's selected project and current folder path,
 * and its result is stored in Items before the view gets it. Delete and rename cover the view's
 * parent with a splash-screen overlay while the call runs, and they turn exceptions into a logged,
 * failed Result.
 */
using CommonControls.Cloud;
using CommonControls.ExtendedControls;
using CommonControls.Forms.MVP;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Ion.Cloud.Service.Models;
using Ion.Tools.Results;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using Manager.WindowsComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CommonControls.Forms.WinExplorer
{
    public class WinExplorerViewModel
    {
        public WinExplorerViewModel(CloudFileService cloudFileService)
        {
            FileService = cloudFileService;
        }

        public CloudFileService FileService { get; }

        public List<IFileSystemItem> Items { get; set; }


        /// <summary>
        /// Items is replaced wholesale by whatever the service returns for this project and folder,
        /// and GetItems and RenameItem then read it.
        /// </summary>
        public async Task ReloadItems(IonProject project, string selectedItem)
        {
            Items = await FileService.GetFileSystemEntries(project, selectedItem);
        }
    }

    public class ExplorerFormPresenter : IMvpPresenter
    {
        private readonly IExplorerView view;
        private readonly WinExplorerViewModel explorer;

        public CancellationTokenSource Canceller { get; set; }
        public Task ActiveTask { get; set; }

        public ExplorerFormPresenter(IExplorerView view, WinExplorerViewModel explorer)
        {
            this.view = view;
            this.view.Presenter = this;
            this.explorer = explorer;
        }

        public async Task<IonProject> GetSelectedProject(string projectName)
        {
            // This queries with no project and an empty path and keeps only the CloudProjectItem
            // entries. The first entry whose ProjectName equals projectName wins, and a null
            // listing or no match yields null.
            var items = await explorer.FileService.GetFileSystemEntries(null, "");
            var projectItem = items?.OfType<CloudProjectItem>()
                .FirstOrDefault(p => p.ProjectName == projectName);
            return projectItem?.Project;
        }

        public async Task LoadItemsFromCloud()
        {
            // The order matters here: view.LoadItems reads explorer.Items, so it must run only
            // after the reload has been awaited.
            await explorer.ReloadItems(view.CloudFileSystem.SelectedProject, view.CloudFileSystem.GetFolderPath());
            view.LoadItems(explorer.Items);
        }

        public List<IFileSystemItem> GetItems()
        {
            return explorer.Items;
        }

        public async Task<Result> NewFolder(CloudFileSystem cloudFileSystem, string folder)
        {
            Result result = null;

            // WaitCursor is disposed only after the awaited service call completes, so the busy
            // cursor stays up for the whole call. The Result is returned unchanged for the caller
            // to inspect.
            using (new WaitCursor())
                result =
                    await explorer.FileService.CreateFolder(cloudFileSystem.SelectedProject, cloudFileSystem.PathWithoutRoot, folder);

            return result;
        }

        public async Task<Result> NewProject(string project)
        {
            Result result = null;
            using (new WaitCursor())
                result = await explorer.FileService.CreateProject(project);
            return result;
        }


        public bool UploadFile(string fileName)
        {
            return true;
        }

        public async Task<Result<bool>> DeleteSelected(IonProject project, IFileSystemItem item)
        {
            var painterTool = new OverlayWindowCompositePainterTool();
            // The view must be an XtraUserControl, or this cast throws before any overlay is
            // shown.
            var parent = ((XtraUserControl)view).Parent;
            var overlayHandle = SplashScreenManager.ShowOverlayForm(parent, customPainter: painterTool.GetOverlayPainterWithoutCancel());
            try
            {
                return await explorer.FileService.DeleteItem(project, item);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller receives a new Result carrying false
                // instead of the exception.
                MLogger.WriteError(ex.Message, true);
                return new Result<bool>().WithValue(false);
            }
            finally
            {
                // This runs on success, failure and exception alike, so the overlay is closed
                // whichever way the call ends.
                SplashScreenManager.CloseOverlayForm(overlayHandle);
            }
        }

        public async Task<Result<bool>> RenameItem(IFileSystemItem item, string newName)
        {
            var painterTool = new OverlayWindowCompositePainterTool();
            var parent = ((XtraUserControl)view).Parent;
            var overlayHandle = SplashScreenManager.ShowOverlayForm(parent, customPainter: painterTool.GetOverlayPainterWithoutCancel());
            try
            {
                var result = await explorer.FileService.RenameItem(item, newName);
                if (result.IsSuccess)
                {
                    // After a successful rename the current folder is listed again. The entry is
                    // looked up by Id rather than by name, because the name has just changed. If
                    // the Id is missing from the new listing, null is passed to
                    // UpdateDataSourceItem.
                    await explorer.ReloadItems(view.CloudFileSystem.SelectedProject, view.CloudFileSystem.GetFolderPath());

                    IFileSystemItem renamedItem = explorer.Items.Find(i => i.Id == item.Id);
                    view.UpdateDataSourceItem(renamedItem);
                }
                // A failed rename skips the refresh, and its Result is returned just as the
                // service produced it.
                return result;
            }
            catch (Exception ex)
            {
                MLogger.WriteError(ex.Message, true);
                return new Result<bool>().WithValue(false);
            }
            finally
            {
                SplashScreenManager.CloseOverlayForm(overlayHandle);
            }
        }

        public void Show()
        {
            view.Show();
        }

        public DialogResult ShowDialog()
        {
            return view.ShowDialog();
        }
    }
}
