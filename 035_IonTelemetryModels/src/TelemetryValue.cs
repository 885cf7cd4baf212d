/*
 * A single telemetry measurement, stored as text together with a type tag that says how to read it
 * back. The constructors mirror the WithValue extensions: each sets one key, Name or Id, and
 * formats the value the same way. The parameterless constructor leaves Id at zero and Name and
 * Value empty, which is the starting state that object initializers use.
 */
using System;
using System.Globalization;
using System.Text.Json.Serialization;

namespace Ion.Telemetry.Models
{
    public class TelemetryValue
    {
        public TelemetryValue()
        {

        }

        public TelemetryValue(string name, string value)
        {
            Name = name;
            Value = value;
            Type = TelemetryValueType.String;
        }

        public TelemetryValue(int id, string value)
        {
            Id = id;
            Value = value;
            Type = TelemetryValueType.String;
        }

        public TelemetryValue(string name, int value)
        {
            Name = name;
            Value = value.ToString();
            Type = TelemetryValueType.Integer;
        }

        public TelemetryValue(int id, int value)
        {
            Id = id;
            Value = value.ToString();
            Type = TelemetryValueType.Integer;
        }
        
        
        public TelemetryValue(string name, double value)
        {
            Name = name;
            // Formatting matches the extensions, so both paths give the same string; for example,
            // 0.25 becomes "0.25".
            Value = value.ToString(CultureInfo.InvariantCulture);
            Type = TelemetryValueType.Double;
        }

        public TelemetryValue(int id, double value)
        {
            Id = id;
            Value = value.ToString(CultureInfo.InvariantCulture);
            Type = TelemetryValueType.Double;
        }

        public TelemetryValue(string name, TimeSpan value)
        {
            Name = name;
            Value = value.ToString();
            Type = TelemetryValueType.TimeSpan;
        }

        public TelemetryValue(int id, TimeSpan value)
        {
            Id = id;
            Value = value.ToString();
            Type = TelemetryValueType.TimeSpan;
        }

        /// <summary>
        /// When left unset, this is Integer, the first enum member.
        /// </summary>
        public TelemetryValueType Type { get; set; }

        
        /// <summary>
        /// Zero when the value is keyed by name.
        /// </summary>
        public int Id { get; set; }

        
        /// <summary>
        /// Stays empty when the value is keyed by Id.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        
        public string Value { get; set; } = string.Empty;
    }

    /// <summary>
    /// Serialized as the member name, so renaming a member changes the JSON that is produced and
    /// accepted.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum TelemetryValueType
    {
        Integer,
        String,
        TimeSpan,
        Double
    }
}
