// Stand-in for the cloud file and project API (the paths the suite's CloudService calls), under
// /api. Every call but status needs a bearer token issued by the stand-in sign-in server;
// the content belongs to the token's user (see CloudStore).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CloudServer
{
    public sealed class CloudApi
    {
        private readonly ServerSettings settings;
        private readonly AuthServer auth;

        public CloudApi(ServerSettings settings, AuthServer auth)
        {
            this.settings = settings;
            this.auth = auth;
        }

        public void Map(WebApplication app)
        {
            app.MapGet("/api/status", () => Results.Text("ok"));

            app.MapGet("/api/{area}/content", (HttpContext context, string area, string path, int? page) => Handle(context, store =>
            {
                List<CloudStore.Content> all = store.List(area, path);
                int pageNumber = Math.Max(page ?? 1, 1);
                return Results.Json(new
                {
                    items = all.Skip((pageNumber - 1) * settings.PageSize).Take(settings.PageSize),
                    pageNumber,
                    numberOfPages = Math.Max(1, (all.Count + settings.PageSize - 1) / settings.PageSize)
                });
            }));

            app.MapGet("/api/{area}/info", (HttpContext context, string area, string path) =>
                Handle(context, store => Results.Json(store.Info(area, path))));

            app.MapPost("/api/{area}/folders", (HttpContext context, string area, string path, string name) => Handle(context, store =>
            {
                store.CreateFolder(area, path, name);
                return Results.StatusCode(201);
            }));

            app.MapPut("/api/{area}/files", async (HttpContext context, string area, string path, string name, int? lastVersion) =>
            {
                // The body is kept in a temporary file first, so a refused upload changes nothing.
                string temp = Path.Combine(settings.DataFolder, "tmp-" + Guid.NewGuid().ToString("N"));
                try
                {
                    if (auth.Tokens.OwnerOf(context.Request) != null)
                    {
                        await using FileStream stream = File.Create(temp);
                        await context.Request.Body.CopyToAsync(stream);
                    }
                    return Handle(context, store => Results.Json(store.Upload(area, path, name, lastVersion, temp, settings.QuotaBytes)));
                }
                finally
                {
                    File.Delete(temp);
                }
            });

            app.MapGet("/api/{area}/files", (HttpContext context, string area, string path, int? version) => Handle(context, store =>
                Results.File(store.FileForDownload(area, path, version), "application/octet-stream", path.Split('/', '\\').Last())));

            app.MapDelete("/api/{area}/items", (HttpContext context, string area, string path) => Handle(context, store =>
            {
                store.Delete(area, path);
                return Results.Ok();
            }));

            app.MapPost("/api/{area}/rename", (HttpContext context, string area, string path, string newName) => Handle(context, store =>
            {
                store.Rename(area, path, newName);
                return Results.Ok();
            }));

            app.MapGet("/api/projects", (HttpContext context) => Handle(context, store => Results.Json(store.Projects())));

            app.MapPost("/api/projects", (HttpContext context, string name) =>
                Handle(context, store => Results.Json(store.CreateProject(name), statusCode: 201)));

            app.MapDelete("/api/projects", (HttpContext context, string key) => Handle(context, store =>
            {
                store.DeleteProject(key);
                return Results.Ok();
            }));

            app.MapPost("/api/projects/rename", (HttpContext context, string key, string newName) => Handle(context, store =>
            {
                store.RenameProject(key, newName);
                return Results.Ok();
            }));

            app.MapGet("/api/user", (HttpContext context) => Handle(context, store => Results.Json(store.User())));

            app.MapGet("/api/user/client-data", (HttpContext context) => Handle(context, store => Results.Json(store.ClientData())));

            app.MapPut("/api/user/client-data", async (HttpContext context) =>
            {
                var pairs = await JsonSerializer.DeserializeAsync<List<CloudStore.Pair>>(context.Request.Body, JsonSerializerOptions.Web);
                return Handle(context, store =>
                {
                    store.SetClientData(pairs);
                    return Results.Ok();
                });
            });
        }

        /// <summary>
        /// Runs the action on the store of the token's user; 401 without a valid token, and the
        /// store's refusals as their status with the reason as text.
        /// </summary>
        private IResult Handle(HttpContext context, Func<CloudStore, IResult> action)
        {
            string user = auth.Tokens.OwnerOf(context.Request);
            if (user == null)
            {
                return Results.Text("Invalid or expired token", statusCode: 401);
            }
            try
            {
                return action(new CloudStore(settings.DataFolder, user));
            }
            catch (CloudStore.StoreException ex)
            {
                return Results.Text(ex.Message, statusCode: ex.Status);
            }
        }
    }
}
