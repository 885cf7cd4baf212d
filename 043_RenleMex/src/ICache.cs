/*
 * Contract of a cache kept under a directory. Besides the operations the sync agent uses, it
 * checks and clears entries by full name, opens a cloud file locally, and saves or adds a local
 * file to a cloud folder. Every asynchronous call reports its outcome as a Result value.
 */
namespace RenleMex
{
    using Ion.Cloud.Service.Models;
    using Ion.Cloud.Service.Models.Delegates;
    using Ion.Tools.Results;
    using System.Threading;
    using System.Threading.Tasks;


    /// <summary>
    /// Local cache of cloud files. A cache is also what the sync agent works on.
    /// </summary>
    public interface ICache:
        ICacheOperations
    {
        string CacheDirectoryPath { get; }

        Task<bool> IsCached(string fullName);

        Task<Result> ClearEntry(string fullName);

        Task<Result<string>> OpenFromCloud(
            IonFile file,
            StreamProgressDelegate progressDelegate = null,
            CancellationToken cancellationToken = default);

        Task<Result<ICachedFile>> SaveToCloud(
            string filePath,
            string cloudFolderPath,
            string name = "",
            string projectKey = null,
            bool ignoreVersionConflicts = false,
            StreamProgressDelegate progressDelegate = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the same inputs as SaveToCloud, but without the version-conflict flag or a
        /// progress callback.
        /// </summary>
        Task<Result<ICachedFile>> AddEntry(
            string filePath,
            string cloudFolderPath,
            string name = "",
            string projectKey = null,
            CancellationToken cancellationToken = default);
    }
}
