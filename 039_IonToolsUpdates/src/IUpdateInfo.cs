/*
 * Describes one release from the update service. It carries the release's identity, product and
 * dealer, release time, version strings, and hashes for the package and release notes, plus local
 * paths that are filled in after each download.
 */
using System;

namespace Ion.Tools.Updates
{
    public enum UpdateImportance
    {
        Normal,
        High,
        Critical
    }

    public enum UpdateCategory
    {
        Firmware,
        Software
    }

    public interface IUpdateInfo
    {
        Guid Id { get; }

        string ProductCode { get; }

        string DealerName { get; }

        DateTime ReleaseDateTime { get; }

        string ChangeLog { get; }

        UpdateImportance Importance { get; }

        UpdateCategory Category { get; }

        string FirmwareVersion { get; }

        string SoftwareVersion { get; }

        string CompatibleVersion { get; }

        string Hash { get; }

        bool ReleaseNotes { get; }

        string ReleaseNotesHash { get; }
        
        /// <summary>
        /// This stays empty until a download sets it, because the interface itself offers no
        /// setter.
        /// </summary>
        string DownloadedReleaseNotesPath { get; }

        string DownloadedPackagePath { get; }
    }
}
