/*
 * Resolves a sync conflict for one file in either direction by forcing an overwrite and reporting
 * each stage through published events. KeepMyChanges pushes the local copy to the cloud, and
 * LooseMyChanges replaces it with the cloud copy. Both publish ResolvingConflict, then the
 * transfer status, then either a FileSyncError or UpToDate.
 */
namespace RenleMex
{
    using Events;
    using global::Ion.Cloud.Service.Models.Delegates;
    using global::Ion.Tools.Results;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;


    public static class CacheOperationsExtensions
    {
        public static async Task KeepMyChanges(
            this ICacheOperations cache,
            ICachedFile file,
            CancellationToken cancellationToken,
            StreamProgressDelegate progressDelegate = null)
        {
            // Two status events are published back to back, so listeners see the conflict stage
            // before the transfer starts.
            Event.Publish(new FileStatusChanged(cache, file, FileStatus.ResolvingConflict));

            Event.Publish(new FileStatusChanged(cache, file, FileStatus.Uploading));
            var result = await cache.UploadToCloud(file, cancellationToken, overwrite: true, progressDelegate);

            if (result.IsFailed)
            {
                // Only the first error of a failed result is reported. No UpToDate event follows,
                // so the last status published for the file stays Uploading.
                Event.Publish(new FileSyncError(cache, file, result.Errors.First()));

                return;
            }

            // When the upload returns no file, the original one is reported as up to date.
            Event.Publish(new FileStatusChanged(cache, result.Value ?? file, FileStatus.UpToDate));
        }


        public static async Task LooseMyChanges(
            this ICacheOperations cache,
            ICachedFile file,
            CancellationToken cancellationToken,
            StreamProgressDelegate progressDelegate = null)
        {
            Event.Publish(new FileStatusChanged(cache, file, FileStatus.ResolvingConflict));
            Event.Publish(new FileStatusChanged(cache, file, FileStatus.Downloading));

            // The download runs with overwrite set, so the local copy gives way to the cloud one.
            var result = await cache.DownloadFromCloud(file, cancellationToken, overwrite: true, progressDelegate);

            if (result.IsFailed)
            {
                // As with uploads, only the first error is reported and the status stays at
                // Downloading.
                Event.Publish(new FileSyncError(cache, file, result.Errors.First()));

                return;
            }

            // When the download returns no file, the original one is reported as up to date.
            Event.Publish(new FileStatusChanged(cache, result.Value ?? file, FileStatus.UpToDate));
        }
    }
}
