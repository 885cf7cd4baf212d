/*
 * Contract giving a telemetry record's user identifier and its source label.
 */
using System;

namespace Ion.Telemetry.Models
{
    public interface ITelemetryData
    {
        Guid UserId { get; }
        string Source { get; }
    }
}
