/*
 * Holds one cached file's record: its path key, the folder hash used for its on-disk location,
 * versions, size and content hash. From fills the record from a cloud file, and the location
 * helpers combine the cache directory with the folder hash and the file name.
 */
namespace RenleMex
{
    using Ion.Cloud.Service.Models;
    using System.IO;


    internal sealed class CachedFile:
        ICachedFile
    {
        public string Fullname { get; set; }
        public string FolderHash { get; set; }
        public string Filename { get; set; }
        public string ProjectKey { get; set; }
        public int Version { get; set; }
        public int CloudVersion { get; set; }
        public System.DateTime? LastModifiedAt { get; set; }
        public System.DateTime? LastSyncStartAt { get; set; }
        public long FileSize { get; set; }
        public string Hash { get; set; }

        internal CachedFile From(
            IonFile file)
        {
            // Slashes are trimmed so the key has none at either end. Folder "/docs/a/" with name
            // "x.txt" gives "docs/a/x.txt", and the root folder "/" gives "x.txt".
            Fullname = (file.FolderPath.Trim('/') + "/" + file.Name).TrimStart('/');
            // Only leading slashes are removed before hashing, so a trailing slash still changes
            // the hash.
            FolderHash = Utils.ComputeHash(file.FolderPath.TrimStart('/'));
            Filename = file.Name;
            ProjectKey = file.ProjectKey;
            Version = file.Version;
            // Both versions start equal, matching the cloud file as it was read.
            CloudVersion = file.Version;
            LastModifiedAt = file.Modified;
            FileSize = file.Size;
            Hash = file.Hash;
            return this;
        }

        internal bool ExistsInCache(
            ICache cache) =>
            File.Exists(GetLocationInCache(cache));

        /// <summary>
        /// Files from the same folder share one subdirectory named by the folder hash.
        /// </summary>
        internal string GetLocationInCache(
            ICache options) =>
            Path.Combine(
                options.CacheDirectoryPath,
                FolderHash,
                Filename);
    }
}
