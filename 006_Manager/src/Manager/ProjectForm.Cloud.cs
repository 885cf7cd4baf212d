using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using CommonControls.Cloud;
using CommonControls.ExtendedControls;
using CommonControls.Forms.WinExplorer;
using CommonControls.Helper;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Ion.Cloud.Service.Models;
using Ion.Tools.Results;
using Manager.AppUtility;
using Manager.Cloud;
using Manager.Database.GUIDataHelper;
using Manager.Database.Types.Cloud;
using Manager.WindowsComponents;
using RenleMex;
using RenleMex.Events;
using ResourceDealer.Properties;

namespace Manager
{
    /// <summary>
    /// The project window's cloud part, where the dealer offers the cloud: open a project file from the cloud and save
    /// the project there through the cloud dialogs; a file the cloud already holds is saved through the cache (so the
    /// sync agent takes it up when the cloud can't be reached). Sync errors and a full storage are told by an alert.
    /// </summary>
    public partial class ProjectForm : ICloudDataSourceFile
    {
        private readonly RibbonPageGroup groupCloud = new RibbonPageGroup { Name = "groupCloud", Text = "Cloud" };
        private readonly BarButtonItem bbiOpenFromCloud = new BarButtonItem { Name = "bbiOpenFromCloud", Caption = "Open from cloud" };
        private readonly BarButtonItem bbiSaveToCloud = new BarButtonItem { Name = "bbiSaveToCloud", Caption = "Save to cloud" };
        private readonly SyncErrorAlertControl syncErrorAlert = new SyncErrorAlertControl();

        /// <summary>
        /// Where the project lies in the cloud; null while it is not there.
        /// </summary>
        public ICloudFileInfo CloudFileInfo { get; private set; }

        string ICloudDataSourceFile.Name => Project?.Name;

        private void InitializeCloud()
        {
            if (!DealerSpecificPropertiesBase.Current.IsCloudSupporting(Constants.CurrentRegion))
            {
                return;
            }

            ribbon.Items.AddRange(new BarItem[] { bbiOpenFromCloud, bbiSaveToCloud });
            groupCloud.ItemLinks.Add(bbiOpenFromCloud);
            groupCloud.ItemLinks.Add(bbiSaveToCloud);
            ribbonPageProject.Groups.Add(groupCloud);
            bbiOpenFromCloud.ItemClick += async (sender, e) => await OpenFromCloud();
            bbiSaveToCloud.ItemClick += async (sender, e) => await SaveToCloud();
            IDisposable syncErrors = Event.Get<FileSyncError>().Subscribe(e => OnFileSyncError(e.Payload.Cachedfile, e.Payload.Error));
            FormClosed += (sender, e) => syncErrors.Dispose();
        }

        /// <summary>
        /// Shows the cloud's project files; the one chosen is read (through the cache) and opened.
        /// </summary>
        public async Task OpenFromCloud()
        {
            if (!await SignedInToCloud())
            {
                return;
            }

            using (CloudOpenDialog dialog = new CloudOpenDialog(Constants.ZIP_FILE_EXTENSION))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // A failed download has been told to the user already.
                Result<(string LocalFile, IonFile CloudFile)> download = await new CloudCommunication().OpenSelectedCloudFile(dialog.FocusedCloudFile, this);
                if (download.IsSuccess && OpenFile(download.Value.LocalFile))
                {
                    CloudFileInfo = new CloudFileInformation(download.Value.CloudFile, dialog.FocusedCloudFile.ProjectName);
                }
            }
        }

        /// <summary>
        /// Saves the project, then puts it where the save dialog says: a file already there is replaced through the
        /// cache, a new one is uploaded.
        /// </summary>
        public async Task SaveToCloud()
        {
            if (Project == null || !await SignedInToCloud())
            {
                return;
            }

            using (CloudSaveDialog dialog = new CloudSaveDialog(this, Constants.ZIP_FILE_EXTENSION))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                Save();
                if (Project.FileArchiveInfo.IsVirtual)
                {
                    return;
                }

                FileInfo file = Project.FileArchiveInfo.FileInfo;
                Result<bool> result = dialog.OverwriteFile
                    ? await new CloudCommunication().SaveToCloud(dialog.CloudFileInfo, file)
                    : await new CloudCommunication().SaveAsToCloud(dialog.CloudFileInfo, this, file.FullName);
                if (result.IsSuccess)
                {
                    CloudFileInfo = dialog.CloudFileInfo;
                    return;
                }

                if (result.HasError(error => error.Status == CloudError.STATUS_EXCEEDED_QUOTA))
                {
                    CloudActivityLogItem item = CloudAgent.ActivityLog.FirstOrDefault(a => a.Status == FileStatus.StorageQuotaExceeded && a.File.Filename == dialog.CloudFileInfo.FileName);
                    if (item != null)
                    {
                        syncErrorAlert.ShowExceededQuotaError(this, item, new Point(Right, Bottom));
                        return;
                    }

                    Prompt.ShowMessageBoxError(Messages.CloudStorageFull, this);
                    return;
                }

                Prompt.ShowMessageBoxError(Messages.SavingError + Environment.NewLine + string.Join(Environment.NewLine, result.Errors.Select(error => error.Message)), this);
            }
        }

        /// <summary>
        /// True when a key is set, the cloud is reachable and the program is signed in; signs in again with the saved
        /// key when it is not. A refused key is told.
        /// </summary>
        private async Task<bool> SignedInToCloud()
        {
            CloudTools.CloudConnectivityStatus status = CloudTools.CheckIfAvailable();
            if (status != CloudTools.CloudConnectivityStatus.OK)
            {
                Prompt.ShowMessageBoxError(status == CloudTools.CloudConnectivityStatus.NoApiKey ? Messages.NoApiKey : Messages.ConnectionCloudLost, this);
                return false;
            }

            if (CloudAgent.AuthService.IsLoggedIn())
            {
                return true;
            }

            Result login = await CloudAgent.Restart();
            if (login.IsFailed)
            {
                Prompt.ShowMessageBoxError("Cloud sign-in failed (" + string.Join("; ", login.Errors.Select(error => error.Message)) + ").", this);
            }

            return login.IsSuccess;
        }

        private void OnFileSyncError(ICachedFile file, Error error)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }

            BeginInvoke(new Action(() =>
            {
                CloudActivityLogItem item = CloudAgent.ActivityLog.FirstOrDefault(a => a.File.Fullname == file.Fullname);
                if (item == null)
                {
                    return;
                }

                if (error?.Status == CloudError.STATUS_EXCEEDED_QUOTA)
                {
                    syncErrorAlert.ShowExceededQuotaError(this, item, new Point(Right, Bottom));
                }
                else
                {
                    syncErrorAlert.Show(this, item, new Point(Right, Bottom));
                }
            }));
        }
    }
}
