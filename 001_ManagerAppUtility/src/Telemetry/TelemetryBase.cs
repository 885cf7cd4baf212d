/*
 * Sets the Version and UserId defaults of derived telemetry records from the lazily cached
 * TelemetryInfo values.
 */
using System;
using Ion.Telemetry.Models.Mesm;

namespace Manager.AppUtility.Telemetry
{
    public abstract class TelemetryBase : TelemetryData
    {
        public override string Version { get; set; } = TelemetryInfo.Version;
        public override Guid UserId { get; set; } = TelemetryInfo.UserId;
    }
}
