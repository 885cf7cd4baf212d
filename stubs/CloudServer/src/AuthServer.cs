// Stand-in for the cloud sign-in server (OAuth password grant with an API key as user name).
// Known keys are in <data>/auth/keys.json: { "<api key>": "<user name>", ... }.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace CloudServer
{
    public sealed class AuthServer
    {
        private readonly string keysFile;

        public AuthServer(ServerSettings settings)
        {
            keysFile = Path.Combine(settings.DataFolder, "auth", "keys.json");
            Tokens = new TokenStore(settings.TokenLifetimeSeconds);
        }

        public TokenStore Tokens { get; }

        public void Map(WebApplication app)
        {
            app.MapPost("/auth/OAuth/Token", async (HttpRequest request) =>
            {
                IFormCollection form = await request.ReadFormAsync();
                string apiKey = form["username"];
                // Read on every request, so keys added to the file count at once.
                var keys = File.Exists(keysFile)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(keysFile))
                    : new Dictionary<string, string>();
                if (form["grant_type"] != "password" || string.IsNullOrEmpty(apiKey) || !keys.TryGetValue(apiKey, out string user))
                {
                    return Results.Json(new Dictionary<string, string> { ["error"] = "invalid_grant" }, statusCode: 400);
                }
                return Results.Json(new Dictionary<string, object>
                {
                    ["access_token"] = Tokens.Issue(user),
                    ["refresh_token"] = Tokens.Issue(user),
                    ["token_type"] = "bearer",
                    ["expires_in"] = Tokens.LifetimeSeconds,
                    ["auth_api_url"] = $"{request.Scheme}://{request.Host}/auth/"
                });
            });
        }
    }
}
