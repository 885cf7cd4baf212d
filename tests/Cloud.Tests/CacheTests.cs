using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ion.Cloud.Service;
using Ion.Cloud.Service.Models;
using Ion.Tools.Results;
using Microsoft.Extensions.DependencyInjection;
using RenleMex;
using Xunit;

namespace Cloud.Tests;

[Collection("Cloud")]
public class CacheTests
{
    private readonly CloudServerFixture server;

    public CacheTests(CloudServerFixture server)
    {
        this.server = server;
    }

    internal static async Task<(ICache Cache, ServiceProvider Services)> CreateCacheAsync(ICloudService cloud)
    {
        ServiceProvider services = new ServiceCollection().AddLogging().AddSingleton(cloud).AddSmartSync().BuildServiceProvider();
        string folder = Path.Combine(Path.GetTempPath(), "cache-" + Guid.NewGuid().ToString("N"));
        return (await services.GetRequiredService<ICacheFactory>().GetOrCreateAsync(folder), services);
    }

    /// <summary>
    /// A signed-in cloud service with "/docs/a.txt" holding the given text as version 1.
    /// </summary>
    internal static async Task<(CloudService Cloud, NetworkSwitch Network, IonFile File)> CloudWithFileAsync(CloudServerFixture server, string text)
    {
        var (cloud, network) = await server.SignedInCloudServiceAsync();
        await cloud.CreateFolderAsync("/", "docs");
        await cloud.UploadFileAsync(CloudServiceTests.LocalFile(text), "/docs", "a.txt");
        return (cloud, network, (IonFile)(await cloud.GetContentInfoAsync("/docs/a.txt")).Value);
    }

    internal static async Task<string> CloudTextAsync(CloudService cloud, string path)
    {
        var file = (IonFile)(await cloud.GetContentInfoAsync(path)).Value;
        string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        await cloud.DownloadFileAsync(file, target);
        return File.ReadAllText(Path.Combine(target, file.Name));
    }

    [Fact]
    public async Task OpensFromCloudOnceThenServesLocalCopyUntilCloudChanges()
    {
        var (cloud, _, file) = await CloudWithFileAsync(server, "v1");
        var (cache, _) = await CreateCacheAsync(cloud);

        string local = (await cache.OpenFromCloud(file)).Value;
        Assert.Equal("v1", File.ReadAllText(local));
        Assert.True(await cache.IsCached("/docs/a.txt"));

        // A download would rewrite the file and its time.
        var marker = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        File.SetLastWriteTimeUtc(local, marker);
        Assert.Equal(local, (await cache.OpenFromCloud(file)).Value);
        Assert.Equal(marker, File.GetLastWriteTimeUtc(local));

        await cloud.UploadFileAsync(CloudServiceTests.LocalFile("v2"), "/docs", "a.txt", lastVersion: 1);
        Assert.Equal("v2", File.ReadAllText((await cache.OpenFromCloud(file)).Value));
    }

    [Fact]
    public async Task SavesThroughCacheAndUploadsOfflineSaveWhenCloudIsBack()
    {
        var (cloud, network, file) = await CloudWithFileAsync(server, "v1");
        var (cache, services) = await CreateCacheAsync(cloud);
        await cache.OpenFromCloud(file);

        var saved = await cache.SaveToCloud(CloudServiceTests.LocalFile("mine").FullName, "/docs", "a.txt");
        Assert.True(saved.IsSuccess && !saved.Reasons.Any(), saved.ToString());
        Assert.Equal((2, 2), (saved.Value.Version, saved.Value.CloudVersion));
        Assert.Equal("mine", await CloudTextAsync(cloud, "/docs/a.txt"));

        network.Offline = true;
        var pending = await cache.SaveToCloud(CloudServiceTests.LocalFile("offline").FullName, "/docs", "a.txt");
        Assert.True(pending.IsSuccess);
        Assert.True(pending.HasWarning<Warning.PendingUploadToCloud>());

        network.Offline = false;
        using ISyncAgent agent = services.CreateSyncAgent(cache);
        agent.Start(options => options.StartDelayInMilliseconds = 10);
        for (int i = 0; i < 100 && ((IonFile)(await cloud.GetContentInfoAsync("/docs/a.txt")).Value).Version < 3; i++)
        {
            await Task.Delay(100);
        }
        Assert.Equal("offline", await CloudTextAsync(cloud, "/docs/a.txt"));
    }

    [Fact]
    public async Task SaveBeyondQuotaGivesQuotaError()
    {
        var (cloud, _, file) = await CloudWithFileAsync(server, "small");
        var (cache, _) = await CreateCacheAsync(cloud);
        await cache.OpenFromCloud(file);

        var result = await cache.SaveToCloud(CloudServiceTests.LocalFile(new byte[CloudServerFixture.Quota + 1]).FullName, "/docs", "a.txt");

        Assert.True(result.IsFailed);
        Assert.Equal(-402, result.Errors.Single().Status);
    }
}
