/*
 * Runs a named-pipe server inside this process, so a master program can push PV modules in and get
 * modules back. Autofac calls Start once the container is built. Start ties the application's
 * lifetime to the master process whose id ends the pipe name, then opens the server. Incoming
 * UTF-8 messages are parsed into commands, queued and drained on a thread-pool worker, which
 * publishes each "pv-module" on the UI thread. Going the other way, modules from the event hub are
 * validated, serialised to JSON and sent, and an empty event sends "NULL".
 */
using Autofac;
using Ion.PvDbGui.Core.Interfaces;
using Ion.PvDbGui.Core.Models.Interfaces;
using Ion.PvDbGui.Core.Mvvc.Events;
using Ion.Tools.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Ion.PvDbGui.Core.Interop
{
    /// <summary>
    /// This class is the agent that runs within the sub-program. 
    /// It will listen for commands from the master program. 
    /// </summary>
    public sealed class Agent : IStartable
    {
        private readonly IEventAggregator _hub;

        private readonly IPvIoModuleValidationService _validationService;
        private readonly string _pipeId;
        private bool _clientConnected;

        /// <summary>
        /// Filled by the pipe's message callback and drained by thread-pool workers, so it must be
        /// thread-safe.
        /// </summary>
        private readonly ConcurrentQueue<(string Verb, NameValueCollection Arguments)> _commands =
            new ConcurrentQueue<(string Verb, NameValueCollection Arguments)>();
        private readonly System.Timers.Timer _shutdownTimer;
        /// <summary>
        /// Has one permit, so at most one worker drains the queue at a time.
        /// </summary>
        private readonly Semaphore _processCommandsSemaphore = new Semaphore(1, 1);

        private NamedPipeServer _server;
        private Process _masterProcess;            

        public Agent(ICoreSettings settings, IPipeData pipeData, IEventAggregator hub, IPvIoModuleValidationService validationService)
        {
            _hub = hub;
            _validationService = validationService;
            // Outside PipeMode, _pipeId stays null.
            if (settings.GetProgramMode() == Mvvc.Enums.Enums.LaunchMode.PipeMode)
            {
                _pipeId = pipeData.PipeUrl;
            }

            _shutdownTimer = new System.Timers.Timer(10000)
            {
                AutoReset = true
            };

            // Subscribing here means replies can arrive before Start; until the server exists,
            // SendMessage drops them.
            _hub.Get<PvIoModuleToAgentEvent>().Subscribe(OnReceivePvIoModule);
            _hub.Get<PvIoEmptyToAgentEvent>().Subscribe(OnReceiveEmptyPvIoModule);
        }

        private void OnReceiveEmptyPvIoModule(PvIoEmptyToAgentEvent obj)
        {
            SendMessage("NULL");
        }

        private void OnReceivePvIoModule(PvIoModuleToAgentEvent received)
        {
            // An invalid module is only logged and nothing is sent, so the master gets no reply.
            var isValidM = _validationService.IsPvIoModuleValid(received.Payload);

            if (!isValidM.IsSuccess)
            {
                Trace.TraceInformation("Something went wrong.");
                return;
            }

            // Outgoing JSON uses System.Text.Json with default options, so property names are
            // written as declared.
            var jsonModuleString = System.Text.Json.JsonSerializer.Serialize(received.Payload);
            SendMessage(jsonModuleString);
        }

        void IStartable.Start()
        {
            // A pipe id such as pipe\pvdb\4711 gives 4711 as the master's process id.
            var parsedParentProcessId = System.Text.RegularExpressions.Regex.Match(_pipeId, @"pipe\\pvdb\\(.*)");

            if (parsedParentProcessId.Success
                && Int32.TryParse(parsedParentProcessId.Groups[1].Value, out var pId) && pId > 0)
            {
                // If that process is no longer running, GetProcessById throws and Start ends
                // before the server opens.
                _masterProcess = Process.GetProcessById(pId);
                _masterProcess.EnableRaisingEvents = true;
                // Exited is raised only when EnableRaisingEvents is set; when the master exits,
                // the whole application shuts down.
                _masterProcess.Exited += (_, _) => System.Windows.Application.Current.Shutdown();
            }

            StartServer();
            _shutdownTimer.Start();
        }

        private void StartServer()
        {
            if (!string.IsNullOrEmpty(_pipeId))
            {
                Trace.TraceInformation($"[{_pipeId}] Listening for clients.");

                // Handlers are attached before Start so that no connection or message is missed.
                _server = new NamedPipeServer(_pipeId);
                _server.ClientConnected += Server_ClientConnected;
                _server.ClientDisconnected += Server_ClientDisconnected;
                _server.MessageReceived += Server_MessageReceived;
                _server.Start();
            }
            else
            {
                Trace.TraceError("Pipe number is not set. Aborting.");
                throw new ArgumentException("Pipe number is not set.");
            }
        }

        private void StopServer()
        {
            if (_server != null)
            {
                _server.Stop();
                _server.ClientConnected -= Server_ClientConnected;
                _server.ClientDisconnected -= Server_ClientDisconnected;
                _server.MessageReceived -= Server_MessageReceived;
            }

            _clientConnected = false;
        }

        private void Server_MessageReceived(object sender, byte[] data)
        {
            var serialized = Encoding.UTF8.GetString(data);

            // One message can carry several commands; all of them are queued, and a single work
            // item is scheduled to drain them.
            var commands = Command.Parse(serialized).ToList();

            if (commands.Count > 0)
            {
                foreach (var command in commands)
                    _commands.Enqueue(command);

                ThreadPool.QueueUserWorkItem(ProcessCommands);
            }
        }

        private void Server_ClientConnected(object sender, EventArgs e)
        {
            Trace.TraceInformation($"[{_pipeId}] Client connected.");
            _clientConnected = true;
        }

        private void Server_ClientDisconnected(object sender, EventArgs e)
        {
            Trace.TraceInformation($"[{_pipeId}] Client disconnected.");
            // Restarting gives a fresh server for the next client, and StopServer detaches the
            // handlers so the old server raises no further events.
            StopServer();
            StartServer();
        }

        private void ShutdownTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Trace.TraceInformation($@"[{DateTime.Now}] Checking client activity.");

            if (_clientConnected)
            {
               
            }
        }

        public void SendMessage(string message)
        {
            var encoded = Encoding.UTF8.GetBytes(message);
            // Before the server starts, the message is silently dropped.
            _server?.Send(encoded);
        }

        private void ProcessCommands(object state)
        {
            // If another worker holds the permit for over 100 ms, this one returns and leaves the
            // queued commands to that worker's loop.
            if (!_processCommandsSemaphore.WaitOne(100))
                return;

            try
            {
                while (_commands.TryDequeue(out var command))
                {
                    try
                    {
                        switch (command.Verb)
                        {
                            case "guid":
                                Trace.TraceError("Not yet implemented");
                                break;

                            case "pv-module":
                                // The module JSON arrives URL-escaped under the "pv-module" key; a
                                // missing key makes UnescapeDataString throw, and the catch below
                                // logs it.
                                string arguments = System.Uri.UnescapeDataString(command.Arguments["pv-module"]);
                                
                                var pvModule = JsonConvert.DeserializeObject<PvDb.Core.Models.PvModule>(arguments);

                                // Send to the gui by internal messaging system.
                                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    // Dispatcher.Invoke runs this publish on the UI thread and
                                    // waits for it, so subscribers may touch WPF objects.
                                    _hub.Publish(new SetPvIoModuleEvent(new PvDb.PanelsIo.Models.PvIoModule(pvModule, false)));
                                }));

                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        // Catching per command keeps one bad command from stopping the rest of the
                        // queue.
                        Trace.TraceError(exception.Message);
                    }
                }
            }
            finally
            {
                // Releasing in finally keeps an exception from leaving the permit held, which
                // would make every later ProcessCommands return early.
                _processCommandsSemaphore.Release();
            }
        }
    }   
}
