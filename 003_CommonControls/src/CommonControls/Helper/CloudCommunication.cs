/*
 * Downloads cloud files into a local cache and uploads local files to the cloud, optionally
 * showing a progress overlay with a cancel button on a given control. Opening a file first checks
 * the agent's activity log and, if that file is already downloading, waits for that transfer to
 * end before opening it from the cache. Progress callbacks write a one-decimal percentage into the
 * overlay label. A single cancellation source links the overlay's cancel button to the running
 * download or upload. SaveToCloud goes through the cache with no overlay, while SaveAsToCloud
 * uploads directly with an overlay.
 */
using DevExpress.XtraSplashScreen;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.Delegates;
using Ion.Tools.Common;
using Ion.Tools.Results;
using static Ion.Tools.Results.Error;
using CommonControls.ExtendedControls;
using CommonControls.Forms.WinExplorer;
using RenleMex;
using Manager.Cloud;
using RenleMex.Events;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using Manager.WindowsComponents;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CommonControls.Helper
{
    /// <summary>
    /// One cancellation source is shared by every open and upload on this instance. Once cancelled,
    /// it is replaced at the start of the next open or save-as.
    /// </summary>
    public class CloudCommunication
    {
        /// <summary>
        /// The overlay's cancel button cancels this source, and its token is passed to
        /// OpenFromCloud and to both upload calls.
        /// </summary>
        CancellationTokenSource cts = new CancellationTokenSource();

        /// <summary>
        /// On success the value holds the local path returned by the cache together with the cloud
        /// file. A null control skips the overlay, and the download then cannot be cancelled from
        /// the UI.
        /// </summary>
        public async Task<Result<(string LocalFile, IonFile CloudFile)>> OpenSelectedCloudFile(CloudFileItem fileItem, Control control)
        {
            if (fileItem == null) return Result.Fail("File not provided");
            if (cts.IsCancellationRequested) cts = new CancellationTokenSource();

            IOverlaySplashScreenHandle overlayHandle = null;
            CommonControls.ExtendedControls.OverlayWindowCompositePainterTool overlay = null;
            if (control != null)
            {
                overlay = new CommonControls.ExtendedControls.OverlayWindowCompositePainterTool();
                overlayHandle = SplashScreenManager.ShowOverlayForm(control: control, overlayWindowPainter: overlay.GetOverlayPainter(OnCancelButtonClick: CancelClicked));
            }

            try
            {
                overlayHandle?.QueueFocus(IntPtr.Zero);

                // Looks for a transfer of the same cloud file that is already tracked by the
                // agent.
                CloudActivityLogItem? cloudActivityLogItem = CloudAgent.ActivityLog
                    .FirstOrDefault(item => item.File.IsCloudFile(fileItem.IonFile));

                // Waiting here lets the open use the result of the running transfer instead of
                // starting a second download of the same file.
                if (cloudActivityLogItem != null && cloudActivityLogItem.Status == FileStatus.Downloading)
                    await WaitDownloadToFinish(cloudActivityLogItem, (current, total) =>
                    {
                        double progressPercent = MMath.CalculatePercentToDouble(current, total);
                        // The percentage is formatted with one decimal, so a value of 50 shows as
                        // "50.0%".
                        if (overlay != null) overlay.OverlayLabel.Text = $@"{progressPercent:0.0}%";

                    });

                // ConfigureAwait(true) resumes on the captured context, so the message boxes and
                // the overlay close below run there.
                Result<string> openResult = await CloudAgent.Cache
                    .OpenFromCloud(fileItem.IonFile, (current, total) =>
                {
                    double progressPercent = MMath.CalculatePercentToDouble(current, total);
                    if (overlay != null) overlay.OverlayLabel.Text = $@"{progressPercent:0.0}%";
                }, cts.Token).ConfigureAwait(true);

                // This is checked after the await, so a cancel that arrives before completion is
                // reported as cancelled even when openResult succeeded.
                if (cts.IsCancellationRequested)
                {
                    Prompt.ShowMessageBoxError(Messages.DownloadCanceled);
                    return Result.Fail("Operation cancelled");
                }

                if (openResult.IsFailed)
                {
                    if (openResult.HasError<TokenError>())
                        MLogger.WriteTrace("Token Error");

                    Prompt.ShowMessageBoxError(errorText: ErrorMessages.DownloadFailed);
                    // The reasons from the cache are kept, so callers can still inspect errors
                    // such as TokenError.
                    return Result.Fail("Download failed").WithReasons(openResult.Reasons);
                }

                return Result.Ok((openResult.Value, fileItem.IonFile));
            }
            catch (Exception e)
            {
                // The exception is rethrown after logging to the console, and the finally block
                // still closes the overlay.
                Console.WriteLine(e);
                throw;
            }
            finally
            {
                if(overlayHandle != null)
                    SplashScreenManager.CloseOverlayForm(overlayHandle);
            }
        }

        /// <summary>
        /// Runs the wait on a pool thread, which blocks until the file's status is no longer
        /// Downloading.
        /// </summary>
        private async Task WaitDownloadToFinish(CloudActivityLogItem activityLogItem, 
            StreamProgressDelegate? progressDelegate = null)
        {
            await Task.Run(() =>
            {
                List<IDisposable> disposables = new List<IDisposable>();
                AutoResetEvent progressFinished = new AutoResetEvent(false);

                try
                {
                    disposables.Add(Event.Get<FileProgressChanged>()
                        .Where(e => e.Payload.Cachedfile.Fullname == activityLogItem.File.Fullname)
                        .Subscribe(e =>
                        {
                            progressDelegate?.Invoke(e.Payload.Current, e.Payload.Total);
                        }));

                    // Both subscriptions are made before the status check below, so a status
                    // change that happens in between still releases the wait.
                    disposables.Add(Event.Get<FileStatusChanged>()
                        .Where(e => e.Payload.Cachedfile.Fullname == activityLogItem.File.Fullname
                                    && e.Payload.Status != FileStatus.Downloading)
                        .Subscribe(e => 
                        {
                            progressFinished.Set();
                        }));
                    // If the download already ended, no further event would arrive, so the event
                    // is set now to avoid waiting forever.
                    if (activityLogItem.Status != FileStatus.Downloading)
                        progressFinished.Set();
                    progressFinished.WaitOne();
                }
                finally
                {
                    // Removes both subscriptions whether the wait ends normally or throws.
                    disposables.DisposeAll();
                }
            });
        }

        /// <summary>
        /// Invoked by the overlay's cancel button. Any exception from Cancel, including one thrown
        /// by a registered callback, is swallowed so the click never throws.
        /// </summary>
        void CancelClicked()
        {
            try
            {
                if (cts.Token.CanBeCanceled)
                    cts.Cancel();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Saves through the cache with no overlay and no cancellation token. A thrown exception is
        /// logged, shown to the user and returned as a failed result.
        /// </summary>
        public async Task<Result<bool>> SaveToCloud(CloudFileInformation cloudFileInfo, System.IO.FileInfo fi)
        {
            try
            {
                //save to cacheFolder
                Result<RenleMex.ICachedFile> cachedFileResult = await CloudAgent.Cache.SaveToCloud(fi.FullName,
                    cloudFileInfo.FolderName, cloudFileInfo.FileName, cloudFileInfo.ProjectKey).ConfigureAwait(true);
                if (cachedFileResult.IsSuccess) return Result.Ok(true);
                // Only the first error of the cache result is passed on.
                return Result.Fail(cachedFileResult.Errors.FirstOrDefault());
            }
            catch (Exception e)
            {
                MLogger.WriteError("SaveAsToCloud: " + e.Message, true);
                Prompt.ShowMessageBoxError(Messages.SavingError + Environment.NewLine + e.Message);
                return Result.Fail(e.Message);
            }
        }

        public async Task<Result<bool>> SaveAsToCloud(CloudFileInformation cloudFileInfo, Control control, string newFileFullName)
        {
            if (cts.IsCancellationRequested) cts = new CancellationTokenSource();
            CommonControls.ExtendedControls.OverlayWindowCompositePainterTool overlay = 
                new CommonControls.ExtendedControls.OverlayWindowCompositePainterTool();
            IOverlaySplashScreenHandle overlayHandle = SplashScreenManager.ShowOverlayForm(control: control,
                overlayWindowPainter: overlay.GetOverlayPainter(OnCancelButtonClick: CancelClicked));
            
            try
            {
                overlayHandle.QueueFocus(IntPtr.Zero);
                // The progress lambda updates the overlay, and exceptions raised while awaiting
                // the upload are logged, shown and turned into a failed result.
                return await SendFileToCloud(cloudFileInfo.FolderName, cloudFileInfo.ProjectKey,
                        new System.IO.FileInfo(newFileFullName), cloudFileInfo.FileName, (current, total) =>
                        {
                            double progressPercent = MMath.CalculatePercentToDouble(current, total);
                            overlay.OverlayLabel.Text = $@"{progressPercent:0.0}%";
                        }).ConfigureAwait(true);
            }
            catch (Exception e)
            {
                MLogger.WriteError("SaveAsToCloud: " + e.Message, true);
                Prompt.ShowMessageBoxError(Messages.SavingError + Environment.NewLine + e.Message);
                return Result.Fail(e.Message);
            }
            finally
            {
                SplashScreenManager.CloseOverlayForm(overlayHandle);
            }
        }

        /// <summary>
        /// A null or empty project key selects a plain upload to filePath. Otherwise the file goes
        /// to the project upload, with the target path built from projectKey joined with filePath.
        /// </summary>
        Task<Result<bool>> SendFileToCloud(string? filePath, string? projectKey, FileInfo file, string targetFileName, StreamProgressDelegate? progressHandler)
        {
            try
            {
                Console.WriteLine(@"Uploading file: " + file.FullName);
                return
                    string.IsNullOrEmpty(projectKey) ?
                    CloudAgent.CloudService.UploadFileAsync(localFile: file,
                        targetPath: filePath, targetFileName: targetFileName, progressDelegate: progressHandler, cancellationToken: cts.Token)
                    : CloudAgent.CloudService.UploadProjectFileAsync(localFile: file,
                        targetPath: MPath.CombineDirectoryPath(projectKey, filePath), targetFileName: targetFileName, 
                        progressDelegate: progressHandler, cancellationToken: cts.Token);
            }
            catch (Exception e)
            {
                // This only catches exceptions thrown while starting the call. A failure inside
                // the returned task reaches the caller's await instead.
                MLogger.WriteError(e.Message, true);
                return Task.FromResult(Result.Fail<bool>(e.Message).WithValue(false));
            }
        }
    }
}
