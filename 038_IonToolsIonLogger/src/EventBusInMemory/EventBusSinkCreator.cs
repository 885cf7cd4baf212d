using Ion.Tools.EventBus;

using Serilog;
using Serilog.Configuration;
using Serilog.Core;

using System;

namespace Ion.Tools.IonLogger.EventBusInMemory
{

    /// <summary>
    /// LoggerSink to EventBus
    /// </summary>
    public static class EventBusSinkCreator
    {
        /// <summary>
        /// EventBusSink
        /// </summary>
        /// <param name="loggerConfiguration"></param>
        /// <param name="eventBus"></param>
        /// <param name="fmtProvider"></param>
        /// <returns></returns>
        public static LoggerConfiguration EventBusSink(this LoggerSinkConfiguration loggerConfiguration, EventBus.EventBus eventBus, IFormatProvider fmtProvider = null)
        {
            // Lets a configuration chain WriteTo.EventBusSink(bus). Leaving fmtProvider null
            // selects the full output template in EventBusSink.
            return loggerConfiguration.Sink(new EventBusSink(eventBus, fmtProvider));
        }
    }
}
