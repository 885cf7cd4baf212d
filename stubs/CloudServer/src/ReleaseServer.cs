// Stand-in for the release (update) service, under /updates. A release is a folder
// <data>/updates/<dealer>/<productCode>/ holding product.json and the files it names:
//   { "guid", "releaseUtcDateTime", "changeLog", "importance", "category", "firmwareVersion",
//     "softwareVersion", "compatibleVersion", "package": "<file>", "releaseNotes": "<file or empty>" }
// The SHA-256 of the package and release notes (Base64) is computed from the files.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CloudServer
{
    public sealed class ReleaseServer
    {
        private readonly string folder;

        public ReleaseServer(ServerSettings settings)
        {
            folder = Path.Combine(settings.DataFolder, "updates");
        }

        private sealed class Release
        {
            public string Guid { get; set; }
            public DateTime ReleaseUtcDateTime { get; set; }
            public string ChangeLog { get; set; }
            public string Importance { get; set; }
            public string Category { get; set; }
            public string FirmwareVersion { get; set; }
            public string SoftwareVersion { get; set; }
            public string CompatibleVersion { get; set; }
            public string Package { get; set; }
            public string ReleaseNotes { get; set; }
            public string Folder { get; set; }
        }

        private Release Read(string releaseFolder)
        {
            string file = Path.Combine(releaseFolder, "product.json");
            if (!File.Exists(file))
            {
                return null;
            }
            Release release = JsonSerializer.Deserialize<Release>(File.ReadAllText(file), JsonSerializerOptions.Web);
            release.Folder = releaseFolder;
            return release;
        }

        private static string Hash(string file) => File.Exists(file) ? Convert.ToBase64String(SHA256.HashData(File.ReadAllBytes(file))) : null;

        public void Map(WebApplication app)
        {
            app.MapGet("/updates/GetActiveProduct/{dealer}/{productCode}", (string dealer, string productCode) =>
            {
                Release release = Read(Path.Combine(folder, Path.GetFileName(dealer), Path.GetFileName(productCode)));
                if (release == null)
                {
                    return Results.NotFound();
                }
                bool hasNotes = !string.IsNullOrEmpty(release.ReleaseNotes);
                return Results.Json(new
                {
                    guid = release.Guid,
                    productCode,
                    uniqueDealerName = dealer,
                    releaseUtcDateTime = release.ReleaseUtcDateTime,
                    releaseNotes = hasNotes,
                    updateInfoMeta = new
                    {
                        changeLog = release.ChangeLog,
                        importance = release.Importance,
                        category = release.Category,
                        firmwareVersion = release.FirmwareVersion,
                        softwareVersion = release.SoftwareVersion,
                        compatibleVersion = release.CompatibleVersion,
                        hash = Hash(Path.Combine(release.Folder, release.Package)),
                        releaseNotesHash = hasNotes ? Hash(Path.Combine(release.Folder, release.ReleaseNotes)) : null
                    }
                });
            });

            app.MapGet("/updates/Download/{productCode}/{guid}", (string productCode, string guid) => Serve(productCode, guid, r => r.Package));
            app.MapGet("/updates/DownloadReleaseNotes/{productCode}/{guid}", (string productCode, string guid) => Serve(productCode, guid, r => r.ReleaseNotes));
        }

        private IResult Serve(string productCode, string guid, Func<Release, string> fileOf)
        {
            Release release = Directory.Exists(folder)
                ? Directory.GetDirectories(folder)
                    .Select(dealer => Read(Path.Combine(dealer, Path.GetFileName(productCode))))
                    .FirstOrDefault(r => r != null && string.Equals(r.Guid, guid, StringComparison.OrdinalIgnoreCase))
                : null;
            string name = release == null ? null : fileOf(release);
            if (string.IsNullOrEmpty(name) || !File.Exists(Path.Combine(release.Folder, name)))
            {
                return Results.NotFound();
            }
            return Results.File(Path.Combine(release.Folder, name), "application/octet-stream", name);
        }
    }
}
