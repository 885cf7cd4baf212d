using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RenleMex;
using RenleMex.Events;
using Xunit;

namespace Cloud.Tests;

[Collection("Cloud")]
public class SyncAgentTests
{
    private readonly CloudServerFixture server;

    public SyncAgentTests(CloudServerFixture server)
    {
        this.server = server;
    }

    [Fact]
    public async Task DownloadsFileChangedInCloudAndPublishesStatuses()
    {
        // The cache opens version 1. The upload below makes version 2 in the cloud, which leaves
        // the local copy out of date for the agent.
        var (cloud, _, file) = await CacheTests.CloudWithFileAsync(server, "v1");
        var (cache, services) = await CacheTests.CreateCacheAsync(cloud);
        string local = (await cache.OpenFromCloud(file)).Value;
        await cloud.UploadFileAsync(CloudServiceTests.LocalFile("v2"), "/docs", "a.txt", lastVersion: 1);

        var cloudStatuses = new ConcurrentQueue<CloudStatus>();
        var agentStatuses = new ConcurrentQueue<SyncAgentStatus>();
        var fileStatuses = new ConcurrentQueue<FileStatus>();
        var upToDate = new TaskCompletionSource<bool>();
        // The subscriptions are made before Start so that no early status is missed. Concurrent
        // queues are used because events may arrive on other threads.
        using var s1 = Event.Get<CloudStatusChanged>().Subscribe(e => cloudStatuses.Enqueue(e.Payload));
        using var s2 = Event.Get<SyncAgentStatusChanged>().Subscribe(e => agentStatuses.Enqueue(e.Payload.Status));
        // Fullname has no leading slash, unlike the cloud paths.
        using var s3 = Event.Get<FileStatusChanged>().Where(e => e.Payload.Cachedfile.Fullname == "docs/a.txt").Subscribe(e =>
        {
            fileStatuses.Enqueue(e.Payload.Status);
            if (e.Payload.Status == FileStatus.UpToDate)
            {
                upToDate.TrySetResult(true);
            }
        });

        using ISyncAgent agent = services.CreateSyncAgent(cache);
        agent.Start(options => options.StartDelayInMilliseconds = 10);
        // The wait is capped at 10 s. If the delay task finishes first, Assert.Same fails.
        Assert.Same(upToDate.Task, await Task.WhenAny(upToDate.Task, Task.Delay(10000)));

        Assert.Equal("v2", File.ReadAllText(local));
        Assert.Equal(new[] { FileStatus.PendingDownload, FileStatus.Downloading, FileStatus.UpToDate }, fileStatuses);
        // Only the first two cloud statuses are fixed. Later ones may vary.
        Assert.Equal(new[] { CloudStatus.Checking, CloudStatus.PendingUpdate }, cloudStatuses.Take(2));
        Assert.Contains(SyncAgentStatus.Working, agentStatuses);
    }
}
