/*
 * Operations the sync agent runs on cached files: checking that the cloud is reachable, reading a
 * file's latest cloud version, listing and removing entries, and moving files up or down. Upload
 * and download take the cancellation token and the overwrite flag before the optional progress
 * callback.
 */
namespace RenleMex
{
    using Ion.Cloud.Service.Models.Delegates;
    using Ion.Tools.Results;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;


    /// <summary>
    /// What the sync agent does with the cached files.
    /// </summary>
    public interface ICacheOperations
    {
        Task<Result> IsCloudAvailable();

        Task<Result<int>> GetLastVersionFromCloud(
            ICachedFile file,
            CancellationToken cancellationToken);

        IEnumerable<ICachedFile> GetFiles();

        Task Remove(ICachedFile file);

        Task<Result<ICachedFile>> UploadToCloud(
            ICachedFile file,
            CancellationToken cancellationToken,
            bool overwrite,
            StreamProgressDelegate progressDelegate = null);

        Task<Result<ICachedFile>> DownloadFromCloud(
            ICachedFile file,
            CancellationToken cancellationToken,
            bool overwrite,
            StreamProgressDelegate progressDelegate = null);
    }
}
