/*
 * Maps the library's EventLevel onto Serilog's LogEventLevel so that configured levels can be
 * handed to Serilog.
 */
using Ion.Tools.IonLogger.Config;

using Serilog.Events;

using System;

namespace Ion.Tools.IonLogger.Engine
{

    /// <summary>
    /// Converts IonLoggerConfig.EventLevel to LoggerEvent
    /// </summary>
    public static class LogLevelConverterHelpers
    {
        /// <summary>
        /// Converts to Logger Event.
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <returns></returns>
        public static LogEventLevel ToLogEventLevel(this EventLevel eventLevel)
        {
            // Each of the six named levels maps to the Serilog level of the same name, e.g.
            // EventLevel.Warning gives LogEventLevel.Warning.
            switch (eventLevel)
            {
                case EventLevel.Verbose:
                    return LogEventLevel.Verbose;
                case EventLevel.Debug:
                    return LogEventLevel.Debug;
                case EventLevel.Information:
                    return LogEventLevel.Information;
                case EventLevel.Warning:
                    return LogEventLevel.Warning;
                case EventLevel.Error:
                    return LogEventLevel.Error;
                case EventLevel.Fatal:
                    return LogEventLevel.Fatal;
                // Any other value, such as an out-of-range number cast to EventLevel, throws
                // NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
