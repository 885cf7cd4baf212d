/*
 * Builds the logger's settings: deployment tier, application name, minimum level, overrides,
 * enrichment flags, custom name/value enrichers and a list of output targets. FromConfiguration
 * binds IConfiguration into the JsonLoggerConfig.IonLogger DTO, validates and parses it, and
 * starts from CreateEmptyConfig. It then adds one target for each target section that is present,
 * through AddTarget. Within this class, targets enter the private list only through AddTarget,
 * which keeps at most one target per kind. The static Create* helpers build preset configs and
 * single targets for setup in code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ion.Tools.IonLogger.Helpers;
using Ion.Tools.IonLogger.Models;
using Microsoft.Extensions.Configuration;

namespace Ion.Tools.IonLogger.Config;

public class IonLoggerConfig
{
    /// <summary>
    ///     Deployment environment of the app
    /// </summary>
    public DeploymentEnvironment DeploymentTier { get; set; } = DeploymentEnvironment.None;

    /// <summary>
    ///     Name of the app
    /// </summary>
    private string appName;

    /// <summary>
    /// Falls back to the current process name when no non-blank name is stored; the setter ignores
    /// null, empty and whitespace values, so assigning one keeps the earlier name or the fallback.
    /// </summary>
    public string ApplicationName
    {
        get
        {
            if (!string.IsNullOrEmpty(appName))
            {
                return appName;
            }

            var processName = Process.GetCurrentProcess().ProcessName;
            return processName;
        }

        set
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            appName = value;
        }
    }

    /// <summary>
    ///     Min log level
    /// </summary>
    public EventLevel MinimumLevel { get; set; }

    /// <summary>
    /// The attribute makes Newtonsoft.Json include this private field, so targets round-trip
    /// through JSON while code must use AddTarget, RemoveTarget and the query methods.
    /// </summary>
    [Newtonsoft.Json.JsonProperty]
    private List<LogTarget> LogTargets = new();

    /// <summary>
    ///     Custom override params for finely tuning the Logger
    /// </summary>
    public LoggerSettingOverrides Overrides { get; } = new();

    public EnrichmentEnablers Enrichment { get; } = new();

    public List<CustomEnricher> CustomEnrichment { get; } = new();

    /// <summary>
    /// Binds the whole configuration first and, if that fails validation, the "IonLogger" section.
    /// With everything nested under "IonLogger", the root binding lacks Name and Targets, so the
    /// second attempt is used. Enrichers come from the top-level "Enrich" section of the passed
    /// configuration, not from "IonLogger".
    /// </summary>
    public static IonLoggerConfig FromConfiguration(IConfiguration configuration)
    {
        var config = configuration.Get<JsonLoggerConfig.IonLogger>();

        if (!IsIonLoggerConfigValid(config))
        {
            config = configuration.GetSection("IonLogger").Get<JsonLoggerConfig.IonLogger>();
        }

        if (!IsIonLoggerConfigValid(config))
        {
            // Neither binding gave a usable name, level, environment and target set.
            throw new IonLoggerConfigException("LoggerConfig can not be loaded from IConfiguration!");
        }

        var env = DeploymentEnvironment.Local;
        if (!string.IsNullOrEmpty(config.Environment))
        {
            if (!Enum.TryParse(config.Environment, out DeploymentEnvironment cenv))
            {
                throw new IonLoggerConfigException("Cannot parse DeploymentEnvironment:: " + config.Environment);
            }

            env = cenv;
        }
        else
        {
            // An ASPNETCORE_ENVIRONMENT value that does not parse is ignored rather than thrown,
            // leaving Local.
            var aspEnv = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
            if (!string.IsNullOrEmpty(aspEnv))
            {
                if (Enum.TryParse(aspEnv, out DeploymentEnvironment cenv))
                {
                    env = cenv;
                }
            }
        }

        // Enum.TryParse without ignoreCase is case-sensitive, so "Information" parses but
        // "information" throws here.
        if (!Enum.TryParse(config.MinimumLogLevel, out EventLevel minLevel))
        {
            throw new IonLoggerConfigException("Cannot parse EventLevel:: " + config.MinimumLogLevel);
        }

        // The parsed environment becomes DeploymentTier, replacing CreateEmptyConfig's Staging
        // default.
        var ionLoggerConfig = CreateEmptyConfig(config.Name, minLevel, env);

        // Only non-empty override strings are copied, so blank entries keep the
        // LoggerSettingOverrides defaults.
        if (config.Overrides != null)
        {
            if (!string.IsNullOrEmpty(config.Overrides.FullLogPathOverride))
            {
                ionLoggerConfig.Overrides.FullLogPathOverride = config.Overrides.FullLogPathOverride;
            }

            if (!string.IsNullOrEmpty(config.Overrides.AppDataFolderNameOverride))
            {
                ionLoggerConfig.Overrides.AppDataFolderNameOverride = config.Overrides.AppDataFolderNameOverride;
            }
        }

        // A target is enabled just by its section being present; its LogLevel string goes through
        // ToEventLevel, and AddTarget drops a result it rejects without an error.
        if (config.Targets.Console != null)
        {
            ionLoggerConfig.AddTarget(CreateConsoleTarget(config.Targets.Console.LogLevel.ToEventLevel()));
        }

        if (config.Targets.DebugWindow != null)
        {
            ionLoggerConfig.AddTarget(CreateDebugWindowTarget(config.Targets.DebugWindow.LogLevel.ToEventLevel()));
        }

        if (config.Targets.TxtFile != null)
        {
            ionLoggerConfig.AddTarget(CreateTxtFileTarget(config.Targets.TxtFile.LogLevel.ToEventLevel()));
        }

        if (config.Targets.CompactJsonFile != null)
        {
            ionLoggerConfig.AddTarget(CreateCompactJsonFileTarget(config.Targets.CompactJsonFile.LogLevel.ToEventLevel()));
        }

        if (config.Targets.JsonFile != null)
        {
            ionLoggerConfig.AddTarget(CreateJsonFileFileTarget(config.Targets.JsonFile.LogLevel.ToEventLevel()));
        }

        // The SelfLog section has no LogLevel, only FilePath, so this target uses the overall
        // minimum level.
        if (config.Targets.SelfLog != null)
        {
            ionLoggerConfig.AddTarget(CreateSelfTarget(minLevel));
        }

        if (config.Targets.Seq != null)
        {
            SeqLogTarget seq;
            // An empty or missing ApiKey picks the overload that leaves SeqLogTarget.ApiKey unset.
            if (string.IsNullOrEmpty(config.Targets.Seq.ApiKey))
            {
                seq = CreateSeqTarget(config.Targets.Seq.Url, config.Targets.Seq.LogLevel.ToEventLevel());
            }
            else
            {
                seq = CreateSeqTarget(config.Targets.Seq.Url, config.Targets.Seq.ApiKey, config.Targets.Seq.LogLevel.ToEventLevel());
            }

            ionLoggerConfig.AddTarget(seq);
        }


        if (config.Targets.EventBus != null)
        {
            ionLoggerConfig.AddTarget(CreateEventBusTarget(config.Targets.EventBus.LogLevel.ToEventLevel()));
        }

        // Entries need both a non-empty Name and a non-empty Value; others are skipped, and
        // duplicates are all kept.
        foreach (var customLog in configuration.GetSection("Enrich")?.GetChildren().ToList() ?? new List<IConfigurationSection>())
        {
            var name = customLog.GetSection("Name")?.Value;
            var value = customLog.GetSection("Value")?.Value;
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
            {
                ionLoggerConfig.AddCustomEnrichment(name, value);
            }
        }

        return ionLoggerConfig;
    }

    /// <summary>
    /// Requires a non-null object with non-empty Environment, MinimumLogLevel and Name and a
    /// non-null Targets; a null Overrides is allowed.
    /// </summary>
    private static bool IsIonLoggerConfigValid(JsonLoggerConfig.IonLogger cfg)
    {
        if (cfg == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(cfg.Environment) ||
                string.IsNullOrEmpty(cfg.MinimumLogLevel) ||
                string.IsNullOrEmpty(cfg.Name) ||
                cfg.Targets == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns a new list, so adding or removing entries in it leaves this config unchanged, but
    /// the LogTarget objects are shared and changing their Level does change it.
    /// </summary>
    public List<LogTarget> GetActiveTargets()
    {
        var list = new List<LogTarget>();
        list.AddRange(LogTargets);

        return list;
    }

    public bool IsActiveTarget(LogTargets target)
    {
        if (LogTargets.Any(a => a.Target == target))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Always null for Complex, whose entries GetActiveComplexTargets returns. For other kinds,
    /// SingleOrDefault gives null when the kind is absent.
    /// </summary>
    public LogTarget GetActiveTarget(LogTargets target)
    {
        if (target == Ion.Tools.IonLogger.Config.LogTargets.Complex)
        {
            return null;
        }

        return LogTargets.SingleOrDefault(a => a.Target == target);
    }

    public List<LogTarget> GetActiveComplexTargets()
    {
        return LogTargets.Where(a => a.Target == Ion.Tools.IonLogger.Config.LogTargets.Complex).ToList();
    }


    /// <summary>
    /// Returns null instead of this for a kind or level that is no defined enum member, or for a
    /// second target of a kind already present, so the first one added wins.
    /// </summary>
    public IonLoggerConfig AddTarget(LogTarget target)
    {
        if (!ContainsInTargets(target.Target))
        {
            return null;
        }

        if (!ContainsInLevel(target.Level))
        {
            return null;
        }

        if (LogTargets.Any(a => a.Target == target.Target))
        {
            return null;
        }

        LogTargets.Add(target);

        return this;
    }

    /// <summary>
    /// AddTarget's results are dropped, so rejected targets disappear without notice, and list
    /// order decides which duplicate is kept.
    /// </summary>
    public void AddTargets(IEnumerable<LogTarget> targets)
    {
        foreach (var target in targets)
        {
            AddTarget(target);
        }
    }

    /// <summary>
    /// Removes every target of that kind; does nothing if none is present.
    /// </summary>
    public void RemoveTarget(LogTargets target)
    {
        LogTargets.RemoveAll(a => a.Target == target);
    }

    public void SetLoggingLevelToTarget(LogTargets target, EventLevel level)
    {
        var currentLt = LogTargets.SingleOrDefault(a => a.Target == target);
        if (currentLt != null)
        {
            currentLt.Level = level;
        }
    }

    /// <summary>
    /// Changes only targets already added, not MinimumLevel and not targets added later.
    /// </summary>
    public void SetLoggingLevelToAllActiveTargets(EventLevel level)
    {
        foreach (var lt in LogTargets)
        {
            lt.Level = level;
        }
    }

    /// <summary>
    /// Unlike FromConfiguration, these overloads check neither Name nor Value, and duplicates are
    /// kept.
    /// </summary>
    public IonLoggerConfig AddCustomEnrichment(CustomEnricher customEnricher)
    {
        CustomEnrichment.Add(customEnricher);

        return this;
    }

    public IonLoggerConfig AddCustomEnrichment(string name, string value)
    {
        CustomEnrichment.Add(new CustomEnricher(name, value));

        return this;
    }

    /// <summary>
    /// Enum.IsDefined is false for values such as (LogTargets)999 that fit the enum type but match
    /// no member.
    /// </summary>
    private bool ContainsInTargets(LogTargets target)
    {
        return Enum.IsDefined(typeof(LogTargets), target);
    }

    private bool ContainsInLevel(EventLevel level)
    {
        return Enum.IsDefined(typeof(EventLevel), level);
    }

    /// <summary>
    /// logLevel sets only MinimumLevel; Console, TxtFile and JsonFile are always added at Verbose.
    /// </summary>
    public static IonLoggerConfig CreateDefaultDevelopmentConfig(string appName, EventLevel logLevel = EventLevel.Verbose,
            DeploymentEnvironment loggingStage = DeploymentEnvironment.Development)
    {
        var config = new IonLoggerConfig {DeploymentTier = loggingStage, ApplicationName = appName, MinimumLevel = logLevel};

        config.AddTargets(new List<LogTarget>
        {
                new(Ion.Tools.IonLogger.Config.LogTargets.Console, EventLevel.Verbose),
                new(Ion.Tools.IonLogger.Config.LogTargets.TxtFile, EventLevel.Verbose),
                new(Ion.Tools.IonLogger.Config.LogTargets.JsonFile, EventLevel.Verbose)
        });

        return config;
    }


    /// <summary>
    /// Adds TxtFile and CompactJsonFile at Information whatever logLevel is, since logLevel sets
    /// only MinimumLevel.
    /// </summary>
    public static IonLoggerConfig CreateDefaultProductionConfig(string appName, EventLevel logLevel = EventLevel.Information, DeploymentEnvironment loggingStage = DeploymentEnvironment.Production)
    {
        var config = new IonLoggerConfig {DeploymentTier = loggingStage, ApplicationName = appName, MinimumLevel = logLevel};

        config.AddTargets(new List<LogTarget>
        {
                new(Ion.Tools.IonLogger.Config.LogTargets.TxtFile, EventLevel.Information),
                new(Ion.Tools.IonLogger.Config.LogTargets.CompactJsonFile, EventLevel.Information)
        });

        return config;
    }

    /// <summary>
    /// Adds no targets; a null or blank appName leaves ApplicationName on the process-name
    /// fallback.
    /// </summary>
    public static IonLoggerConfig CreateEmptyConfig(string appName, EventLevel logLevel = EventLevel.Information, DeploymentEnvironment loggingStage = DeploymentEnvironment.Staging)
    {
        var config = new IonLoggerConfig {DeploymentTier = loggingStage, ApplicationName = appName, MinimumLevel = logLevel};

        return config;
    }
    #region

    /// <summary>
    /// Console and text-file targets are LogTargetWithTemplate so they can carry an output
    /// template, null by default; the other factories build a plain LogTarget or a dedicated
    /// subclass.
    /// </summary>
    public static LogTarget CreateConsoleTarget(EventLevel level = EventLevel.Verbose, string outputTemplate = null)
    {
        return new LogTargetWithTemplate(Ion.Tools.IonLogger.Config.LogTargets.Console, level, outputTemplate);
    }

    public static LogTarget CreateTxtFileTarget(EventLevel level = EventLevel.Information, string outputTemplate = null)
    {
        return new LogTargetWithTemplate(Ion.Tools.IonLogger.Config.LogTargets.TxtFile, level, outputTemplate);
    }

    public static LogTarget CreateDebugWindowTarget(EventLevel level = EventLevel.Verbose)
    {
        return new LogTarget(Ion.Tools.IonLogger.Config.LogTargets.DebugWindow, level);
    }

    public static LogTarget CreateCompactJsonFileTarget(EventLevel level = EventLevel.Information)
    {
        return new LogTarget(Ion.Tools.IonLogger.Config.LogTargets.CompactJsonFile, level);
    }

    public static LogTarget CreateJsonFileFileTarget(EventLevel level = EventLevel.Information)
    {
        return new LogTarget(Ion.Tools.IonLogger.Config.LogTargets.JsonFile, level);
    }

    public static LogTarget CreateEventBusTarget(EventLevel level = EventLevel.Information)
    {
        return new LogTarget(Ion.Tools.IonLogger.Config.LogTargets.EventBus, level);
    }

    public static SeqLogTarget CreateSeqTarget(string httpUrl, string apiKey, EventLevel level = EventLevel.Information)
    {
        return new SeqLogTarget(httpUrl, apiKey, level);
    }

    public static SeqLogTarget CreateSeqTarget(string httpUrl, EventLevel level = EventLevel.Information)
    {
        return new SeqLogTarget(httpUrl, level);
    }

    public static SelfLogTarget CreateSelfTarget(EventLevel level = EventLevel.Error)
    {
        return new SelfLogTarget(level);
    }

    #endregion

    /// <summary>
    /// Walks Logging, then LogLevel, then IonLogger with case-insensitive keys, returning
    /// Information if any is missing. For example, {"logging":{"LogLevel":{"IONLOGGER":"Debug"}}}
    /// reaches "Debug", which ParseEventLevelFromString turns into the result.
    /// </summary>
    public static EventLevel GetEventLevel(IConfiguration iConfig)
    {
        var logging = iConfig.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "Logging".ToUpper());

        if (logging == null)
        {
            return EventLevel.Information;
        }

        var logLevel = logging.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "LogLevel".ToUpper());
        if (logLevel == null)
        {
            return EventLevel.Information;
        }

        var ionLogger = logLevel.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "IonLogger".ToUpper());
        if (ionLogger == null)
        {
            return EventLevel.Information;
        }

        var lgLevel = StringEventLevelOverLoad.ParseEventLevelFromString(ionLogger.Value);

        return lgLevel;
    }
}
