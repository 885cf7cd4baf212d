/*
 * Telemetry record combining event, action, user, version and a list of values. Its Source is a
 * fixed constant that can be read only through the ITelemetryData interface. The enums below are
 * serialized to JSON by member name rather than by number.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Ion.Telemetry.Models.Mesm
{
    public class TelemetryData : ITelemetryData, ITelemetryDataValues
    {
        const string source = "Mesm";
        
        public virtual TelemetryEvent Event { get; set; }
        
        public virtual TelemetryAction Action { get; set; }
        
        public virtual Guid UserId { get; set; }
        
        public virtual string Version { get; set; } = string.Empty;
        
        /// <summary>
        /// Starts as an empty list so the WithValue extensions can append to it right away.
        /// </summary>
        public virtual List<TelemetryValue> Values { get; set; } = new();
        
        /// <summary>
        /// Explicit implementation hides Source on the class itself, so callers must cast to
        /// ITelemetryData to read it.
        /// </summary>
        string ITelemetryData.Source => source;
    }
}

namespace Ion.Telemetry.Models
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum TelemetryEvent
    {
        Usage,
        Update
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum TelemetryAction
    {
        NoAction,
        Open,
        Download,
        Install
    }
}
