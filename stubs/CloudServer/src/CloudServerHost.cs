// Stand-in: one local HTTP server for every web service the suite calls. Each service has its own
// base path, which the program's settings point at:
//   /auth      cloud sign-in server (OAuth/Token)
//   /api       cloud file and project API
//   /telemetry telemetry hub
//   /support   customer-support upload server
//   /updates   release (update) service
//   /feeds     static news and marketing feeds
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;

namespace CloudServer
{
    public static class CloudServerHost
    {
        public static WebApplication Build(ServerSettings settings)
        {
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = settings.DataFolder });
            builder.WebHost.UseUrls($"http://127.0.0.1:{settings.Port}");
            builder.WebHost.ConfigureKestrel(options => options.Limits.MaxRequestBodySize = null);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            WebApplication app = builder.Build();

            var auth = new AuthServer(settings);
            auth.Map(app);
            new CloudApi(settings, auth).Map(app);
            new TelemetryHub(settings).Map(app);
            new SupportServer(settings).Map(app);
            new ReleaseServer(settings).Map(app);

            string feeds = Path.Combine(settings.DataFolder, "feeds");
            Directory.CreateDirectory(feeds);
            app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(feeds), RequestPath = "/feeds" });
            return app;
        }
    }
}
