/*
 * Checks the Ion logger by building a configuration, logging a few events, disposing the logger
 * and then reading what it wrote into a temporary folder. The first test uses the production
 * defaults and checks three outputs: the text file, the compact JSON file, and an event bus
 * subscription that stops delivering after unsubscribe. The second test starts a local
 * HttpListener that records request bodies and answers 201. It points a Seq target at that
 * listener and checks the body and the self-log file. Dispose runs after each test and removes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Ion.Tools.IonLogger;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger.Models;
using Xunit;

namespace Tools.Logging.Tests
{
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own folder,
        /// which Dispose deletes.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ionlog-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Resets Serilog's process-wide self-log, which a self-log target may have enabled, so
            // it does not leak into other tests.
            Serilog.Debugging.SelfLog.Disable();
            // Deletes recursively; an IOException, such as a file still held open, is ignored so
            // cleanup cannot fail a passing test.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Single throws when the pattern matches no file or more than one, so each call also
        /// asserts that exactly one file was produced.
        /// </summary>
        private string ReadSingle(string pattern) => File.ReadAllText(Directory.GetFiles(folder, pattern).Single());

        [Fact]
        public void Production_logger_writes_text_and_json_files_and_event_bus()
        {
            var config = IonLoggerConfig.CreateDefaultProductionConfig("LogTestApp");
            config.Overrides.FullLogPathOverride = folder;
            config.AddTarget(IonLoggerConfig.CreateEventBusTarget());
            var received = new List<IonMessage>();

            var logger = Logger.Create(config);
            var token = logger.SubscribeToEventBus(received.Add);
            logger.Information("Measured {Value} ohm", 42);
            // Debug is below the production minimum level, so this line must reach neither the
            // text file nor the bus.
            logger.Debug("below the production level");
            logger.Error(new InvalidOperationException("probe lost"), "Autotest failed");
            // Of the three events logged while subscribed, only Information and Error pass the
            // level, so received ends with 2 items; the event after unsubscribing adds none.
            Assert.True(logger.UnSubscribeFromEventBus(token));
            logger.Information("after unsubscribe");
            Assert.Same(config, logger.GetLoggerConfig());
            // The logger is disposed before reading so its file sinks have finished writing.
            logger.DisposeLogger();

            var txt = ReadSingle("Ion.Logger-Production-*.txt");
            Assert.Contains("started with level: \"Information\"", txt);
            Assert.Contains("[INF]  Measured 42 ohm", txt);
            Assert.Contains("probe lost", txt);
            Assert.DoesNotContain("below the production level", txt);
            var json = ReadSingle("Ion.Logger-Production-cjs-*.json");
            // The compact JSON keeps the unrendered template under @mt and the value as its own
            // property, while the text file holds the rendered message.
            Assert.Contains("\"@mt\":\"Measured {Value} ohm\"", json);
            Assert.Contains("\"Value\":42", json);
            Assert.Contains("\"AppName\":\"LogTestApp\"", json);

            Assert.Equal(2, received.Count);
            // On the bus the MessageTemplate field holds the rendered text with 42 filled in, not
            // the raw template.
            Assert.Contains("Measured 42 ohm", received[0].MessageTemplate);
            Assert.Equal(EventLevel.Information, received[0].GetEventLevel());
            Assert.Equal(EventLevel.Error, received[1].GetEventLevel());
            Assert.Contains("probe lost", received[1].MessageTemplate);
        }

        [Fact]
        public async Task SelfLog_and_Seq_targets_switch_on_together()
        {
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var bodies = new List<string>();
            // Background loop that stores each request body and replies 201; it runs until the
            // listener is stopped.
            var serve = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContextAsync throws once the listener stops, which ends the loop so that
                    // awaiting serve completes.
                    try { ctx = await listener.GetContextAsync(); } catch (Exception) { return; }
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        var body = await reader.ReadToEndAsync();
                        // Locked because HasBody reads the same list from the test thread.
                        lock (bodies) { bodies.Add(body); }
                    }
                    ctx.Response.StatusCode = 201;
                    ctx.Response.Close();
                }
            });

            var config = IonLoggerConfig.CreateEmptyConfig("SeqTestApp");
            config.Overrides.FullLogPathOverride = folder;
            var selfLog = IonLoggerConfig.CreateSelfTarget();
            selfLog.Sink = SelfLogTarget.SelLogSink.File;
            // AddTarget returns a non-null value for each target it accepts.
            Assert.NotNull(config.AddTarget(selfLog));
            Assert.NotNull(config.AddTarget(IonLoggerConfig.CreateSeqTarget($"http://127.0.0.1:{port}/")));

            var logger = Logger.Create(config);
            logger.Information("Shipped {Serial}", "A1234");
            logger.DisposeLogger();

            // Polls for up to 50 × 100 ms = 5 s, because the Seq body can arrive after
            // DisposeLogger returns.
            for (var i = 0; i < 50 && !HasBody(bodies, "A1234"); i++)
            {
                await Task.Delay(100);
            }
            listener.Stop();
            await serve;

            Assert.True(HasBody(bodies, "A1234"));
            // The self-log file name has no wildcard, so it must match exactly.
            Assert.Contains("Self-log init...", ReadSingle("Ion.Logger-SelfLog-.txt"));
        }

        private static bool HasBody(List<string> bodies, string text)
        {
            lock (bodies) { return bodies.Any(b => b.Contains(text)); }
        }

        private static int FreePort()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped so HttpListener can
            // bind that port next.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
