/*
 * Contract for handing over batches of telemetry data for sending.
 */
using System.Collections.Generic;
using Ion.Telemetry.Models;

namespace Ion.Tools.Telemetry;

public interface ITelemetryQueue 
{
    void Enqueue(List<ITelemetryData> data);
}
