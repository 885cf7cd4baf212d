using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ion.Cloud.Service;
using Ion.Cloud.Service.Models;
using Ion.Tools.Results;
using Xunit;

namespace Cloud.Tests;

/// <summary>
/// Tests in the "Cloud" collection share one CloudServerFixture, and xUnit runs the tests of one
/// collection one after another.
/// </summary>
[Collection("Cloud")]
public class CloudServiceTests
{
    private readonly CloudServerFixture server;

    public CloudServiceTests(CloudServerFixture server)
    {
        this.server = server;
    }

    internal static FileInfo LocalFile(string content) => LocalFile(System.Text.Encoding.UTF8.GetBytes(content));

    internal static FileInfo LocalFile(byte[] content)
    {
        // A new GUID folder for each call keeps every local file apart while the file name stays
        // the same. The upload sets the cloud name separately.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "local.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, content);
        return new FileInfo(path);
    }

    [Fact]
    public async Task ManagesFoldersAndFileVersions()
    {
        var (cloud, _) = await server.SignedInCloudServiceAsync();
        Assert.True((await cloud.IsAvailableAsync()).IsSuccess);
        Assert.True((await cloud.CreateFolderAsync("/", "docs")).IsSuccess);
        Assert.True((await cloud.CreateFolderAsync("/docs", "sub")).IsSuccess);
        Assert.True((await cloud.UploadFileAsync(LocalFile("first"), "/docs", "report.txt")).IsSuccess);
        // The folder is given without a leading slash and still resolves to "/docs". lastVersion:
        // 1 names the version being replaced, so the file becomes version 2.
        Assert.True((await cloud.UploadFileAsync(LocalFile("second"), "docs", "report.txt", lastVersion: 1)).IsSuccess);
        Assert.True((await cloud.UploadFileAsync(LocalFile("other"), "/docs", "other.txt")).IsSuccess);

        // Three entries on pages of two.
        var list = await cloud.GetFolderContentAsync("/docs");
        // The cast at index 1 depends on this order.
        Assert.Equal(new[] { "other.txt", "report.txt", "sub" }, list.Value.Select(f => f.Name));
        var report = (IonFile)list.Value[1];
        Assert.Equal((2, "/docs", false), (report.Version, report.FolderPath, report.IsProject));

        Assert.True((await cloud.RenameFileOrFolderAsync(report, "final.txt")).IsSuccess);
        var renamed = (IonFile)(await cloud.GetContentInfoAsync("/docs/final.txt")).Value;
        // A rename keeps the version count at 2.
        Assert.Equal(2, renamed.Version);

        string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // Version 1 is requested, so the content is "first". It lands in the target folder under
        // the file's current name.
        Assert.True((await cloud.DownloadFileAsync(renamed, 1, target)).IsSuccess);
        Assert.Equal("first", File.ReadAllText(Path.Combine(target, "final.txt")));

        Assert.True((await cloud.DeleteFileOrFolderAsync(renamed)).IsSuccess);
        Assert.False((await cloud.CheckIfPathExistAsync("/docs/final.txt")).Value);
    }

    [Fact]
    public async Task KeepsProjectContentUnderTheProjectKey()
    {
        var (cloud, _) = await server.SignedInCloudServiceAsync();
        Assert.True((await cloud.CreateProjectAsync("Site A")).IsSuccess);
        IonProject project = (await cloud.GetProjectsAsync()).Value.Single();
        Assert.Equal(("Site-A", "Site A"), (project.ProjectKey, project.Name));

        Assert.True((await cloud.CreateProjectFolderAsync(project.ProjectKey, "plans")).IsSuccess);
        Assert.True((await cloud.UploadProjectFileAsync(LocalFile("plan"), "Site-A/plans", "plan.txt")).IsSuccess);

        var root = (IonFolder)(await cloud.GetProjectContentInfoAsync("/Site-A")).Value;
        var file = (IonFile)((IonFolder)root.Children.Single()).Children.Single();
        Assert.Equal(("/Site-A/plans/plan.txt", "Site-A", 1), (file.Path, file.ProjectKey, file.Version));

        Assert.True((await cloud.RenameProjectAsync("Site-A", "Site B")).Value);
        Assert.Equal("Site B", (await cloud.GetProjectsAsync()).Value.Single().Name);
        Assert.True((await cloud.DeleteProjectAsync("Site-A")).IsSuccess);
        Assert.Empty((await cloud.GetProjectsAsync()).Value);
    }

    [Fact]
    public async Task RefusalsBecomeErrors()
    {
        var (cloud, network) = await server.SignedInCloudServiceAsync();
        await cloud.CreateFolderAsync("/", "docs");
        await cloud.UploadFileAsync(LocalFile("one"), "/docs", "a.txt");

        // lastVersion 0 while the cloud holds version 1 is refused as a conflict.
        var stale = await cloud.UploadFileAsync(LocalFile("two"), "/docs", "a.txt", lastVersion: 0);
        Assert.True(stale.HasError(e => e.MessageType == Message.PredefinedType.Conflict));

        // Quota zero bytes on top of the stored "one" file is refused. The result carries status
        // -402 instead of an exception.
        var tooBig = await cloud.UploadFileAsync(LocalFile(new byte[CloudServerFixture.Quota]), "/docs", "big.bin");
        Assert.True(tooBig.HasError(e => e.Status == -402));

        Assert.True((await cloud.GetContentInfoAsync("/missing.txt")).HasError(e => e.Status == -404));

        // This service shares the fixture's auth but has never signed in. Its calls fail with a
        // TokenError result and do not throw.
        var signedOut = new CloudService(server.BaseUrl + "/api/", server.CreateAuth(), server.Logger);
        Assert.True((await signedOut.GetFolderContentAsync("/")).HasError<Error.TokenError>());

        // The fixture's simulated network goes offline, so availability reports a failure.
        network.Offline = true;
        Assert.True((await cloud.IsAvailableAsync()).IsFailed);
    }
}
