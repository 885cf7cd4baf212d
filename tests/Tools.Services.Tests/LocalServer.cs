/*
 * Runs an in-process HTTP server for tests. The constructor takes a free loopback port and starts
 * an HttpListener, then launches a background loop. The loop records each request in Requests and
 * answers it with the Reply that the respond function returns for it. Tests point a service at
 * BaseUrl and then inspect Requests. Dispose closes the listener, which ends the loop and makes
 * later connections fail.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tools.Services.Tests;

/// <summary>A request as the local server received it.</summary>
public record Received(string Method, string PathAndQuery, string Authorization, string ContentType, byte[] Body)
{
    /// <summary>
    /// Decodes the body as UTF-8 so tests can compare form, JSON or multipart content as text.
    /// </summary>
    public string Text => Encoding.UTF8.GetString(Body);
}

/// <summary>A reply: status, body and extra content headers.</summary>
public record Reply(int Status, byte[] Body, Dictionary<string, string> Headers = null)
{
    /// <summary>
    /// Text reply with no extra headers and status 200 unless given.
    /// </summary>
    public static Reply Text(string text, int status = 200) => new(status, Encoding.UTF8.GetBytes(text));
}

/// <summary>HttpListener on 127.0.0.1 at a free port; answers every request with the given function.</summary>
public sealed class LocalServer : IDisposable
{
    private readonly HttpListener listener = new();
    private readonly Func<Received, Reply> respond;

    public LocalServer(Func<Received, Reply> respond)
    {
        this.respond = respond;
        // Port 0 makes the OS choose a free port; the probe is stopped so HttpListener can take
        // it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
        listener.Start();
        // Started without awaiting; the loop runs until the listener is closed.
        _ = Task.Run(LoopAsync);
    }

    public int Port { get; }

    public string BaseUrl => $"http://127.0.0.1:{Port}";

    public ConcurrentQueue<Received> Requests { get; } = new();

    private async Task LoopAsync()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            // Closing the listener makes GetContextAsync throw, and the catch ends the loop.
            try { ctx = await listener.GetContextAsync(); }
            catch { return; }
            var body = new MemoryStream();
            await ctx.Request.InputStream.CopyToAsync(body);
            var req = new Received(ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery,
                ctx.Request.Headers["Authorization"], ctx.Request.ContentType, body.ToArray());
            // Recorded before respond runs, so Requests already includes the request while its
            // reply is built.
            Requests.Enqueue(req);
            var reply = respond(req);
            ctx.Response.StatusCode = reply.Status;
            // A null Headers is treated as no extra headers.
            foreach (var h in reply.Headers ?? new Dictionary<string, string>())
                ctx.Response.AddHeader(h.Key, h.Value);
            // Content length is set before the body is written.
            ctx.Response.ContentLength64 = reply.Body.Length;
            await ctx.Response.OutputStream.WriteAsync(reply.Body);
            ctx.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
