/*
 * Tests the updates repository registered by AddUpdateServices against a LocalServer that serves
 * release metadata and a package. The metadata always carries the SHA-256 of Package, so serving
 * other bytes shows whether the integrity check catches them. Each test finds the active product,
 * downloads it into a new temp folder and checks the file, the hash check or the error. The last
 * test covers VersionNumber parsing and comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.Results;
using Ion.Tools.Updates;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tools.Services.Tests;

public class UpdatesTests
{
    private static readonly Guid Id = Guid.NewGuid();
    private static readonly byte[] Package = { 1, 2, 3, 4, 5, 6, 7, 8 };

    private static IUpdatesRepository Repository(LocalServer server)
    {
        // TransferBufferSize is set to 3, smaller than the 8-byte Package.
        var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["UpdatesRepository:EndPoint"] = server.BaseUrl,
            ["UpdatesRepository:TransferBufferSize"] = "3"
        }).Build();
        return new ServiceCollection().AddLogging().AddUpdateServices(config)
            .BuildServiceProvider().GetRequiredService<IUpdatesRepository>();
    }

    /// <summary>
    /// The metadata hash is of Package, not of the served bytes; withFileName controls the
    /// Content-Disposition header, and unknown paths get 404.
    /// </summary>
    private static Func<Received, Reply> ReleaseService(byte[] served, bool withFileName = true) => req =>
    {
        if (req.PathAndQuery == "/GetActiveProduct/dealer/PC1")
            return Reply.Text($@"{{""guid"":""{Id}"",""productCode"":""PC1"",""uniqueDealerName"":""dealer"",
                ""releaseNotes"":false,""updateInfoMeta"":{{""importance"":""High"",""category"":""Software"",
                ""softwareVersion"":""2.1.0"",""hash"":""{Convert.ToBase64String(SHA256.HashData(Package))}""}}}}");
        if (req.PathAndQuery == $"/Download/PC1/{Id}")
            return new Reply(200, served, withFileName
                ? new Dictionary<string, string> { ["Content-Disposition"] = "attachment; filename=\"pkg.bin\"" }
                : null);
        return Reply.Text("", 404);
    };

    /// <summary>
    /// Asserts that the find succeeded, then downloads into a fresh temp folder and returns the
    /// folder for later checks.
    /// </summary>
    private static async Task<(IUpdateInfo update, Result<IUpdateInfo> download, string dir)> FindAndDownload(LocalServer server)
    {
        var repo = Repository(server);
        var found = await repo.FindUpdateAsync("dealer", "PC1", CancellationToken.None);
        Assert.True(found.IsSuccess, found.ToString());
        var dir = Directory.CreateTempSubdirectory().FullName;
        return (found.Value, await repo.DownloadUpdateAsync(found.Value, dir, CancellationToken.None), dir);
    }

    [Fact]
    public async Task FindsDownloadsAndVerifiesPackage()
    {
        using var server = new LocalServer(ReleaseService(Package));
        var (update, download, dir) = await FindAndDownload(server);

        Assert.Equal(UpdateImportance.High, update.Importance);
        Assert.Equal("2.1.0", update.GetVersionNumber().ToString());
        Assert.True(download.IsSuccess, download.ToString());
        // The saved file takes its name from the Content-Disposition filename.
        Assert.Equal(Path.Combine(dir, "pkg.bin"), download.Value.DownloadedPackagePath);
        Assert.Equal(Package, File.ReadAllBytes(download.Value.DownloadedPackagePath));
        // No pkg.bin.download file is left in the folder after the download.
        Assert.False(File.Exists(Path.Combine(dir, "pkg.bin.download")));
        Assert.True(download.Value.CheckDownloadedPackageIntegrity().IsSuccess);
    }

    [Fact]
    public async Task RejectsCorruptedPackage()
    {
        var corrupted = (byte[])Package.Clone();
        // Flipping every bit of byte 3 changes the SHA-256 while keeping the length.
        corrupted[3] ^= 0xFF;
        using var server = new LocalServer(ReleaseService(corrupted));
        var (_, download, _) = await FindAndDownload(server);

        // The download itself still succeeds; only the separate integrity check reports the
        // mismatch.
        Assert.True(download.IsSuccess, download.ToString());
        Assert.True(download.Value.CheckDownloadedPackageIntegrity().HasError<Error.DataIntegrityCheckFailed>());
    }

    [Fact]
    public async Task DownloadWithoutFileNameFailsAsFileNotFound()
    {
        using var server = new LocalServer(ReleaseService(Package, withFileName: false));
        var (_, download, dir) = await FindAndDownload(server);

        Assert.True(download.HasError<Error.FileNotFound>());
        // Without a file name the download fails and writes nothing into the folder.
        Assert.Empty(Directory.GetFiles(dir));
    }

    [Fact]
    public void VersionNumbersCompareNumericallyPartByPart()
    {
        // Parts compare as numbers, so 10 > 9, and 2 < 10 decides before the third part is
        // compared.
        Assert.True(new VersionNumber("1.10").CompareTo(new VersionNumber("1.9")) > 0);
        Assert.True(new VersionNumber("2.0.0").CompareTo(new VersionNumber("10.0")) < 0);
        Assert.True(new VersionNumber("1.2.3").CompareTo(new VersionNumber("1.2.4")) < 0);
        // The string and the uint-array constructors give equal versions.
        Assert.Equal(0, new VersionNumber("3.4.5").CompareTo(new VersionNumber(new uint[] { 3, 4, 5 })));
        // A missing trailing part counts as zero, so a release that adds a patch number is newer.
        Assert.True(new VersionNumber("1.2").CompareTo(new VersionNumber("1.2.5")) < 0);
        // An empty part or a negative part is rejected with ArgumentException.
        Assert.Throws<ArgumentException>(() => new VersionNumber("1..2"));
        Assert.Throws<ArgumentException>(() => new VersionNumber("1.-2"));
    }
}
