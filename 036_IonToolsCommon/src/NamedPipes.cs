/*
 * Carries length-prefixed byte messages over a local named pipe between a NamedPipeServer and a
 * NamedPipeClient. Both ends write through PipeMessage.WriteAsync. Each runs a background loop
 * over PipeMessage.ReadAsync that raises MessageReceived once per complete message, until the
 * other side closes or an IO error occurs. Each loop works on the stream it was started with, and
 * a cancellation token set by Stop or Dispose ends the loop without its disconnect event. Sends
 * are serialized so that two frames never interleave on the pipe.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace Ion.Tools.Common;

/// <summary>
/// Message framing on a pipe: each message is its length (4 bytes, little endian) followed by its bytes.
/// </summary>
public static class PipeMessage
{
    /// <summary>
    /// The pipe name of an address such as "pipe\pvdb\4312" (the "\\.\" and "pipe\" prefixes are dropped).
    /// </summary>
    public static string GetPipeName(string address)
    {
        var name = address ?? throw new ArgumentNullException(nameof(address));
        if (name.StartsWith(@"\\.\", StringComparison.Ordinal))
        {
            // Example: "\\.\pipe\pvdb\4312" loses "\\.\" here and "pipe\" below, leaving
            // "pvdb\4312"; the second prefix check ignores case, the first does not.
            name = name.Substring(4);
        }

        return name.StartsWith(@"pipe\", StringComparison.OrdinalIgnoreCase) ? name.Substring(5) : name;
    }

    public static async Task WriteAsync(Stream stream, byte[] message, CancellationToken cancellationToken = default)
    {
        // A 5-byte message becomes a 9-byte frame whose header is 05 00 00 00. On a big-endian
        // machine the header bytes are reversed so the wire order stays little endian.
        var frame = new byte[4 + message.Length];
        BitConverter.GetBytes(message.Length).CopyTo(frame, 0);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(frame, 0, 4);
        }

        message.CopyTo(frame, 4);
        await stream.WriteAsync(frame, 0, frame.Length, cancellationToken).ConfigureAwait(false);
        await stream.FlushAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Reads the next message; null when the other side closed the pipe.
    /// </summary>
    public static async Task<byte[]> ReadAsync(Stream stream, CancellationToken cancellationToken = default)
    {
        // A null header means the pipe closed between messages.
        var header = await ReadExactlyAsync(stream, 4, cancellationToken).ConfigureAwait(false);
        if (header == null)
        {
            return null;
        }

        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(header);
        }

        var length = BitConverter.ToInt32(header, 0);
        // A negative header is rejected here before it can reach the buffer allocation.
        if (length < 0)
        {
            throw new InvalidDataException("Invalid pipe message length.");
        }

        // A zero-length message returns an empty array, not null, so it stays distinct from a
        // closed pipe.
        return length == 0 ? new byte[0] : await ReadExactlyAsync(stream, length, cancellationToken).ConfigureAwait(false);
    }

    private static async Task<byte[]> ReadExactlyAsync(Stream stream, int count, CancellationToken cancellationToken)
    {
        var buffer = new byte[count];
        var read = 0;
        // Stream.ReadAsync may return fewer bytes than asked, so reading loops until count bytes
        // arrive; a close in the middle of a message also yields null.
        while (read < count)
        {
            var n = await stream.ReadAsync(buffer, read, count - read, cancellationToken).ConfigureAwait(false);
            if (n == 0)
            {
                return null;
            }

            read += n;
        }

        return buffer;
    }
}

/// <summary>
/// The listening end of a named pipe: one client at a time, framed messages both ways.
/// </summary>
public sealed class NamedPipeServer
{
    private readonly string pipeName;
    private readonly object sendLock = new object();
    private NamedPipeServerStream stream;
    private CancellationTokenSource cancellation;

    public NamedPipeServer(string pipeId)
    {
        pipeName = PipeMessage.GetPipeName(pipeId);
    }

    public event EventHandler ClientConnected;

    public event EventHandler ClientDisconnected;

    public event EventHandler<byte[]> MessageReceived;

    public void Start()
    {
        cancellation = new CancellationTokenSource();
        // Allows one server instance for this pipe name, in byte mode, since PipeMessage does the
        // framing.
        stream = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        // The listener gets this stream and token as locals, so Stop clearing the field does not
        // change what the running loop reads.
        var current = stream;
        var token = cancellation.Token;
        Task.Run(() => ListenAsync(current, token));
    }

    public void Stop()
    {
        // Cancelling before disposing lets the listener recognise the resulting exception as a
        // stop and skip ClientDisconnected.
        cancellation?.Cancel();
        stream?.Dispose();
        stream = null;
    }

    public void Send(byte[] data)
    {
        var current = stream;
        if (current == null || !current.IsConnected)
        {
            return;
        }

        lock (sendLock)
        {
            // Blocks the caller until the frame is written; the lock keeps concurrent senders from
            // interleaving header and body bytes.
            PipeMessage.WriteAsync(current, data).GetAwaiter().GetResult();
        }
    }

    private async Task ListenAsync(NamedPipeServerStream current, CancellationToken token)
    {
        try
        {
            // Accepts a single client; once that client leaves, the loop ends and this listener
            // accepts no other.
            await current.WaitForConnectionAsync(token).ConfigureAwait(false);
            ClientConnected?.Invoke(this, EventArgs.Empty);

            byte[] message;
            while ((message = await PipeMessage.ReadAsync(current, token).ConfigureAwait(false)) != null)
            {
                MessageReceived?.Invoke(this, message);
            }
        }
        catch (Exception) when (token.IsCancellationRequested)
        {
            return;
        }
        catch (IOException)
        {
        }

        // Reached after the client closed or an IOException broke the pipe; after a stop no event
        // is raised.
        if (!token.IsCancellationRequested)
        {
            ClientDisconnected?.Invoke(this, EventArgs.Empty);
        }
    }
}

/// <summary>
/// The connecting end of a named pipe, framed messages both ways.
/// </summary>
public sealed class NamedPipeClient : IDisposable
{
    private readonly string pipeName;
    private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
    private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
    private NamedPipeClientStream stream;

    public NamedPipeClient(string pipeId)
    {
        pipeName = PipeMessage.GetPipeName(pipeId);
    }

    public event EventHandler<byte[]> MessageReceived;

    public event EventHandler Disconnected;

    public bool IsConnected => stream?.IsConnected == true;

    /// <summary>
    /// False when no server listened within the timeout.
    /// </summary>
    public async Task<bool> ConnectAsync(int timeoutMilliseconds)
    {
        var current = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
        try
        {
            await current.ConnectAsync(timeoutMilliseconds, cancellation.Token).ConfigureAwait(false);
        }
        catch (TimeoutException)
        {
            // A timed-out stream is disposed, and the stream field keeps its earlier value.
            current.Dispose();
            return false;
        }

        stream = current;
        _ = Task.Run(() => ReadAsync(current, cancellation.Token));
        return true;
    }

    public async Task<bool> SendAsync(byte[] data)
    {
        var current = stream;
        if (current == null || !current.IsConnected)
        {
            return false;
        }

        // A SemaphoreSlim is used instead of lock because the write is awaited while it is held.
        await sendLock.WaitAsync().ConfigureAwait(false);
        try
        {
            await PipeMessage.WriteAsync(current, data, cancellation.Token).ConfigureAwait(false);
            return true;
        }
        catch (IOException)
        {
            // A write that fails on a broken pipe reports false instead of throwing.
            return false;
        }
        finally
        {
            sendLock.Release();
        }
    }

    private async Task ReadAsync(NamedPipeClientStream current, CancellationToken token)
    {
        try
        {
            byte[] message;
            while ((message = await PipeMessage.ReadAsync(current, token).ConfigureAwait(false)) != null)
            {
                MessageReceived?.Invoke(this, message);
            }
        }
        catch (Exception) when (token.IsCancellationRequested)
        {
            return;
        }
        catch (IOException)
        {
        }

        // Raised when the server closes the pipe or an IOException ends reading, but not after
        // Dispose has cancelled the token.
        Disconnected?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        cancellation.Cancel();
        stream?.Dispose();
        stream = null;
    }
}
