/*
 * Tests AuthService against a LocalServer that plays the OAuth token endpoint. The tests cover
 * API-key login and the renewal of a token that is already inside the 5 s expiry margin. They also
 * cover the status returned for a rejected key and for an unreachable server. The last test checks
 * that margin on FenlevelToken directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Ion.Cloud.Auth;
using Ion.Cloud.Auth.Models;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Auth.Models.Enums;
using Serilog;
using Xunit;

namespace Tools.Services.Tests;

/// <summary>AuthConfigData.Instance is process-wide, so every test that sets it lives in this class.</summary>
public class AuthTests
{
    /// <summary>
    /// Client id "client-x" is what the form body below must carry; the logger comes from an empty
    /// Serilog configuration.
    /// </summary>
    private static IAuthService Create(string endPoint) =>
        AuthService.CreateInstance(new AuthConfigData(endPoint, "client-x"),
            Ion.Tools.IonLogger.Logger.Create(new LoggerConfiguration().CreateLogger()));

    /// <summary>
    /// Builds a token response whose expires_in is in seconds.
    /// </summary>
    private static string TokenJson(string token, int expiresIn) =>
        $@"{{""access_token"":""{token}"",""refresh_token"":""r"",""token_type"":""bearer"",""expires_in"":{expiresIn}}}";

    [Fact]
    public async Task LogsInWithApiKeyAndRenewsExpiredToken()
    {
        var issued = 0;
        // The first token expires within the 5 s margin, so it is already stale when asked for.
        using var server = new LocalServer(_ => ++issued == 1 ? Reply.Text(TokenJson("tok-1", 1)) : Reply.Text(TokenJson("tok-2", 3600)));
        var auth = Create(server.BaseUrl + "/");

        // LogIn still reports OK, but the 1 s token already counts as expired, so IsLoggedIn is
        // false and GetAccessToken must fetch tok-2.
        Assert.Equal(LogInStatus.OK, await auth.LogIn("API-KEY"));
        Assert.False(auth.IsLoggedIn());
        var token = await auth.GetAccessToken();

        Assert.True(token.IsSuccess, token.ToString());
        Assert.Equal("tok-2", token.Value);
        Assert.True(auth.IsLoggedIn());
        // One request comes from the login and one from the renewal; both send the same
        // password-grant form.
        Assert.Equal(2, server.Requests.Count);
        foreach (var req in server.Requests)
        {
            Assert.Equal(("POST", "/OAuth/Token"), (req.Method, req.PathAndQuery));
            Assert.Equal("username=API-KEY&grant_type=password&client_id=client-x", req.Text);
        }
    }

    [Fact]
    public async Task ReportsFailedLogin()
    {
        using var server = new LocalServer(_ => Reply.Text("bad key", 401));
        var auth = Create(server.BaseUrl + "/");

        // A 401 from the endpoint maps to TokenError and leaves no usable token.
        Assert.Equal(LogInStatus.TokenError, await auth.LogIn("WRONG"));
        Assert.False(auth.IsLoggedIn());
        Assert.True((await auth.GetAccessToken()).IsFailed);

        server.Dispose();
        // With the server closed the request cannot connect, which maps to INTERNAL_SERVER_ERROR.
        Assert.Equal(LogInStatus.INTERNAL_SERVER_ERROR, await auth.LogIn("WRONG"));
    }

    [Fact]
    public void TokenCountsAsExpiredFiveSecondsEarly()
    {
        // 4 s left is inside the 5 s margin, so the token counts as expired; 30 s left does not.
        Assert.True(new FenlevelToken { TokenExpire = DateTime.Now.AddSeconds(4) }.IsExpired());
        Assert.False(new FenlevelToken { TokenExpire = DateTime.Now.AddSeconds(30) }.IsExpired());
    }
}
