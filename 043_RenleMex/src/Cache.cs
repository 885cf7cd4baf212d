/*
 * Keeps a local folder of copies of cloud files and tracks them in an EF Core database file stored
 * inside that folder. InitializeAsync must finish before any cache operation: it sets the folder,
 * builds the context factory and migrates the index, and every operation calls EnsureInitialized,
 * which throws until then. Each operation opens its own short-lived database context. Download
 * paths query current cloud metadata, compare it with the indexed row, fetch content into the
 * folder and update the row. Upload paths first store the file locally and mark it as changed,
 * then check for version conflicts, upload and refresh the row from the cloud. Status changes are
 * announced through Event.Publish with FileStatusChanged events.
 */
using Ion.Cloud.Service;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.Delegates;
using Ion.Tools.Results;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using RenleMex.Events;
using RenleMex.Extensions;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RenleMex
{
    /// <summary>
    /// Public operations take cloud paths; ICacheOperations members are implemented explicitly, so
    /// inside the class they must be reached through a cast to that interface.
    /// </summary>
    internal sealed class Cache : ICache, ICacheOperations
    {
        private ILogger<Cache> _logger;
        private ICloudService _cloudService;

        /// <summary>
        /// Name of the SQLite-style index database file that InitializeAsync creates inside the
        /// cache folder.
        /// </summary>
        internal const string INDEX_FILENAME = ".index";
        /// <summary>
        /// Fifteen-second limit linked with the caller's token for metadata and availability
        /// queries; the transfers themselves are not bound by it.
        /// </summary>
        private readonly TimeSpan defaultTimeout;
        /// <summary>
        /// True from construction until InitializeAsync completes; if migration throws it stays
        /// true and the cache remains unusable.
        /// </summary>
        private bool pendingInitialization;

        private string indexPath;
        private CacheDbContext.Factory dbFactory;

        public Cache(ILogger<Cache> logger, ICloudService cloudService)
        {
            _logger = logger;
            _cloudService = cloudService;
            defaultTimeout = TimeSpan.FromSeconds(15);
            pendingInitialization = true;
        }
        public string CacheDirectoryPath { get; private set; }
        /// <summary>
        /// Guard called first by every cache operation so that no member touches a null dbFactory
        /// or CacheDirectoryPath.
        /// </summary>
        private void EnsureInitialized()
        {
            if (pendingInitialization)
            {
                throw new InvalidOperationException("Cache not initialized.");
            }
        }
        /// <summary>
        /// Order matters: dbFactory must exist before CreateDbContext is called, and the flag is
        /// cleared only after the migration has created or updated the index schema.
        /// </summary>
        internal async Task InitializeAsync(string cacheDirectoryPath)
        {
            CacheDirectoryPath = cacheDirectoryPath;
            indexPath = Path.Combine(CacheDirectoryPath, INDEX_FILENAME);
            _logger.LogDebug("Index file path: {File}", indexPath);
            dbFactory = new CacheDbContext.Factory().ForFile(indexPath);
            await using CacheDbContext dbContext = CreateDbContext();
            _logger.LogDebug("DBContext created");
            await dbContext.Database.MigrateAsync();
            _logger.LogDebug("DBContext database migrated");
            pendingInitialization = false;
        }
        public async Task<bool> IsCached(string fullName)
        {
            EnsureInitialized();
            // Index keys are stored without a leading slash, so "/docs/a.txt" and "docs/a.txt"
            // refer to the same entry.
            string path = fullName.TrimStart('/');
            await using CacheDbContext dbContext = CreateDbContext();
            // FindAsync looks the row up by primary key, which is the trimmed full path.
            CachedFile? file = await dbContext.Files.FindAsync(path);
            return file != null;
        }
        public async Task<Result> ClearEntry(string fullName)
        {
            EnsureInitialized();
            string path = fullName.TrimStart('/');
            await using CacheDbContext dbContext = CreateDbContext();
            CachedFile? file = await dbContext.Files.FindAsync(path);
            if (file == null)
            {
                return Result.Fail(new Error.FileNotFound());
            }
            // Remove is an explicit interface member, so the cast is required; it deletes both the
            // row and the cached file.
            await ((ICacheOperations)this).Remove(file);
            return Result.Ok();
        }
        /// <summary>
        /// Returns the local path of an up-to-date copy, downloading it only when the index shows
        /// the cached copy is missing or stale.
        /// </summary>
        public async Task<Result<string>> OpenFromCloud(
            IonFile file,
            StreamProgressDelegate? progressDelegate = null,
            CancellationToken cancellationToken = default)
        {
            EnsureInitialized();
            // Files from the same cloud folder share one subdirectory named after a hash of the
            // folder path without its leading slash.
            string targetDirectory = Path.Combine(CacheDirectoryPath, Utils.ComputeHash(file.FolderPath.TrimStart('/')));
            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }
            // The timeout applies only to the metadata query below; the download uses the caller's
            // token alone.
            using var cts = new CancellationTokenSource(defaultTimeout);
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, cts.Token);
            IonFile lastCloudFile;
            // Project files are looked up through the project endpoint, ordinary files through the
            // content endpoint.
            if (!file.IsProject)
            {
                Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudFileResult =
                    await _cloudService.GetContentInfoAsync(file.Path, linkedCts.Token);
                if (cloudFileResult.IsFailed)
                {
                    return new Result<string>().WithReasons(cloudFileResult.Reasons);
                }
                lastCloudFile = ((IonFile)cloudFileResult.Value);
            }
            else
            {
                Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudFileResult =
                    await _cloudService.GetProjectContentInfoAsync(file.Path, linkedCts.Token);
                if (cloudFileResult.IsFailed)
                {
                    return new Result<string>().WithReasons(cloudFileResult.Reasons);
                }
                lastCloudFile = ((IonFile)cloudFileResult.Value);
            }
            await using CacheDbContext dbContext = CreateDbContext();
            CachedFile? cachedFile = await dbContext.Files.FindAsync(
                new object[] { lastCloudFile.Path.TrimStart('/') }, cancellationToken);
            // Cache hit only when a row exists, its local version is not behind the cloud version
            // it last saw, the file is on disk and the cloud has not moved on. Example: Version 3,
            // CloudVersion 3, cloud 3 returns the cached path; cloud 4 forces a download. A local
            // edit (Version 4, CloudVersion 3) with cloud still at 3 also returns the cached copy.
            if (cachedFile != null &&
                cachedFile.Version >= cachedFile.CloudVersion &&
                cachedFile.ExistsInCache(this) &&
                cachedFile.CloudVersion == lastCloudFile.Version)
            {
                return Result.Ok(cachedFile.GetLocationInCache(this));
            }
            _logger.LogDebug("Starting file download ({File})", file.Name);
            // The progress callback also records a heartbeat: for an existing row it writes
            // LastSyncStartAt at most once every 20 seconds with a synchronous save on the same
            // context, then forwards progress to the caller.
            Result<bool> downloadResult = await _cloudService.DownloadFileAsync(lastCloudFile,
                lastCloudFile.Version, targetDirectory, (long current, long? total) =>
                {
                    if (cachedFile != null)
                    {
                        if (!cachedFile.LastSyncStartAt.HasValue || (DateTime.Now.Subtract(cachedFile.LastSyncStartAt.Value).TotalSeconds > 20))
                        {
                            cachedFile.LastSyncStartAt = DateTime.Now;
                            dbContext.SaveChanges();
                        }
                    }
                    progressDelegate?.Invoke(current, total);
                }, cancellationToken);
            _logger.LogDebug("Finished file download ({File})", file.Name);
            if (downloadResult.IsFailed)
            {
                return new Result<string>().WithReasons(downloadResult.Reasons);
            }
            // Updates the existing row or inserts a new one from the downloaded cloud metadata,
            // then saves once.
            if (cachedFile != null)
            {
                cachedFile.From(lastCloudFile);
            }
            else
            {
                cachedFile = new CachedFile().From(lastCloudFile);
                dbContext.Files.Add(cachedFile);
            }
            await dbContext.SaveChangesAsync(cancellationToken);
            Event.Publish(new FileStatusChanged(this, cachedFile, FileStatus.UpToDate));
            return Result.Ok(cachedFile.GetLocationInCache(this));
        }
        /// <summary>
        /// Stores a local file in the cache and uploads it. When an entry already exists and the
        /// cloud is unreachable, the caller still gets success with a pending-upload warning,
        /// because the local copy has been kept.
        /// </summary>
        public async Task<Result<ICachedFile>> SaveToCloud(
            string filePath,
            string cloudFolderPath,
            string name = "",
            string? projectKey = null,
            bool ignoreVersionConflicts = false,
            StreamProgressDelegate? progressDelegate = null,
            CancellationToken cancellationToken = default)
        {
            EnsureInitialized();
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("SaveToCloud(filePath): File not found.", filePath);
            }
            // Builds the cloud key from folder plus name, or the local file name when name is
            // empty. Example: folder "/docs", file "C:\tmp\a.txt" gives "/docs/a.txt" after slash
            // normalisation, then "docs/a.txt".
            string cloudFullname = Path.Combine(
                cloudFolderPath, string.IsNullOrEmpty(name) ? Path.GetFileName(filePath) : name)
                .Replace('\\', '/').TrimStart('/');
            // With a project key the key is prefixed unless it already starts with it (a plain
            // prefix test), and the folder is recomputed from the key. Example: key "P1",
            // "docs/a.txt" becomes "P1/docs/a.txt" with folder "P1/docs".
            if (!string.IsNullOrEmpty(projectKey))
            {
                if (!cloudFullname.TrimStart('/').StartsWith(projectKey))
                {
                    cloudFullname = $"{projectKey}/{cloudFullname}";
                }
                // GetDirectoryName can return backslashes on Windows, so they are converted back
                // to cloud separators.
                cloudFolderPath = Path.GetDirectoryName(cloudFullname)!.Replace("\\", "/");
            }
            await using CacheDbContext dbContext = CreateDbContext();
            CachedFile? cachedFile = await dbContext.Files.FindAsync(cloudFullname);
            // For a known file the new content goes into the cache first and the row is marked one
            // version past the cloud (pending change) with a sync start time; this is saved before
            // any network call so the change survives a failed upload.
            if (cachedFile != null)
            {
                CopyFileToCacheLocation(filePath, cachedFile);
                cachedFile.Version = cachedFile.CloudVersion + 1;
                cachedFile.LastSyncStartAt = DateTime.Now;
                await dbContext.SaveChangesAsync(cancellationToken);
            }

            // Shared failure path. For a known file it clears the sync time; a -402 status
            // publishes StorageQuotaExceeded and fails with that error, any other failure
            // publishes PendingUpload and returns success with a warning. Without a row the
            // original failure is returned as is.
            async Task<Result<ICachedFile>> HandleErrorResultAsync(Result lastResult, CacheDbContext context, CancellationToken token)
            {
                if (cachedFile != null)
                {
                    cachedFile.LastSyncStartAt = null;
                    await context.SaveChangesAsync(token);
                    if (lastResult.HasError(error => error.Status == -402))
                    {
                        Event.Publish(new FileStatusChanged(this, cachedFile, FileStatus.StorageQuotaExceeded));
                        return (Result<ICachedFile>)Result.Fail(lastResult.Errors.First(error => error.Status == -402));
                    }
                    Event.Publish(new FileStatusChanged(this, cachedFile, FileStatus.PendingUpload));
                    return Result.Ok((ICachedFile)cachedFile).WithWarning<Warning.PendingUploadToCloud>();
                }
                return (Result<ICachedFile>)lastResult;
            }

            // Covers the availability check and the metadata query that follow.
            using var cts = new CancellationTokenSource(defaultTimeout);
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, cts.Token);
            Result isAvailableResult = await _cloudService.IsAvailableAsync(linkedCts.Token);
            if (isAvailableResult.IsFailed)
            {
                return await HandleErrorResultAsync(isAvailableResult, dbContext, cancellationToken);
            }
            Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudInfoResult =
                string.IsNullOrEmpty(projectKey) ?
                await _cloudService.GetContentInfoAsync(cloudFullname, linkedCts.Token) :
                await _cloudService.GetProjectContentInfoAsync(cloudFullname, linkedCts.Token);
            if (cloudInfoResult.IsFailed)
            {
                return await HandleErrorResultAsync((Result)cloudInfoResult, dbContext, cancellationToken);
            }
            IonFile cloudFile = (IonFile)cloudInfoResult.Value;
            // Conflict when the cloud version differs from the one last synced, unless the caller
            // ignores conflicts. Example: CloudVersion 3 while cloud reports 4 yields
            // FileVersionConflict.
            if (cachedFile != null && cachedFile.CloudVersion != cloudFile.Version && !ignoreVersionConflicts)
            {
                return (Result<ICachedFile>)Result.Fail(new Error(Ion.Tools.Results.Message.FileVersionConflict, -1));
            }

            _logger.LogDebug("Starting file upload ({File})", filePath);
            FileInfo fileInfo = new(filePath);
            // Upload cancellation comes from the FileInfo extension linked with the caller's
            // token, not from defaultTimeout.
            using var fileCts = fileInfo.CreateUploadCts();
            using var uploadCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, fileCts.Token);
            // The upload endpoint is picked from the cloud item's IsProject flag and is given the
            // current cloud version; both callbacks carry the same 20-second heartbeat as
            // downloads.
            Result<bool> uploadResult = cloudFile.IsProject?
                await _cloudService.UploadProjectFileAsync(fileInfo, cloudFolderPath.TrimStart('/'), name,
                cloudFile.Version, (long current, long? total) =>
                {
                    if (cachedFile != null)
                    {
                        if (!cachedFile.LastSyncStartAt.HasValue || (DateTime.Now.Subtract(cachedFile.LastSyncStartAt.Value).TotalSeconds > 20))
                        {
                            cachedFile.LastSyncStartAt = DateTime.Now;
                            dbContext.SaveChanges();
                        }
                    }
                    progressDelegate?.Invoke(current, total);
                }, uploadCts.Token) :
                await _cloudService.UploadFileAsync(fileInfo, cloudFolderPath.TrimStart('/'), name,
                cloudFile.Version, (long current, long? total) =>
                {
                    if (cachedFile != null)
                    {
                        if (!cachedFile.LastSyncStartAt.HasValue || (DateTime.Now.Subtract(cachedFile.LastSyncStartAt.Value).TotalSeconds > 20))
                        {
                            cachedFile.LastSyncStartAt = DateTime.Now;
                            dbContext.SaveChanges();
                        }
                    }
                    progressDelegate?.Invoke(current, total);
                }, uploadCts.Token);
            _logger.LogDebug("Finished file upload ({File})", filePath);
            if (uploadResult.IsFailed)
            {
                // On a -402 failure for a known file, SyncAgentWorker.WorkerState.SkipNext is
                // called for it before the shared failure handling.
                if (uploadResult.HasError(error => error.Status == -402) && cachedFile != null)
                {
                    SyncAgentWorker.WorkerState.SkipNext(cachedFile);
                }
                return await HandleErrorResultAsync((Result)uploadResult, dbContext, cancellationToken);
            }
            else if (uploadResult.IsSuccess)
            {
                // A new timeout is created because the first one may already have run out during a
                // long upload.
                using var updatedQueryCts = new CancellationTokenSource(defaultTimeout);
                using var updatedQueryLinkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, updatedQueryCts.Token);
                cloudInfoResult =
                    string.IsNullOrEmpty(projectKey) ?
                    await _cloudService.GetContentInfoAsync(cloudFullname, updatedQueryLinkedCts.Token) :
                    await _cloudService.GetProjectContentInfoAsync(cloudFullname, updatedQueryLinkedCts.Token);
                // A failed refresh goes through the shared failure path; a successful one carrying
                // an IonFile updates the index; any other value runs neither branch.
                if (cloudInfoResult is
                { IsFailed: true })
                {
                    return await HandleErrorResultAsync((Result)cloudInfoResult, dbContext, cancellationToken);
                }
                else if (cloudInfoResult is
                { IsSuccess: true } and { Value: IonFile updatedFile })
                {
                    // Copies the refreshed cloud metadata into the existing row, or creates the
                    // row when this upload introduced the file.
                    if (cachedFile != null)
                    {
                        cachedFile.From(updatedFile);
                    }
                    else
                    {
                        cachedFile = new CachedFile().From(updatedFile);
                        dbContext.Files.Add(cachedFile);
                    }
                    cachedFile.LastSyncStartAt = null;
                    await dbContext.SaveChangesAsync(cancellationToken);
                    // Runs after the save; for a row created here this is the first time the file
                    // is placed in the cache.
                    CopyFileToCacheLocation(filePath, cachedFile);
                    // Pairs with SkipNext above: a successful upload calls SkipNextReset for the
                    // file.
                    SyncAgentWorker.WorkerState.SkipNextReset(cachedFile);
                    Event.Publish(new FileStatusChanged(this, cachedFile, FileStatus.UpToDate));
                }
            }
            return Result.Ok((ICachedFile)cachedFile);
        }
        /// <summary>
        /// Registers a local file as the cached copy of a file that already exists in the cloud,
        /// without uploading; fails with the cloud's reasons when the cloud lookup fails.
        /// </summary>
        public async Task<Result<ICachedFile>> AddEntry(
            string filePath,
            string cloudFolderPath,
            string name = "",
            string? projectKey = null,
            CancellationToken cancellationToken = default)
        {
            EnsureInitialized();
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("AddEntry(filePath): File not found.", filePath);
            }
            string cloudFullname = Path.Combine(
                cloudFolderPath, string.IsNullOrEmpty(name) ? Path.GetFileName(filePath) : name)
                .Replace('\\', '/').TrimStart('/');
            if (!string.IsNullOrEmpty(projectKey))
            {
                // Unlike SaveToCloud, the project key is always prepended here, even if the name
                // already starts with it.
                cloudFullname = $"{projectKey}/{cloudFullname}";
            }
            using var cts = new CancellationTokenSource(defaultTimeout);
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, cts.Token);
            IonFile cloudFile;
            if (string.IsNullOrEmpty(projectKey))
            {
                Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudInfoResult =
                    await _cloudService.GetContentInfoAsync(cloudFullname, linkedCts.Token);
                if (cloudInfoResult.IsFailed)
                {
                    return new Result<ICachedFile>().WithReasons(cloudInfoResult.Reasons);
                }
                cloudFile = ((IonFile)cloudInfoResult.Value);
            }
            else
            {
                Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudInfoResult =
                    await _cloudService.GetProjectContentInfoAsync(cloudFullname, linkedCts.Token);
                if (cloudInfoResult.IsFailed)
                {
                    return new Result<ICachedFile>().WithReasons(cloudInfoResult.Reasons);
                }
                cloudFile = ((IonFile)cloudInfoResult.Value);
            }
            await using CacheDbContext dbContext = CreateDbContext();
            CachedFile? cachedFile = await dbContext.Files.FindAsync(new object[] { cloudFullname }, cancellationToken);
            // An existing entry still gets fresh metadata and the new content, but the call
            // reports failure with status -1 and publishes no event.
            if (cachedFile != null)
            {
                cachedFile.From(cloudFile);
                CopyFileToCacheLocation(filePath, cachedFile);
                await dbContext.SaveChangesAsync(cancellationToken);
                return (Result<ICachedFile>)Result.Fail("File already exists in cache.", -1);
            }
            cachedFile = new CachedFile().From(cloudFile);
            CopyFileToCacheLocation(filePath, cachedFile);
            dbContext.Files.Add(cachedFile);
            await dbContext.SaveChangesAsync(cancellationToken);
            Event.Publish(new FileStatusChanged(this, cachedFile, FileStatus.UpToDate));
            return Result.Ok((ICachedFile)cachedFile);
        }
        /// <summary>
        /// Each call yields a new context bound to the index file; the caller owns and disposes it.
        /// </summary>
        private CacheDbContext CreateDbContext()
        {
            return dbFactory.CreateDbContext(Array.Empty<string>());
        }
        /// <summary>
        /// Creates the hash-named folder if needed and copies the file to the row's cache location,
        /// overwriting any existing copy.
        /// </summary>
        private void CopyFileToCacheLocation(string filePath, CachedFile cachedFile)
        {
            string targetFolderPath = Path.Combine(CacheDirectoryPath, cachedFile.FolderHash);
            if (!Directory.Exists(targetFolderPath))
            {
                Directory.CreateDirectory(targetFolderPath);
            }
            string targetFilePath = cachedFile.GetLocationInCache(this);
            // Skips the copy when the source already is the cache location (case-insensitive), as
            // when UploadToCloud passes the cached file itself, so a file is never copied onto
            // itself.
            if (string.Compare(filePath, targetFilePath, StringComparison.OrdinalIgnoreCase) != 0)
            {
                File.Copy(filePath, targetFilePath, true);
            }
        }
        /// <summary>
        /// Uses its own five-second limit and takes no caller token.
        /// </summary>
        async Task<Result> ICacheOperations.IsCloudAvailable()
        {
            EnsureInitialized();
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            return await _cloudService.IsAvailableAsync(cts.Token);
        }
        /// <summary>
        /// Returns only the current cloud version number, leaving the index unchanged.
        /// </summary>
        async Task<Result<int>> ICacheOperations.GetLastVersionFromCloud(
            ICachedFile file,
            CancellationToken cancellationToken)
        {
            EnsureInitialized();
            using var cts = new CancellationTokenSource(defaultTimeout);
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, cts.Token);
            Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudFileResult =
                string.IsNullOrEmpty(file.ProjectKey) ?
                await _cloudService.GetContentInfoAsync(file.Fullname, linkedCts.Token) :
                await _cloudService.GetProjectContentInfoAsync(file.Fullname, linkedCts.Token);
            if (cloudFileResult.IsFailed)
            {
                return new Result<int>().WithReasons(cloudFileResult.Reasons);
            }
            IonFile cloudFile = ((IonFile)cloudFileResult.Value);
            return Result.Ok(cloudFile.Version);
        }
        /// <summary>
        /// ToList loads every row before the using statement disposes the context, so the returned
        /// sequence stays usable after the call.
        /// </summary>
        IEnumerable<ICachedFile> ICacheOperations.GetFiles()
        {
            EnsureInitialized();
            using CacheDbContext dbContext = CreateDbContext();
            return dbContext.Files.ToList();
        }
        /// <summary>
        /// Computes the file location before deleting the row, then deletes the file; errors while
        /// deleting the file are swallowed, so the row removal stands either way.
        /// </summary>
        async Task ICacheOperations.Remove(ICachedFile file)
        {
            EnsureInitialized();
            if (file is not CachedFile cachedFile)
            {
                throw new ArgumentException("Expected type (CachedFile).", nameof(file));
            }
            string location = cachedFile.GetLocationInCache(this);
            await using var dbContext = CreateDbContext();
            dbContext.Remove(file);
            await dbContext.SaveChangesAsync();
            try
            {
                if (File.Exists(location))
                {
                    File.Delete(location);
                }
            }
            catch { /*just discard eventual cleanup errors*/ }
            Event.Publish(new FileStatusChanged(this, file, FileStatus.UpToDate));
        }
        /// <summary>
        /// Re-uploads a cached file by mapping it back onto SaveToCloud; force becomes
        /// ignoreVersionConflicts. Example: Fullname "P1/docs/a.txt" with key "P1" gives folder
        /// "/docs", which SaveToCloud normalises to "docs/a.txt" and re-prefixes to
        /// "P1/docs/a.txt".
        /// </summary>
        Task<Result<ICachedFile>> ICacheOperations.UploadToCloud(
            ICachedFile file,
            CancellationToken cancellationToken,
            bool force,
            StreamProgressDelegate? progressDelegate)
        {
            EnsureInitialized();
            if (file is not CachedFile cachedFile)
            {
                throw new ArgumentException("Expected type (CachedFile).", nameof(file));
            }
            string folderFullname = Path.GetDirectoryName(cachedFile.Fullname) ?? string.Empty;
            if (!string.IsNullOrEmpty(file.ProjectKey))
            {
                folderFullname = folderFullname.Replace(file.ProjectKey, string.Empty);
            }
            // The source is the cache location itself, so SaveToCloud's copy step is skipped by
            // the path comparison.
            return SaveToCloud(
                cachedFile.GetLocationInCache(this),
                folderFullname,
                cachedFile.Filename,
                file.ProjectKey,
                force,
                progressDelegate,
                cancellationToken);
        }
        /// <summary>
        /// Replaces the cached copy with the cloud version, downloading first into a temporary
        /// folder so a failed download leaves the existing copy untouched. It refuses when the
        /// local version is ahead of the cloud version it last saw, unless forced.
        /// </summary>
        async Task<Result<ICachedFile>> ICacheOperations.DownloadFromCloud(
            ICachedFile file, CancellationToken cancellationToken,
            bool force, StreamProgressDelegate? progressDelegate)
        {
            EnsureInitialized();
            using var cts = new CancellationTokenSource(defaultTimeout);
            using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, cts.Token);
            Result<Ion.Cloud.Service.Models.BaseModels.IonFileFolder> cloudFileResult =
                string.IsNullOrEmpty(file.ProjectKey) ?
                await _cloudService.GetContentInfoAsync(file.Fullname, linkedCts.Token) :
                await _cloudService.GetProjectContentInfoAsync(file.Fullname, linkedCts.Token);
            if (cloudFileResult.IsFailed)
            {
                return (Result<ICachedFile>)Result.Fail(-1).WithReasons(cloudFileResult.Reasons);
            }
            IonFile lastCloudFile = (IonFile)cloudFileResult.Value;
            await using CacheDbContext dbContext = CreateDbContext();
            CachedFile cachedFile = await dbContext.Files.FindAsync(new object[] { file.Fullname }, cancellationToken);
            if (cachedFile.Version > cachedFile.CloudVersion && !force)
            {
                return (Result<ICachedFile>)Result.Fail(new Error(Ion.Tools.Results.Message.FileVersionConflict, -1));
            }
            // A fresh folder under the system temp path, named by a GUID in "N" format (32 hex
            // digits, no hyphens).
            string targetTempFolderPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string targetFolderPath = Path.Combine(CacheDirectoryPath, cachedFile.FolderHash);
            _logger.LogDebug("Start file download ({File})", file.Fullname);
            Result<bool> downloadResult = await _cloudService.DownloadFileAsync(lastCloudFile,
                lastCloudFile.Version, targetTempFolderPath, progressDelegate, cancellationToken);
            _logger.LogDebug("Finished file download ({File})", file.Fullname);
            if (downloadResult.IsFailed)
            {
                return (Result<ICachedFile>)Result.Fail(-1).WithReasons(downloadResult.Reasons);
            }
            string downloadedFileTemp = Path.Combine(targetTempFolderPath, lastCloudFile.Name);
            string downloadedFileTargetPath = Path.Combine(targetFolderPath, lastCloudFile.Name);
            // The old copy is deleted first because File.Move without overwrite fails when the
            // target exists.
            if (File.Exists(downloadedFileTargetPath))
            {
                File.Delete(downloadedFileTargetPath);
            }
            // The move and the cleanup happen only when the download produced a file with the
            // cloud name; Directory.Delete here is non-recursive and needs the folder to be empty
            // after the move.
            if (File.Exists(downloadedFileTemp))
            {
                File.Move(downloadedFileTemp, downloadedFileTargetPath);
                Directory.Delete(targetTempFolderPath);
            }
            // The row is updated from the cloud metadata whether or not a file was moved.
            cachedFile.From(lastCloudFile);
            await dbContext.SaveChangesAsync(cancellationToken);
            return Result.Ok((ICachedFile)cachedFile);
        }
    }
}
