/*
 * Decides whether a cached record and a cloud file are the same file. The project keys must match
 * ordinally, with null treated as empty, and the cached full name must equal the cloud path built
 * with the same slash trimming as CachedFile.From.
 */
namespace RenleMex
{
    using Ion.Cloud.Service.Models;
    using System.IO;


    public static class CachedFileExtensions
    {
        #region Public Methods

        public static bool IsCloudFile(
            this ICachedFile cachedFile,
            IonFile cloudFile) =>
            string.CompareOrdinal(cachedFile.ProjectKey ?? string.Empty, cloudFile.ProjectKey ?? string.Empty) == 0 &&
            string.CompareOrdinal(cachedFile.Fullname, (cloudFile.FolderPath.Trim('/') + "/" + cloudFile.Name).TrimStart('/')) == 0;

        #endregion
    }
}
