/*
 * Convenience overloads that wrap a single item, or a newly constructed item of a given type, into
 * a one-element batch for the queue.
 */
using System.Collections.Generic;
using Ion.Telemetry.Models;

namespace Ion.Tools.Telemetry
{
    public static class TelemetryQueueExtensions
    {
        public static void Enqueue(this ITelemetryQueue queue, ITelemetryData data)
        {
            queue.Enqueue(new List<ITelemetryData>(1) {data});
        }

        public static void Enqueue<TTelemetryData>(this ITelemetryQueue queue)
            where TTelemetryData : ITelemetryData, new()
        {
            queue.Enqueue(new TTelemetryData());
        }
    }
}
