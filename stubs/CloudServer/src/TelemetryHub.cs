// Stand-in for the telemetry hub, under /telemetry: hands out a token per user id and stores each
// posted batch as <data>/telemetry/<source>/<time>-<id>.json.
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CloudServer
{
    public sealed class TelemetryHub
    {
        private readonly string folder;
        private readonly TokenStore tokens;

        public TelemetryHub(ServerSettings settings)
        {
            folder = Path.Combine(settings.DataFolder, "telemetry");
            tokens = new TokenStore(settings.TokenLifetimeSeconds);
        }

        public void Map(WebApplication app)
        {
            app.MapGet("/telemetry/Token/GetToken", (string guid) =>
                string.IsNullOrEmpty(guid) ? Results.BadRequest() : Results.Text(tokens.Issue(guid)));

            app.MapPost("/telemetry/{source}/PostData", async (HttpContext context, string source) =>
            {
                if (tokens.OwnerOf(context.Request) == null)
                {
                    return Results.Unauthorized();
                }
                string target = Path.Combine(folder, Path.GetFileName(source));
                Directory.CreateDirectory(target);
                string file = Path.Combine(target, $"{DateTime.UtcNow:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.json");
                await using (FileStream stream = File.Create(file))
                {
                    await context.Request.Body.CopyToAsync(stream);
                }
                return Results.Ok();
            });
        }
    }
}
