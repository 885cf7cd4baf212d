// Stand-in for the customer-support upload server, under /support: gives a token for a licence
// key and stores uploaded files (multipart field "file", file name "<folder>/<name>") under
// <data>/support/Logs or <data>/support/CorruptedProjects.
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CloudServer
{
    public sealed class SupportServer
    {
        private readonly string folder;
        private readonly TokenStore tokens;

        public SupportServer(ServerSettings settings)
        {
            folder = Path.Combine(settings.DataFolder, "support");
            tokens = new TokenStore(settings.TokenLifetimeSeconds);
        }

        public void Map(WebApplication app)
        {
            app.MapGet("/support/Auth", (string licenseKey) =>
                string.IsNullOrEmpty(licenseKey) ? Results.BadRequest() : Results.Text(tokens.Issue(licenseKey)));

            app.MapPost("/support/Upload/UploadLogs", (HttpRequest request) => Store(request.HttpContext, "Logs"));
            app.MapPost("/support/Upload/UploadCorruptedProject", (HttpRequest request) => Store(request.HttpContext, "CorruptedProjects"));
        }

        private async Task<IResult> Store(HttpContext context, string category)
        {
            if (tokens.OwnerOf(context.Request) == null)
            {
                return Results.Unauthorized();
            }
            if (!context.Request.HasFormContentType)
            {
                return Results.BadRequest();
            }
            IFormFile file = (await context.Request.ReadFormAsync()).Files["file"];
            if (file == null)
            {
                return Results.BadRequest();
            }
            // Only plain names are kept from the given "<folder>/<name>".
            string[] parts = file.FileName.Split('/', '\\').Select(Path.GetFileName).Where(p => p.Length > 0 && !p.StartsWith(".")).ToArray();
            string target = Path.Combine(new[] { folder, category }.Concat(parts).ToArray());
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            await using (FileStream stream = File.Create(target))
            {
                await file.CopyToAsync(stream);
            }
            return Results.Ok();
        }
    }
}
