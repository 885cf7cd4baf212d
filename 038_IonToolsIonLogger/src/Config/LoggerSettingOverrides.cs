using System.Collections.Generic;
using Serilog.Events;

namespace Ion.Tools.IonLogger.Config;

/// <summary>
///     Severity Override Source
///     Usually a Name Space
///     Only Newly Created overrides will be applied so set those before setting MinimumLogLevel
/// </summary>
public class MinimumLevelOverride
{
    /// <summary>
    ///     Needs to start with the namespace of an type/class.
    /// </summary>
    public string Source { get; }

    public EventLevel MinimumLevel { get; }

    public MinimumLevelOverride(string source, EventLevel minimumLevel)
    {
        Source = source;
        MinimumLevel = minimumLevel;
    }
}

/// <summary>
///     Custom override params for finely tuning the Logger
/// </summary>
public class LoggerSettingOverrides
{
    /// <summary>
    /// Starts empty and cannot be replaced, only changed in place.
    /// </summary>
    public List<MinimumLevelOverride> MinimumLevelOverrides { get; } = new();

    /// <summary>
    ///     Path each log event to all logs will be created here (including App data folder but overriding AppDataFolderNameOverride settings)
    /// </summary>
    public string FullLogPathOverride { get; set; }

    public string AppDataFolderNameOverride { get; set; }

    /// <summary>
    /// Same effect as the property setter; null clears the override.
    /// </summary>
    public void SetFullLogPathOverride(string path)
    {
        FullLogPathOverride = path;
    }
}
