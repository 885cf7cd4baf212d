/*
 * Plain objects that IConfiguration binding fills for FromConfiguration. Every level is a string,
 * converted later with ToEventLevel. A null target property means that target is not enabled.
 */
using Serilog.Events;

namespace Ion.Tools.IonLogger.Config;

public class JsonLoggerConfig
{
    public class Console
    {
        public string LogLevel { get; set; }
    }

    public class DebugWindow
    {
        public string LogLevel { get; set; }
    }

    public class CompactJsonFile
    {
        public string LogLevel { get; set; }
    }

    public class JsonFile
    {
        public string LogLevel { get; set; }
    }

    public class TxtFile
    {
        public string LogLevel { get; set; }
    }

    public class Seq
    {
        public string LogLevel { get; set; }

        public string Url { get; set; }

        public string ApiKey { get; set; }
    }

    public class SelfLog
    {
        public string FilePath { get; set; }
    }

    public class EventBus
    {
        public string LogLevel { get; set; }
    }

    public class Targets
    {
        public Console Console { get; set; }

        public DebugWindow DebugWindow { get; set; }

        public CompactJsonFile CompactJsonFile { get; set; }

        public JsonFile JsonFile { get; set; }

        public TxtFile TxtFile { get; set; }

        public Seq Seq { get; set; }

        public SelfLog SelfLog { get; set; }

        public EventBus EventBus { get; set; }
    }

    /// <summary>
    /// A type separate from Config.LoggerSettingOverrides; FromConfiguration copies its two strings
    /// across when they are non-empty.
    /// </summary>
    public class LoggerSettingOverrides
    {
        public string FullLogPathOverride { get; set; }

        public string AppDataFolderNameOverride { get; set; }
    }

    /// <summary>
    /// Root object that FromConfiguration binds from the whole configuration or from its IonLogger
    /// section. Environment, MinimumLogLevel, Name and Targets must all be present for it to pass
    /// validation.
    /// </summary>
    public class IonLogger
    {
        public string MinimumLogLevel { get; set; }

        public string Environment { get; set; }

        public string Name { get; set; }

        public LoggerSettingOverrides Overrides { get; set; }

        public Targets Targets { get; set; }
    }
}
