/*
 * Describes one log output: its kind and its minimum EventLevel. Subclasses add a console or text
 * output template, a Seq address and API key, or a self-log sink choice. IonLoggerConfig creates
 * and stores these objects, and ToLogLevelEvent converts the stored level into Serilog's
 * LogEventLevel.
 */
using System;
using Serilog.Events;

namespace Ion.Tools.IonLogger.Config;

/// <summary>
///     This will be logged simultaneously
/// </summary>
public class LogTarget
{
    /// <summary>
    /// The kind of output; Seq and self-log targets carry their extra settings in their own
    /// subclasses.
    /// </summary>
    public LogTargets Target { get; set; }

    public EventLevel Level { get; set; }

    public LogTarget(LogTargets target, EventLevel level)
    {
        Target = target;
        Level = level;
    }

    public LogTarget(LogTargets target)
    {
        Target = target;
    }

    /// <summary>
    /// Leaves Target and Level at their default enum values and can be used only inside this
    /// assembly.
    /// </summary>
    internal LogTarget()
    {
    }

    /// <summary>
    /// Maps each of the six EventLevel members to the Serilog level of the same name; any other
    /// value, such as an undefined cast integer, throws ArgumentOutOfRangeException.
    /// </summary>
    public LogEventLevel ToLogLevelEvent()
    {
        switch (Level)
        {
            case EventLevel.Debug:
                return LogEventLevel.Debug;

            case EventLevel.Verbose:
                return LogEventLevel.Verbose;

            case EventLevel.Information:
                return LogEventLevel.Information;

            case EventLevel.Warning:
                return LogEventLevel.Warning;

            case EventLevel.Error:
                return LogEventLevel.Error;

            case EventLevel.Fatal:
                return LogEventLevel.Fatal;
        }

        throw new ArgumentOutOfRangeException(nameof(Level), Level, null);
    }
}

public class LogTargetWithTemplate : LogTarget
{
    /// <summary>
    ///     SEE: https://github.com/serilog/serilog-sinks-console/blob/dev/README.md#output-templates
    /// </summary>
    public string OutputTemplate { get; set; }

    public LogTargetWithTemplate(LogTargets target, EventLevel level) : base(target, level)
    {
    }

    public LogTargetWithTemplate(LogTargets target, EventLevel level, string outputTemplate) : base(target, level)
    {
        OutputTemplate = outputTemplate;
    }
}

public class SeqLogTarget : LogTarget
{
    public string HttpAddress { get; set; }

    public string ApiKey { get; set; }

    /// <summary>
    /// ApiKey stays null with this overload.
    /// </summary>
    public SeqLogTarget(string httpUrl, EventLevel level) : base(LogTargets.Seq, level)
    {
        HttpAddress = httpUrl;
    }

    public SeqLogTarget(string httpUrl, string apiKey, EventLevel level) : base(LogTargets.Seq, level)
    {
        HttpAddress = httpUrl;
        ApiKey = apiKey;
    }

    internal SeqLogTarget()
    {
    }
}

public class SelfLogTarget : LogTarget
{
    public enum SelLogSink
    {
        File,
        Console
    }

    /// <summary>
    /// Console unless changed; the SelfLogTarget(level) constructor does not set it.
    /// </summary>
    public SelLogSink Sink { get; set; } = SelLogSink.Console;

    public SelfLogTarget(EventLevel level) : base(LogTargets.SelfLog, level)
    {
    }

    internal SelfLogTarget()
    {
    }
}
