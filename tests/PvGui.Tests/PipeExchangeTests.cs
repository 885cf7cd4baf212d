using System.Text;
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo.Models;
using Ion.Tools.Common;
using Newtonsoft.Json;
using PvPostProcModule.PipeConnection;
using Xunit;

namespace PvGui.Tests;

/// <summary>
/// The link between post-processing (client) and the module database GUI (server): 045 sends "pv-module" with the
/// module as URI-escaped JSON, the GUI's agent answers with the chosen module as JSON or "NULL".
/// </summary>
public class PipeExchangeTests
{
    private static string NewAddress() => NamedPipeClientInternal.GetPipeAddress(Random.Shared.Next(100000, int.MaxValue));

    /// <summary>
    /// The agent's side as Agent.Server_MessageReceived / ProcessCommands / OnReceivePvIoModule do it.
    /// </summary>
    private static NamedPipeServer StartAgentSide(string address, Func<PvModule, string> answer, List<(string Verb, string Argument)> received)
    {
        var server = new NamedPipeServer(address);
        server.MessageReceived += (_, data) =>
        {
            foreach (var command in Command.Parse(Encoding.UTF8.GetString(data)))
            {
                lock (received)
                    received.Add((command.Verb, command.Arguments["pv-module"]));

                if (command.Verb == "pv-module")
                {
                    var module = JsonConvert.DeserializeObject<PvModule>(Uri.UnescapeDataString(command.Arguments["pv-module"]));
                    server.Send(Encoding.UTF8.GetBytes(answer(module)));
                }
            }
        };
        server.Start();
        return server;
    }

    private static PvModule CreateModule()
    {
        var module = new PvModule();
        module.Supplier.Value = "Sun & Co = 100%";
        module.ModuleType.Value = "SX-300 \"black\"";
        module.ShortName.Value = "SX300";
        module.NominalPower.Value = 300;
        module.Vmpp.Value = 32.5;
        module.Impp.Value = 9.23;
        module.Voc.Value = 39.8;
        module.Isc.Value = 9.75;
        module.CurrentCoefficient.Value = 0.0049;
        module.VoltageCoefficient.Value = -0.118;
        return module;
    }

    [Fact]
    public async Task ModuleSentToTheGuiComesBackAsTheChosenModule()
    {
        var address = NewAddress();
        var received = new List<(string Verb, string Argument)>();
        using var serverStop = new Disposer(StartAgentSide(address, m => System.Text.Json.JsonSerializer.Serialize(new PvIoModule(m, false)), received));
        using var client = new NamedPipeClientInternal(address);
        var reply = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        client.SetOnReceivedAction(text => reply.TrySetResult(text));

        Assert.True(await client.ConnectToServer(5000));
        var sent = CreateModule();
        Assert.True(await client.SendData(sent));

        var answer = JsonConvert.DeserializeObject<PvModule>(await reply.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        Assert.Equal("pv-module", Assert.Single(received).Verb);
        Assert.Equal(sent.Supplier.Value, answer.Supplier.Value);
        Assert.Equal(sent.ModuleType.Value, answer.ModuleType.Value);
        Assert.Equal(sent.CurrentCoefficient.Value, answer.CurrentCoefficient.Value);
        Assert.Equal(sent.GuId, answer.GuId);
    }

    [Fact]
    public async Task NoGuiListeningMeansNoConnectionAndNothingSent()
    {
        using var client = new NamedPipeClientInternal(NewAddress());

        Assert.False(await client.ConnectToServer(300));
        Assert.False(await client.SendData(new PvModule()));
    }

    private sealed class Disposer(NamedPipeServer server) : IDisposable
    {
        public void Dispose() => server.Stop();
    }
}
