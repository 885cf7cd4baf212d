/*
 * Holds an update as deserialized from the service's JSON. Top-level fields map onto this class,
 * while versions, hashes, change log, importance and category come from a nested updateInfoMeta
 * object that the read-only properties pass through. The two download paths are excluded from JSON
 * and are set only after a download.
 */
using Newtonsoft.Json;
using System;

namespace Ion.Tools.Updates
{
    internal class UpdateInfo: IUpdateInfo
    {
        [JsonProperty("guid")]
        public Guid Id { get; set; }

        public string ProductCode { get; set; }

        [JsonProperty("uniqueDealerName")]
        public string DealerName { get; set; }

        [JsonProperty("releaseUtcDateTime")]
        public DateTime ReleaseDateTime { get; set; }

        /// <summary>
        /// Every getter that reads UpdateInfoMeta throws NullReferenceException when the JSON had
        /// no updateInfoMeta object.
        /// </summary>
        public string ChangeLog
        {
            get { return UpdateInfoMeta.ChangeLog; }
        }

        public UpdateImportance Importance
        {
            get { return UpdateInfoMeta.Importance; }
        }

        public UpdateCategory Category
        {
            get { return UpdateInfoMeta.Category; }
        }

        public string FirmwareVersion
        {
            get { return UpdateInfoMeta.FirmwareVersion; }
        }

        public string SoftwareVersion
        {
            get { return UpdateInfoMeta.SoftwareVersion; }
        }

        public string CompatibleVersion
        {
            get { return UpdateInfoMeta.CompatibleVersion; }
        }

        public string Hash
        {
            get { return UpdateInfoMeta.Hash; }
        }

        /// <summary>
        /// This is mapped by its own property name, unlike the renamed fields. It is only a flag;
        /// the matching hash lives in the nested object.
        /// </summary>
        public bool ReleaseNotes { get; set; }

        public string ReleaseNotesHash
        {
            get { return UpdateInfoMeta.ReleaseNotesHash; }
        }

        [JsonIgnore]
        public string DownloadedReleaseNotesPath { get; set; }

        [JsonIgnore]
        public string DownloadedPackagePath { get; set; }

        /// <summary>
        /// The property is internal, yet it is still filled from JSON, because the JsonProperty
        /// attribute makes Newtonsoft.Json include non-public members.
        /// </summary>
        [JsonProperty("updateInfoMeta")]
        internal UpdateInfoMeta UpdateInfoMeta { get; set; }
    }

    internal class UpdateInfoMeta
    {
        public string ChangeLog { get; set; }

        public UpdateImportance Importance { get; set; }

        public UpdateCategory Category { get; set; }

        public string FirmwareVersion { get; set; }

        public string SoftwareVersion { get; set; }

        public string CompatibleVersion { get; set; }

        public string Hash { get; set; }

        public string ReleaseNotesHash { get; set; }
    }
}
