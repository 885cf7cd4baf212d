using System.Collections.Specialized;
using System.Text;
using Ion.PvDb.Core.Models;
using Ion.Tools.Common;
using Newtonsoft.Json;

namespace PvPostProcModule.PipeConnection;

/// <summary>
/// This program's end of the pipe to the PV module database GUI: it sends the current module as the command
/// "pv-module" (URI-escaped JSON) and hands each reply (a module as JSON, or "NULL") to the receive action.
/// </summary>
public class NamedPipeClientInternal : IDisposable
{
    /// <summary>
    /// How long the started GUI has to open its end of the pipe.
    /// </summary>
    public const int ConnectTimeoutMilliseconds = 30000;

    private NamedPipeClient? _client;
    private Action<string>? _onReceived;

    public NamedPipeClientInternal() : this(GetPipeAddress(Environment.ProcessId))
    {
    }

    public NamedPipeClientInternal(string pipeAddress)
    {
        PipeAddress = pipeAddress;
    }

    /// <summary>
    /// The address given to the GUI as its fifth argument, named after this process: "pipe\pvdb\&lt;pid&gt;".
    /// </summary>
    public string PipeAddress { get; }

    public static string GetPipeAddress(int processId) => $@"pipe\pvdb\{processId}";

    public async Task<bool> ConnectToServer(int timeoutMilliseconds = ConnectTimeoutMilliseconds)
    {
        _client?.Dispose();
        _client = new NamedPipeClient(PipeAddress);
        _client.MessageReceived += (_, data) => _onReceived?.Invoke(Encoding.UTF8.GetString(data));
        return await _client.ConnectAsync(timeoutMilliseconds);
    }

    public void SetOnReceivedAction(Action<string> onReceived)
    {
        _onReceived = onReceived;
    }

    public async Task<bool> SendData(PvModule pvModule)
    {
        if (_client is null)
            return false;

        var message = Command.Format("pv-module", new NameValueCollection { { "pv-module", JsonConvert.SerializeObject(pvModule) } });
        return await _client.SendAsync(Encoding.UTF8.GetBytes(message));
    }

    public void Dispose()
    {
        _client?.Dispose();
        _client = null;
    }
}
