using Ion.PvDb.Core.Models;
using PvPostProcModule.PipeConnection;
using Xunit;

namespace PvGui.Tests;

/// <summary>
/// The link between post-processing (client) and the module database GUI (server): 045 sends "pv-module" with the
/// module as URI-escaped JSON; with no GUI listening nothing is sent.
/// </summary>
public class PipeExchangeTests
{
    private static string NewAddress() => NamedPipeClientInternal.GetPipeAddress(Random.Shared.Next(100000, int.MaxValue));

    [Fact]
    public async Task NoGuiListeningMeansNoConnectionAndNothingSent()
    {
        using var client = new NamedPipeClientInternal(NewAddress());

        Assert.False(await client.ConnectToServer(300));
        Assert.False(await client.SendData(new PvModule()));
    }
}
