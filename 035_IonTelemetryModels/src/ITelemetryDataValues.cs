/*
 * Contract for a telemetry record that carries a list of typed values.
 */
using System.Collections.Generic;

namespace Ion.Telemetry.Models
{
    public interface ITelemetryDataValues
    {
        List<TelemetryValue> Values { get; set;}
    }
}
