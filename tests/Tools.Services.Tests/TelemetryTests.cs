/*
 * Tests the telemetry services registered by AddTelemetry against a LocalServer. An item put on
 * ITelemetryQueue is sent in the background as a JSON array, with a bearer token fetched for its
 * user. ITelemetryService fetches a token once per user and reuses it. A refused token request or
 * a batch that mixes sources fails. OtherSourceData reports a different Source, which is what
 * makes the mixed batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Ion.Telemetry.Models;
using Ion.Telemetry.Models.Mesm;
using Ion.Tools.Telemetry;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tools.Services.Tests;

public class TelemetryTests
{
    private class OtherSourceData : ITelemetryData
    {
        public Guid UserId { get; set; }
        public string Source => "Other";
    }

    /// <summary>
    /// Builds a container with logging and telemetry, with Telemetry:EndPoint pointing at the given
    /// server.
    /// </summary>
    private static IServiceProvider Services(LocalServer server) =>
        new ServiceCollection().AddLogging().AddTelemetry(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["Telemetry:EndPoint"] = server.BaseUrl }).Build())
            .BuildServiceProvider();

    /// <summary>
    /// One Update/Download item for the given user, with a single "fw" value.
    /// </summary>
    private static TelemetryData Download(Guid user) => new TelemetryData
    {
        Event = TelemetryEvent.Update, Action = TelemetryAction.Download, UserId = user, Version = "1.2.3.4",
        Values = { new TelemetryValue("fw", "2.0") }
    };

    [Fact]
    public async Task QueuedBatchIsPostedWithFetchedBearerToken()
    {
        var user = Guid.NewGuid();
        // RunContinuationsAsynchronously keeps the test's continuation from running inline on the
        // server loop inside respond.
        var posted = new TaskCompletionSource<Received>(TaskCreationOptions.RunContinuationsAsynchronously);
        using var server = new LocalServer(req =>
        {
            if (req.PathAndQuery == $"/Token/GetToken?guid={user}") return Reply.Text("tok-42");
            // TrySetResult does not throw if more than one POST arrives.
            if (req.Method == "POST") posted.TrySetResult(req);
            return Reply.Text("");
        });

        Services(server).GetRequiredService<ITelemetryQueue>().Enqueue(Download(user));
        // The queue sends in the background, so the test waits up to 10 s for the POST.
        var post = await posted.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal("/Mesm/PostData", post.PathAndQuery);
        Assert.Equal("Bearer tok-42", post.Authorization);
        Assert.StartsWith("application/json", post.ContentType);
        // The body is a JSON array with exactly one item, and its enums are written as names.
        var item = Assert.Single(JsonDocument.Parse(post.Text).RootElement.EnumerateArray());
        Assert.Equal("Update", item.GetProperty("Event").GetString());
        Assert.Equal("Download", item.GetProperty("Action").GetString());
        Assert.Equal(user, item.GetProperty("UserId").GetGuid());
        Assert.Equal("fw", item.GetProperty("Values")[0].GetProperty("Name").GetString());
    }

    [Fact]
    public async Task TokenIsCachedPerUserAndFailuresPostNothing()
    {
        var (cached, refused) = (Guid.NewGuid(), Guid.NewGuid());
        // Token requests whose query holds the refused user's guid get 403 with a message body.
        using var server = new LocalServer(req => req.PathAndQuery.Contains(refused.ToString())
            ? Reply.Text("no such user", 403)
            : Reply.Text("tok"));
        var service = Services(server).GetRequiredService<ITelemetryService>();

        Assert.True((await service.PostAsync(Download(cached), CancellationToken.None)).IsSuccess);
        Assert.True((await service.PostAsync(Download(cached), CancellationToken.None)).IsSuccess);
        // Two posts for the same user make only one token request, so the token is reused.
        Assert.Single(server.Requests, r => r.PathAndQuery.StartsWith("/Token/"));

        var failed = await service.PostAsync(Download(refused), CancellationToken.None);
        Assert.True(failed.IsFailed);
        // The 403 body comes back as the first reason of the first error.
        Assert.Equal("no such user", failed.Errors[0].Reasons[0].Message);

        var mixed = await service.PostAsync(
            new List<ITelemetryData> { Download(cached), new OtherSourceData { UserId = cached } }, CancellationToken.None);
        Assert.True(mixed.IsFailed);
        // Exactly two POSTs in total, matching the two successful posts above, so neither the
        // refused user nor the mixed batch sent one.
        Assert.Equal(2, server.Requests.Count(r => r.Method == "POST"));
    }
}
