/*
 * Runs one pass of syncing a local file cache with the cloud and reports progress through
 * published events. DoWork checks that the cloud is reachable, then CheckCloudVersions sorts
 * cached files into pending uploads and pending downloads on a fresh WorkerState. DoWork then
 * starts an Upload or Download task for each file, waits for all of them and sets the overall
 * status to up to date. The semaphores in WorkerState cap how many transfers run at once, and a
 * static skip list keeps a storage quota failure from being retried on the very next pass.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using Ion.Cloud.Service;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.Delegates;
using Ion.Tools.Results;
using Microsoft.Extensions.Logging;
using RenleMex.Events;
using static Ion.Tools.Results.Error;

namespace RenleMex
{
    /// <summary>
    /// Holds no per-run data itself; each DoWork call builds a new WorkerState, so State reflects
    /// the latest or current run.
    /// </summary>
    internal sealed class SyncAgentWorker : ISyncAgentWorker
    {
        private ILogger<SyncAgentWorker> logger;

        /// <summary>
        /// Guarded by syncObject so that only one DoWork pass runs at a time.
        /// </summary>
        private bool isRunning;

        private readonly object syncObject;

        private WorkerState state;

        public SyncAgentWorker(ILogger<SyncAgentWorker> logger)
        {
            this.logger = logger;
            syncObject = new object();
        }

        /// <summary>
        /// Values of zero or less mean no limit; see the WorkerState constructor.
        /// </summary>
        public int MaxConcurrentUploads { get; set; }

        public int MaxConcurrentDownloads { get; set; }

        public ISyncAgentWorkerState State
        {
            get { return state; }
        }

        /// <summary>
        /// Blocks the calling thread until the whole pass ends. A second call made while a pass is
        /// running returns at once without doing anything.
        /// </summary>
        public void DoWork(ICacheOperations cacheOperations, CancellationToken cancellationToken)
        {
            lock (syncObject)
            {
                if (isRunning)
                {
                    return;
                }

                isRunning = true;
            }

            try
            {
                // Replaced before any work starts, so pending lists, tasks and semaphores never
                // carry over from an earlier pass.
                state = new WorkerState(this);

                state.Set(CloudStatus.Checking);
                logger.LogInformation("Checking.");

                // Blocks on the async check; when the cloud is unreachable the pass ends with
                // status Offline and nothing is compared or transferred.
                if (cacheOperations.IsCloudAvailable().Result.IsFailed)
                {
                    state.Set(CloudStatus.Offline);
                    logger.LogWarning("Cloud not available.");

                    return;
                }

                logger.LogInformation("Check file versions in cloud.");
                CheckCloudVersions(cacheOperations, cancellationToken);

                if (!state.PendingDownloads.IsEmpty || !state.PendingUploads.IsEmpty)
                {
                    logger.LogInformation("Syncing changes with cloud.");
                    state.Set(CloudStatus.PendingUpdate);

                    // Uploads are all started before any download. WaitOne blocks here while the
                    // limit is reached, so with a limit of 2 the third upload starts only after
                    // one of the first two releases its slot in its finally block.
                    foreach (var file in state.PendingUploads)
                    {
                        state.UploadsSemaphore?.WaitOne();
                        state.Tasks.Add(Upload(cacheOperations, file, cancellationToken));
                    }

                    foreach (var file in state.PendingDownloads)
                    {
                        state.DownloadsSemaphore?.WaitOne();
                        state.Tasks.Add(Download(cacheOperations, file, cancellationToken));
                    }

                    // Cancellation ends the wait with an OperationCanceledException, which the
                    // catch below logs and rethrows; tasks already started keep running.
                    Task.WaitAll(state.Tasks.ToArray(), cancellationToken);
                }

                logger.LogInformation("Done.");
                state.Set(CloudStatus.UpToDate);
            }
            catch (Exception ex)
            {
                // Only the message is logged before rethrowing, so the caller still sees the
                // original exception.
                logger.LogError(ex.Message);
                throw;
            }
            finally
            {
                // Runs on success, on failure and on the early Offline return, so a later call can
                // start a new pass.
                lock (syncObject)
                {
                    isRunning = false;
                }
            }
        }

        // Commands
        private void CheckCloudVersions(ICacheOperations cacheOperations, CancellationToken cancellationToken)
        {
            // A file whose last sync started within the last minute is left out of this pass. For
            // example, a start 30 seconds ago gives 0.5 minutes, which is not above 1, so the file
            // is skipped; a file that has never been synced is always checked.
            var filesToCheck = cacheOperations.GetFiles()
                .Where(f =>
                {
                    if (f.LastSyncStartAt.HasValue)
                    {
                        var now = DateTime.Now;
                        return now.Subtract(f.LastSyncStartAt.Value).TotalMinutes > 1;
                    }
                    return true;
                }).ToList(); 

            // Files are checked on several threads, which is why the pending lists are concurrent
            // bags.
            Parallel.ForEach(filesToCheck, file => 
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // A local version below the known cloud version means the cloud is ahead, so the
                // file is downloaded.
                if (file.Version < file.CloudVersion)
                {
                    AddPendingDownload(file);
                }
                else if (file.Version == file.CloudVersion)
                {
                    // When both versions match, the cloud is asked for its newest version. A
                    // failed lookup leaves the file out of this pass, and a newer version found in
                    // the cloud queues a download.
                    var lastVersionResult = cacheOperations.GetLastVersionFromCloud(file, cancellationToken).Result;
                    if (lastVersionResult.IsFailed)
                    {
                        return;
                    }

                    if (file.CloudVersion == lastVersionResult.Value)
                    {
                        return;
                    }

                    AddPendingDownload(file);
                }
                else if (file.Version > file.CloudVersion)
                {
                    // A local version above the cloud version means local changes have not been
                    // sent yet.
                    AddPendingUpload(file);
                }
            });

            void AddPendingUpload(ICachedFile file)
            {
                // A file whose last upload hit the storage quota is left out of the next check
                // only, and is queued for upload again on the check after it.
                if (WorkerState.ShouldSkip(file))
                {
                    return;
                }

                state.PendingUploads.Add(file);
                state.Set(CloudStatus.PendingUpdate);
                Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.PendingUpload));
            }

            void AddPendingDownload(ICachedFile file)
            {
                state.PendingDownloads.Add(file);
                state.Set(CloudStatus.PendingUpdate);
                Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.PendingDownload));
            }
        }

        /// <summary>
        /// Every outcome publishes a status for the file, and the finally block always frees the
        /// upload slot taken in DoWork, even when an exception is caught.
        /// </summary>
        private async Task Upload(ICacheOperations cacheOperations, ICachedFile file, CancellationToken cancellationToken)
        {
            try
            {
                logger.LogInformation("Upload to cloud ({File})", file.Fullname);
                Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.Uploading));

                var result = await cacheOperations.UploadToCloud(file, cancellationToken, false, (current, total) => { Event.Publish(new FileProgressChanged(cacheOperations, file, current, total)); });

                if (result.IsFailed)
                {
                    logger.LogDebug("Upload failed ({File})", file.Fullname);

                    // A version conflict is reported only as a status; no error is logged or
                    // published for it.
                    if (result.HasError(error => error.MessageType == Ion.Tools.Results.Message.PredefinedType.Conflict))
                    {
                        Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.VersionConflict));
                    }
                    else
                    {
                        var status = FileStatus.PendingUpload;
                        // Status -402 marks a storage quota failure; the file is then skipped on
                        // the next check. Any other error clears the skip mark.
                        if (result.HasError(error => error.Status == -402))
                        {
                            status = FileStatus.StorageQuotaExceeded;
                            WorkerState.SkipNext(file);
                        }
                        else
                        {
                            WorkerState.SkipNextReset(file);
                        }

                        Event.Publish(new FileStatusChanged(cacheOperations, file, status));

                        // Token errors change the status but are neither logged nor published as a
                        // sync error. Other failures log the first non-empty message and publish
                        // the first error.
                        if (!result.HasError<TokenError>())
                        {
                            logger.LogError(result.Errors.FirstOrDefault(e => !string.IsNullOrEmpty(e.Message))?.Message ??
                                            "Unknown error");

                            Event.Publish(new FileSyncError(cacheOperations, file, result.Errors.First()));
                        }
                    }
                }
                else if (result.Value != null)
                {
                    // Success that carries this warning leaves the file pending upload instead of
                    // up to date.
                    if (result.HasWarning<Warning.PendingUploadToCloud>())
                    {
                        logger.LogDebug("Upload failed with warning ({File})", file.Fullname);
                        Event.Publish(new FileStatusChanged(cacheOperations, result.Value, FileStatus.PendingUpload));
                    }
                    else
                    {
                        logger.LogDebug("Upload succeeded ({File})", file.Fullname);
                        Event.Publish(new FileStatusChanged(cacheOperations, result.Value, FileStatus.UpToDate));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to upload file ({File})", file.Fullname);
                Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.PendingUpload));
                // Unexpected exceptions are reported with status -1 and the file stays pending
                // upload.
                Event.Publish(new FileSyncError(cacheOperations, file, new Error(ex, -1)));
            }
            finally
            {
                state.UploadsSemaphore?.Release();
                logger.LogInformation("Upload to cloud ({File}) ended", file.Fullname);
            }
        }

        /// <summary>
        /// Mirrors Upload but has no quota handling or skip marks, and it frees a download slot
        /// instead of an upload slot.
        /// </summary>
        private async Task Download(ICacheOperations cacheOperations, ICachedFile file, CancellationToken cancellationToken)
        {
            try
            {
                logger.LogInformation("Download from cloud ({File})", file.Fullname);
                Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.Downloading));

                var result = await cacheOperations.DownloadFromCloud(file, cancellationToken, false, (current, total) => { Event.Publish(new FileProgressChanged(cacheOperations, file, current, total)); });

                if (result.IsFailed)
                {
                    if (result.HasError(error => error.MessageType == Ion.Tools.Results.Message.PredefinedType.Conflict))
                    {
                        Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.VersionConflict));
                    }
                    else
                    {
                        Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.PendingDownload));

                        if (!result.HasError<TokenError>())
                        {
                            logger.LogError(result.Errors.FirstOrDefault(e => !string.IsNullOrEmpty(e.Message))?.Message ??
                                            "Unknown error");

                            Event.Publish(new FileSyncError(cacheOperations, file, result.Errors.First()));
                        }
                    }
                }
                else
                {
                    // Uses the file returned by the download when there is one, otherwise the
                    // original file.
                    Event.Publish(new FileStatusChanged(cacheOperations, result.Value ?? file, FileStatus.UpToDate));
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to download file ({File})", file.Fullname);
                Event.Publish(new FileStatusChanged(cacheOperations, file, FileStatus.PendingDownload));
                Event.Publish(new FileSyncError(cacheOperations, file, new Error(ex, -1)));
            }
            finally
            {
                state.DownloadsSemaphore?.Release();
                logger.LogInformation("Download from cloud ({File}) ended", file.Fullname);
            }
        }

        /// <summary>
        /// Per-pass state shared by DoWork, CheckCloudVersions and the transfer tasks, exposed
        /// read-only through State.
        /// </summary>
        internal sealed class WorkerState : ISyncAgentWorkerState
        {
            CloudStatus ISyncAgentWorkerState.CloudStatus => cloudStatus;

            public readonly Semaphore? UploadsSemaphore;
            
            public readonly Semaphore? DownloadsSemaphore;

            public readonly ConcurrentBag<Task> Tasks = new();

            public readonly ConcurrentBag<ICachedFile> PendingUploads = new();

            public readonly ConcurrentBag<ICachedFile> PendingDownloads = new();

            /// <summary>
            /// Static and keyed by full file name, so skip marks outlive each pass's WorkerState
            /// and apply to the next pass.
            /// </summary>
            private static readonly ConcurrentDictionary<string, object?> filesToSkip = new();

            /// <summary>
            /// Starts as UpToDate, so the first Set(Checking) in each pass always publishes an
            /// event.
            /// </summary>
            private CloudStatus cloudStatus = CloudStatus.UpToDate;

            public WorkerState(SyncAgentWorker worker)
            {
                var uploadsCount = worker.MaxConcurrentUploads;
                // A limit of 3 gives a semaphore with 3 free slots; a limit of 0 or less gives
                // null, and the null-conditional calls in DoWork and Upload then skip waiting and
                // releasing.
                UploadsSemaphore = uploadsCount > 0 ? new Semaphore(uploadsCount, uploadsCount) : null;

                var downloadsCount = worker.MaxConcurrentDownloads;
                DownloadsSemaphore = downloadsCount > 0 ? new Semaphore(downloadsCount, downloadsCount) : null;
            }

            public void Set(CloudStatus status)
            {
                // Events are published only on a real change, so repeated PendingUpdate calls from
                // many files raise a single event.
                if (cloudStatus == status)
                {
                    return;
                }

                cloudStatus = status;
                
                Event.Publish(new CloudStatusChanged(cloudStatus));
            }


            /// <summary>
            /// Add a file to the skip list.
            /// The next upload will be skipped
            /// </summary>
            public static void SkipNext(ICachedFile file)
            { 
                // Adding a file that is already marked leaves one mark.
                filesToSkip.TryAdd(file.Fullname, null);
            }

            /// <summary>
            /// Remove a file from the skip list.
            /// </summary>
            public static void SkipNextReset(ICachedFile file)
            {
                filesToSkip.TryRemove(file.Fullname, out _);
            }

            /// <summary>
            /// Get if next upload should be skipped; the skip mark is consumed.
            /// </summary>
            public static bool ShouldSkip(ICachedFile file)
            {
                // Returns true only once per mark, which is what limits the skip to a single
                // check.
                return filesToSkip.TryRemove(file.Fullname, out _);
            }
        }
    }
}
