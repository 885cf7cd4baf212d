/*
 * Tests the customer support service registered by AddCustomerSupport against a LocalServer. One
 * test fetches a token from the Auth endpoint with a license key and uploads a log file with it.
 * The other checks that AddCustomerSupport binds options from configuration only when no options
 * instance is already registered.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.CustomerSupport;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Xunit;

namespace Tools.Services.Tests;

public class CustomerSupportTests
{
    /// <summary>
    /// In-memory configuration holding only the CustomerSupport:EndPoint key.
    /// </summary>
    private static IConfiguration Config(string endPoint) => new ConfigurationBuilder()
        .AddInMemoryCollection(new Dictionary<string, string> { ["CustomerSupport:EndPoint"] = endPoint }).Build();

    [Fact]
    public async Task GetsTokenAndUploadsLogFile()
    {
        // Only the exact Auth query for LIC-7 returns jwt-1; every other request, including the
        // upload, gets "ok".
        using var server = new LocalServer(req => req.PathAndQuery == "/Auth?LicenseKey=LIC-7" ? Reply.Text("jwt-1") : Reply.Text("ok"));
        var service = new ServiceCollection().AddCustomerSupport(Config(server.BaseUrl))
            .BuildServiceProvider().GetRequiredService<ICustomerSupportFileService>();
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "app.log");
        File.WriteAllText(file, "log line 1");

        var token = await service.AcquireAccessTokenAsync("LIC-7", CancellationToken.None);
        Assert.True(token.IsSuccess, token.ToString());
        var upload = await service.UploadFileAsync(file, token.Value, FileCategory.Logs, CancellationToken.None);

        Assert.True(upload.IsSuccess, upload.ToString());
        // The returned value is 32 lowercase hex characters, a slash and the original file name.
        Assert.Matches("^[0-9a-f]{32}/app.log$", upload.Value);
        // Last is the upload, because the token request was recorded first.
        var post = server.Requests.Last();
        Assert.Equal(("POST", "/Upload/UploadLogs", "Bearer jwt-1"), (post.Method, post.PathAndQuery, post.Authorization));
        Assert.StartsWith("multipart/form-data", post.ContentType);
        // The multipart body carries both the returned name and the file content.
        Assert.Contains(upload.Value, post.Text);
        Assert.Contains("log line 1", post.Text);
    }

    [Fact]
    public void ConfigurationIsNotBoundOverRegisteredOptions()
    {
        var services = new ServiceCollection()
            .AddSingleton(Options.Create(new CustomerSupportOptions { EndPoint = "http://127.0.0.1:1" }));

        services.AddCustomerSupport(Config("http://127.0.0.1:2"));

        // Because an IOptions instance was already registered, no IConfigureOptions is added; a
        // fresh collection below gets one.
        Assert.DoesNotContain(services, s => s.ServiceType == typeof(IConfigureOptions<CustomerSupportOptions>));
        Assert.Contains(new ServiceCollection().AddCustomerSupport(Config("http://127.0.0.1:2")),
            s => s.ServiceType == typeof(IConfigureOptions<CustomerSupportOptions>));
    }
}
