using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ion.Telemetry.Models;
using Ion.Telemetry.Models.Mesm;
using Ion.Tools.CustomerSupport;
using Ion.Tools.Telemetry;
using Ion.Tools.Updates;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Cloud.Tests;

/// <summary>
/// The telemetry, customer-support and updates clients against the stand-in server.
/// </summary>
[Collection("Cloud")]
public class ServiceClientTests
{
    private readonly CloudServerFixture server;
    private readonly IServiceProvider services;

    public ServiceClientTests(CloudServerFixture server)
    {
        this.server = server;
        IConfiguration config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["Telemetry:EndPoint"] = server.BaseUrl + "/telemetry",
            ["CustomerSupport:EndPoint"] = server.BaseUrl + "/support",
            ["UpdatesRepository:EndPoint"] = server.BaseUrl + "/updates"
        }).Build();
        services = new ServiceCollection().AddLogging().AddTelemetry(config).AddCustomerSupport(config).AddUpdateServices(config).BuildServiceProvider();
    }

    [Fact]
    public async Task TelemetryIsStoredByTheHub()
    {
        var user = Guid.NewGuid();
        var data = new TelemetryData { Event = TelemetryEvent.Update, Action = TelemetryAction.Download, UserId = user, Version = "1.2.3.4" };

        var result = await services.GetRequiredService<ITelemetryService>().PostAsync(data, CancellationToken.None);

        Assert.True(result.IsSuccess, result.ToString());
        Assert.Contains(Directory.GetFiles(Path.Combine(server.DataFolder, "telemetry", "Mesm")), f => File.ReadAllText(f).Contains(user.ToString()));
    }

    [Fact]
    public async Task LogsAreUploadedToSupport()
    {
        var support = services.GetRequiredService<ICustomerSupportFileService>();
        string log = Path.Combine(Directory.CreateTempSubdirectory().FullName, "app.log");
        File.WriteAllText(log, "log line");

        var token = await support.AcquireAccessTokenAsync("LIC-1", CancellationToken.None);
        var upload = await support.UploadFileAsync(log, token.Value, FileCategory.Logs, CancellationToken.None);

        Assert.True(upload.IsSuccess, upload.ToString());
        Assert.Equal("log line", File.ReadAllText(Path.Combine(server.DataFolder, "support", "Logs", upload.Value)));
    }

    [Fact]
    public async Task UpdatePlacedInDataFolderIsFoundDownloadedAndVerified()
    {
        string release = Path.Combine(server.DataFolder, "updates", "dealer", "PC1");
        Directory.CreateDirectory(release);
        File.WriteAllBytes(Path.Combine(release, "pkg.bin"), new byte[] { 1, 2, 3, 4 });
        File.WriteAllText(Path.Combine(release, "notes.txt"), "notes");
        File.WriteAllText(Path.Combine(release, "product.json"), $@"{{""guid"":""{Guid.NewGuid()}"",""importance"":""High"",""category"":""Software"",
            ""softwareVersion"":""2.1.0"",""package"":""pkg.bin"",""releaseNotes"":""notes.txt""}}");
        var repository = services.GetRequiredService<IUpdatesRepository>();
        string target = Directory.CreateTempSubdirectory().FullName;

        var found = await repository.FindUpdateAsync("dealer", "PC1", CancellationToken.None);
        var package = await repository.DownloadUpdateAsync(found.Value, target, CancellationToken.None);
        var notes = await repository.DownloadReleaseNotesAsync(found.Value, target, CancellationToken.None);

        Assert.Equal("2.1.0", found.Value.GetVersionNumber().ToString());
        Assert.Equal(Path.Combine(target, "pkg.bin"), package.Value.DownloadedPackagePath);
        Assert.True(package.Value.CheckDownloadedPackageIntegrity().IsSuccess);
        Assert.True(notes.Value.CheckDownloadedReleaseNotesIntegrity().IsSuccess);
    }
}
