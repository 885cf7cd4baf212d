using System.Threading.Tasks;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Auth.Models.Enums;
using Xunit;

namespace Cloud.Tests;

[Collection("Cloud")]
public class AuthTests
{
    private readonly CloudServerFixture server;

    public AuthTests(CloudServerFixture server)
    {
        this.server = server;
    }

    [Fact]
    public async Task SignsInWithKnownApiKeyAndRefusesUnknownOne()
    {
        IAuthService auth = server.CreateAuth();

        Assert.Equal(LogInStatus.OK, await auth.LogIn(server.NewApiKey()));
        var token = await auth.GetAccessToken();
        Assert.True(token.IsSuccess, token.ToString());
        Assert.False(string.IsNullOrEmpty(token.Value));

        IAuthService stranger = server.CreateAuth();
        Assert.Equal(LogInStatus.TokenError, await stranger.LogIn("not-a-known-key"));
        Assert.False(stranger.IsLoggedIn());
        Assert.True((await stranger.GetAccessToken()).IsFailed);
    }
}
