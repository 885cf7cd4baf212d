/*
 * Derives a comparable version from an update and checks downloaded files against the update's
 * hashes. Each integrity check first requires a path that exists on disk. It then hashes the file
 * with SHA-256, encodes the digest as Base64 and compares it to the expected string.
 */
using Ion.Tools.Results;
using System;
using System.IO;
using System.Security.Cryptography;

namespace Ion.Tools.Updates
{
    public static class UpdateInfoExtensions
    {
        public static VersionNumber GetVersionNumber(this IUpdateInfo update)
        {
            // This value is kept only when Category holds neither named value.
            VersionNumber versionNumber = new VersionNumber("0.0");

            if (update.Category == UpdateCategory.Software)
            {
                // A null version string throws from Split, and any non-numeric part such as "1.2b"
                // throws ArgumentException.
                versionNumber = new VersionNumber(update.SoftwareVersion);
            }
            else if (update.Category == UpdateCategory.Firmware)
            {
                versionNumber = new VersionNumber(update.FirmwareVersion);
            }

            return versionNumber;
        }

        public static Result CheckDownloadedPackageIntegrity(this IUpdateInfo updateInfo)
        {
            // A blank or missing path yields FileNotFound without any hashing, so
            // DownloadUpdateAsync must have set the path first.
            if (string.IsNullOrWhiteSpace(updateInfo.DownloadedPackagePath) || !File.Exists(updateInfo.DownloadedPackagePath))
            {
                return Result.Fail(new Error.FileNotFound().WithMetadata("operation", nameof(UpdateInfoExtensions.CheckDownloadedPackageIntegrity)));
            }

            return CheckPackageIntegrity(updateInfo.DownloadedPackagePath, updateInfo.Hash);
        }

        public static Result CheckDownloadedReleaseNotesIntegrity(this IUpdateInfo updateInfo)
        {
            if (string.IsNullOrWhiteSpace(updateInfo.DownloadedReleaseNotesPath) || !File.Exists(updateInfo.DownloadedReleaseNotesPath))
            {
                return Result.Fail(new Error.FileNotFound().WithMetadata("operation", nameof(UpdateInfoExtensions.CheckDownloadedReleaseNotesIntegrity)));
            }

            return CheckPackageIntegrity(updateInfo.DownloadedReleaseNotesPath, updateInfo.ReleaseNotesHash);
        }

        private static Result CheckPackageIntegrity(string packagePath, string expectedHash)
        {
            // Without an expected hash the file is never opened, and the check fails rather than
            // passing by default.
            if (string.IsNullOrWhiteSpace(expectedHash))
            {
                return Result.Fail(new Error.DataIntegrityCheckFailed().WithMetadata("operation", nameof(UpdateInfoExtensions.CheckPackageIntegrity)).WithMessage("Hash value not provided"));
            }

            using (var stream = File.OpenRead(packagePath))
            {
                string downloadedFileHash = ComputeHash(stream);
                stream.Close();

                // Any difference other than letter case fails with DataIntegrityCheckFailed. An
                // error while reading the file surfaces as an exception, not as a Result.
                if (String.Compare(expectedHash, downloadedFileHash, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    return Result.Fail(new Error.DataIntegrityCheckFailed().WithMetadata("operation", nameof(UpdateInfoExtensions.CheckPackageIntegrity)));
                }

                return Result.Ok();
            }
        }

        static string ComputeHash(Stream stream)
        {
            using (SHA256 algorithm = SHA256.Create())
            {
                // Reads the stream from its current position to the end, turning the 32-byte
                // digest into a 44-character Base64 string.
                byte[] hash = algorithm.ComputeHash(stream);
                return Convert.ToBase64String(hash);
            }
        }
    }
}
