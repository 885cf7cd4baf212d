/*
 * Builds a Serilog LoggerConfiguration from an IonLoggerConfig and returns it for the caller to
 * turn into a logger. The build sets the global minimum level and per-source overrides, then
 * resolves the log folder and creates it if missing. It then optionally turns on Serilog's
 * self-diagnostics, adds enrichment properties, and adds one sink for each active target: console,
 * debug window, text file, JSON file, compact JSON file, event bus and Seq. File sinks can be
 * wrapped in async writers. Each build replaces the stored configuration, folder path and config,
 * and creates a new event bus when that target is active, so the public GetLoggerFolder returns an
 * empty string until a build has run.
 */
using Ion.Tools.EventBus;
using Ion.Tools.EventBus.Config.Interfaces;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger.EventBusInMemory;
using Ion.Tools.IonLogger.Engine;
using Ion.Tools.IonLogger.Models;
using Serilog;
using Serilog.Configuration;
using Serilog.Debugging;
using Serilog.Formatting.Compact;
using Serilog.Formatting.Json;
using System;
using System.Collections.Generic;
using System.IO;
using Serilog.Events;
using Serilog.Exceptions;

namespace Ion.Tools.IonLogger.Base
{
    public class IonSeriLoggerBase
    {
        #region Protected members

        /// <summary>
        /// The root app data folder location for the logs to be written to,
        /// </summary>
        protected string _seriLogFolder = "";

        /// <summary>
        /// Holds the config from the latest build; it is null until CreateLoggerConfig is first
        /// called.
        /// </summary>
        protected IonLoggerConfig? _loggerConfig;

        #endregion Protected members

        /// <summary>
        /// Handle the Children instantiation if we use this object accross other objects
        /// </summary>
        protected Lazy<List<string>> InfoLogList { get; } = new Lazy<List<string>>();

        /// <summary>
        /// general eventbus object for both Complex and EventBus only logger targets
        /// </summary>
        protected EventBus.EventBus? eventBus;



        /// <summary>
        /// Allow access to the private Serilog logger configuration
        /// </summary>
        protected LoggerConfiguration? LoggerConfiguration { get; private set; }

        /// <summary>
        /// The Lazy creates the backing list on first access, so nothing is allocated until the
        /// first write.
        /// </summary>
        protected void WriteToInfoList(string text) => InfoLogList.Value.Add(text);

        #region Serilog Logger Configuration

        /// <summary>
        /// Serilog configuration build
        /// </summary>
        /// <returns></returns>
        protected LoggerConfiguration? CreateLoggerConfig(IonLoggerConfig loggerConfig)
        {
            // Same as the two-argument overload with isAsyncLogger false, so file sinks write
            // synchronously on the logging thread.
            CreateLoggerFromConfig(loggerConfig, false);
            return LoggerConfiguration;
        }

        /// <summary>
        /// Serilog configuration build
        /// </summary>
        /// <returns></returns>
        protected LoggerConfiguration? CreateLoggerConfig(IonLoggerConfig loggerConfig, bool isAsyncLogger)
        {
            CreateLoggerFromConfig(loggerConfig, isAsyncLogger);
            // Returns the property that the build has just replaced, so each call gives a new
            // configuration, never a shared one.
            return LoggerConfiguration;
        }

        /// <summary>
        /// inner internal logger configuration build
        /// </summary>
        /// <returns></returns>
        private void CreateLoggerFromConfig(IonLoggerConfig loggerConfig, bool isAsyncLogger)
        {
            this._loggerConfig = loggerConfig;

            var lvl = loggerConfig.MinimumLevel;

            // A fresh configuration starts at Serilog's default minimum level, Information, which
            // the switch below may change.
            LoggerConfiguration = new LoggerConfiguration();

            // Maps each of the six EventLevel values to the matching Serilog level; a value
            // outside them hits default and keeps Information.
            switch (lvl)
            {
                case EventLevel.Verbose:
                    LoggerConfiguration.MinimumLevel.Verbose();
                    break;

                case EventLevel.Debug:
                    LoggerConfiguration.MinimumLevel.Debug();
                    break;

                case EventLevel.Information:
                    LoggerConfiguration.MinimumLevel.Information();
                    break;

                case EventLevel.Warning:
                    LoggerConfiguration.MinimumLevel.Warning();
                    break;

                case EventLevel.Error:
                    LoggerConfiguration.MinimumLevel.Error();
                    break;

                case EventLevel.Fatal:
                    LoggerConfiguration.MinimumLevel.Fatal();
                    break;

                default:
                    break;
            }

            // Each override caps one source-context prefix; for example, Source "Microsoft" with
            // Warning drops Information events from loggers whose context starts with "Microsoft".
            foreach (var overMinimumLevel in loggerConfig.Overrides.MinimumLevelOverrides)
            {
                LoggerConfiguration.MinimumLevel.Override(overMinimumLevel.Source, overMinimumLevel.MinimumLevel.ToLogEventLevel());
            }

            // The folder must be resolved here, before self-log and the file sinks, because
            // WriteToSelfLogFile and every file path combine with _seriLogFolder; ApplicationName
            // serves as the default subfolder name.
            _seriLogFolder = GetLoggerFolder(loggerConfig, loggerConfig!.ApplicationName);
            // An active SelfLog target that is not a SelfLogTarget yields null and is skipped,
            // like an inactive one.
            var selfLog = loggerConfig!.GetActiveTarget(LogTargets.SelfLog) as SelfLogTarget;

            if (selfLog is not null)
            {
                // Any sink value other than Console or File enables nothing, and the WriteLine
                // below is then dropped.
                if (selfLog.Sink == SelfLogTarget.SelLogSink.Console)
                {
                    // SelfLog is static in Serilog, so enabling it affects the whole process, not
                    // just this configuration.
                    SelfLog.Enable(Console.Error);

                }
                else if (selfLog.Sink == SelfLogTarget.SelLogSink.File)
                {
                    SelfLog.Enable(WriteToSelfLogFile);
                }

                SelfLog.WriteLine("Self-log init...");
            }

            // AppName is added on every build, whatever the enrichment flags say.
            LoggerConfiguration.Enrich.WithProperty("AppName", loggerConfig.ApplicationName);

            // The tier is added only when stage enrichment is on and the tier is set; None never
            // becomes a property.
            if (loggerConfig!.Enrichment.EnableAppStageEnrichment && loggerConfig.DeploymentTier != DeploymentEnvironment.None)
            {
                LoggerConfiguration.Enrich.WithProperty("DeploymentTier", loggerConfig.DeploymentTier);
            }

            // GetEntryAssembly can return null when there is no managed entry point; FullName
            // includes version, culture and public key token, so a null or empty result falls back
            // to "Unknown".
            string? assemblyName = System.Reflection.Assembly.GetEntryAssembly()?.FullName;

            if (string.IsNullOrEmpty(assemblyName)) { assemblyName = "Unknown"; }

            LoggerConfiguration.Enrich.WithProperty("EntryAssembly", assemblyName);
            // These three enrichers are always added, independent of the Enrichment flags checked
            // below.
            LoggerConfiguration.Enrich.WithEnvironmentName()
                .Enrich.WithExceptionDetails()
                .Enrich.FromLogContext();

            if (loggerConfig.Enrichment.EnableEnvMachineName)
            {
                LoggerConfiguration.Enrich.WithMachineName();
            }

            if (loggerConfig.Enrichment.EnableEnvUserName)
            {
                LoggerConfiguration.Enrich.WithEnvironmentUserName();
            }

            if (loggerConfig.Enrichment.EnableEnvProcess)
            {
                LoggerConfiguration.Enrich.WithProcessName();
                LoggerConfiguration.Enrich.WithProcessId();
            }

            if (loggerConfig.Enrichment.EnableEnvThread)
            {
                LoggerConfiguration.Enrich.WithThreadId();
                LoggerConfiguration.Enrich.WithThreadName();
            }

            foreach (var customEnrichment in loggerConfig.CustomEnrichment)
            {
                // Entries that are null or that have an empty name or value are skipped without
                // error.
                if (customEnrichment is not null && !string.IsNullOrEmpty(customEnrichment.Name) && !string.IsNullOrEmpty(customEnrichment.Value))
                {
                    LoggerConfiguration.Enrich.WithProperty(customEnrichment.Name, customEnrichment.Value);
                }
            }

            // Shared by console and text file sinks: timestamp with milliseconds and UTC offset,
            // three-letter upper-case level, source context, then the message with literal
            // strings.
            const string DefaultOutputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {SourceContext} {Message:lj}{NewLine}{Exception}";

            var cons = loggerConfig!.GetActiveTarget(LogTargets.Console);

            if (cons is not null)
            {
                string outputTemplate = DefaultOutputTemplate;

                // A whitespace-only template fails IsNullOrWhiteSpace and keeps the default, so a
                // blank setting never reaches Serilog.
                if (cons is LogTargetWithTemplate lt &&
                    !string.IsNullOrEmpty(lt.OutputTemplate) &&
                    !string.IsNullOrWhiteSpace(lt.OutputTemplate))
                {
                    outputTemplate = lt.OutputTemplate;
                }

                // The target's level restricts this sink only; events must also pass the global
                // minimum and overrides set above.
                LoggerConfiguration.WriteTo.Console(cons.Level.ToLogEventLevel(), outputTemplate);
            }

            var debu = loggerConfig.GetActiveTarget(LogTargets.DebugWindow);

            if (debu is not null)
            {
                // The debug sink always uses this shorter fixed template and ignores any template
                // set on the target.
                LoggerConfiguration.WriteTo.Debug(debu.Level.ToLogEventLevel(), outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}");
            }

            var txt = loggerConfig!.GetActiveTarget(LogTargets.TxtFile);

            if (txt is not null)
            {
                // With tier Production the name is "Ion.Logger-Production-.txt"; daily rolling
                // makes Serilog insert the date before the extension, and tier None gives
                // "Ion.Logger-None-.txt".
                var rawpathTxt = "Ion.Logger-" + loggerConfig!.DeploymentTier.ToString() + "-.txt";
                var pathTxt = Path.Combine(_seriLogFolder, rawpathTxt);

                LogEventLevel txtLevel = txt.Level.ToLogEventLevel();
                string txtTemplate = DefaultOutputTemplate;

                if (txt is LogTargetWithTemplate lt &&
                    !string.IsNullOrEmpty(lt.OutputTemplate) &&
                    !string.IsNullOrWhiteSpace(lt.OutputTemplate))
                {
                    txtTemplate = lt.OutputTemplate;
                }

                // The async wrapper hands events to a background worker, so file I/O happens off
                // the logging call.
                if (isAsyncLogger)
                {
                    LoggerConfiguration.WriteTo.Async(a => a.File(pathTxt,
                        txtLevel,
                        txtTemplate,
                        fileSizeLimitBytes: 1_073_741_824,
                        shared: true,
                        rollingInterval: RollingInterval.Day));
                }
                else
                {
                    // The 1 GiB size cap, shared mode for writers in several processes, and daily
                    // rolling match the async branch.
                    LoggerConfiguration.WriteTo.File(pathTxt,
                        txtLevel,
                        txtTemplate,
                        fileSizeLimitBytes: 1_073_741_824,
                        shared: true,
                        rollingInterval: RollingInterval.Day);
                }

            }

            var jsonTarget = loggerConfig!.GetActiveTarget(LogTargets.JsonFile);

            if (jsonTarget is not null)
            {
                // "-js-" keeps this file's name apart from the text and compact JSON files in the
                // same folder; the JsonFormatter sets the layout, so no template is used.
                var rawpathJson = "Ion.Logger-" + loggerConfig!.DeploymentTier.ToString() + "-js-.json";
                var pathJson = Path.Combine(_seriLogFolder, rawpathJson);
                LogEventLevel jsonLevel = jsonTarget.Level.ToLogEventLevel();

                if (isAsyncLogger)
                {
                    LoggerConfiguration.WriteTo.Async(a => a.File(formatter: new JsonFormatter(),
                        path: pathJson,
                        jsonLevel,
                        fileSizeLimitBytes: 1_073_741_824,
                        shared: true,
                        rollingInterval: RollingInterval.Day));
                }
                else
                {
                    LoggerConfiguration.WriteTo.File(formatter: new JsonFormatter(),
                        path: pathJson,
                        jsonLevel,
                        fileSizeLimitBytes: 1_073_741_824,
                        shared: true,
                        rollingInterval: RollingInterval.Day);
                }

            }

            var compactJsonTarget = loggerConfig!.GetActiveTarget(LogTargets.CompactJsonFile);

            if (compactJsonTarget is not null)
            {
                // "-cjs-" separates compact JSON output from the plain JSON file of the same tier.
                var rawpathJson = "Ion.Logger-" + loggerConfig.DeploymentTier.ToString() + "-cjs-.json";
                var pathJson = Path.Combine(_seriLogFolder, rawpathJson);
                LogEventLevel compactJsonLevel = compactJsonTarget.Level.ToLogEventLevel();

                if (isAsyncLogger)
                {
                    LoggerConfiguration.WriteTo.Async(a => a.File(formatter: new CompactJsonFormatter(),
                        path: pathJson,
                        compactJsonLevel,
                        fileSizeLimitBytes: 1_073_741_824,
                        shared: true,
                        rollingInterval: RollingInterval.Day));
                }
                else
                {
                    LoggerConfiguration.WriteTo.File(formatter: new CompactJsonFormatter(),
                        path: pathJson,
                        compactJsonLevel,
                        fileSizeLimitBytes: 1_073_741_824,
                        shared: true,
                        rollingInterval: RollingInterval.Day);
                }


            }

            var bustarget = loggerConfig!.GetActiveTarget(LogTargets.EventBus);

            if (bustarget is not null)
            {
                // Each build with this target active creates a new bus with no configuration and
                // replaces any earlier one in the field; the sink is tied to this instance.
                eventBus = new EventBus.EventBus((IEventBusConfiguration?)null);
                EventBusSinkCreator.EventBusSink(LoggerConfiguration.WriteTo, eventBus);
            }

            // As with SelfLog, an active Seq target that is not a SeqLogTarget is skipped.
            var seqTarget = loggerConfig!.GetActiveTarget(LogTargets.Seq) as SeqLogTarget;

            if (seqTarget is not null)
            {
                // The API key is passed only when one is set; otherwise the sink is created with
                // only the address and level.
                if (string.IsNullOrEmpty(seqTarget.ApiKey))
                {
                    LoggerConfiguration.WriteTo.Seq(serverUrl: seqTarget.HttpAddress,
                        seqTarget.Level.ToLogEventLevel());
                }
                else
                {
                    LoggerConfiguration.WriteTo.Seq(serverUrl: seqTarget.HttpAddress,
                        seqTarget.Level.ToLogEventLevel(),
                        apiKey: seqTarget.ApiKey
                        );
                }

            }
        }

        #endregion Serilog Logger Configuration

        /// <summary>
        /// Builds the Logger DIRECTORY if it doesn't already exist.
        /// <para>Allows for logger folder override too</para>
        /// </summary>
        /// <param name="loggerConfig"></param>
        /// <param name="processName"></param>
        /// <returns></returns>
        private string GetLoggerFolder(IonLoggerConfig loggerConfig, string processName)
        {
            string directory = "";

            // Priority: a full path override is used as given, then a folder name under
            // ApplicationData\IonLogger, then the process name there; for example, override "Svc"
            // with no full path gives ApplicationData\IonLogger\Svc.
            if (!string.IsNullOrEmpty(loggerConfig.Overrides.FullLogPathOverride) && !string.IsNullOrWhiteSpace(loggerConfig.Overrides.FullLogPathOverride))
            {
                directory = loggerConfig.Overrides.FullLogPathOverride;
            }
            else if (!string.IsNullOrEmpty(loggerConfig.Overrides.AppDataFolderNameOverride) && !string.IsNullOrWhiteSpace(loggerConfig.Overrides.AppDataFolderNameOverride))
            {
                directory = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IonLogger"), loggerConfig.Overrides.AppDataFolderNameOverride);
            }
            else
            {
                directory = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IonLogger"), processName);
            }

            // Create makes any missing parent folders too, so a deep full-path override works on
            // first run.
            DirectoryInfo di = new DirectoryInfo(directory);
            if (!di.Exists)
            {
                di.Create();
            }

            return directory;
        }

        /// <summary>
        /// Used by SelfLog as target outputs to file
        /// </summary>
        /// <param name="line"></param>
        private void WriteToSelfLogFile(string line)
        {
            // The self-log uses one fixed file name with no tier or daily rolling, in the same
            // folder as the other logs.
            var pathTxt = "Ion.Logger-SelfLog-.txt";

            // The file is opened in append mode and closed for each line, so every line is written
            // to disk before the method returns.
            using (var writer = File.AppendText(Path.Combine(_seriLogFolder, pathTxt)))
            {
                writer.WriteLine(line);
            }
        }

        /// <summary>
        /// Returns the SeriLogFolder location 
        /// </summary>
        public string GetLoggerFolder()
        {
            // Empty until a build has set the folder; IsNullOrWhiteSpace alone would also cover
            // the empty case.
            if (string.IsNullOrEmpty(_seriLogFolder) || string.IsNullOrWhiteSpace(_seriLogFolder))
            {
                return string.Empty;
            }

            // FullName turns a relative full-path override into an absolute path based on the
            // current directory.
            return new DirectoryInfo(_seriLogFolder).FullName;
        }
    }
}
