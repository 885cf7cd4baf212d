/*
 * Fluent helpers that append a typed TelemetryValue to a record's Values list and return the same
 * record, so calls can be chained. Each value kind has two overloads, one keyed by name and one by
 * numeric id. The key that is not given keeps its default, an empty Name or an Id of zero.
 */
using System.Globalization;

namespace Ion.Telemetry.Models
{
    public static class TelemetryDataValuesExtensions
    {
        /// <summary>
        /// The generic TData return keeps the caller's concrete type, such as TelemetryData,
        /// through a chain of calls. Each overload throws if Values is null.
        /// </summary>
        public static TData WithValue<TData>(this TData data, string name, int value) where TData : ITelemetryDataValues
        {
            data.Values.Add(new TelemetryValue {Name = name, Value = value.ToString(), Type = TelemetryValueType.Integer});
            return data;
        }
        public static TData WithValue<TData>(this TData data, int id, int value) where TData : ITelemetryDataValues
        {
            data.Values.Add(new TelemetryValue {Id = id, Value = value.ToString(), Type = TelemetryValueType.Integer});
            return data;
        }

        public static TData WithValue<TData>(this TData data, string name, double value) where TData : ITelemetryDataValues
        {
            // Invariant culture fixes the decimal point, so 1.5 is stored as "1.5" even where the
            // current culture writes "1,5".
            data.Values.Add(new TelemetryValue {Name = name, Value = value.ToString(CultureInfo.InvariantCulture), Type = TelemetryValueType.Double});
            return data;
        }

        public static TData WithValue<TData>(this TData data, int id, double value) where TData : ITelemetryDataValues
        {
            data.Values.Add(new TelemetryValue {Id = id, Value = value.ToString(CultureInfo.InvariantCulture), Type = TelemetryValueType.Double});
            return data;
        }
        
        public static TData WithValue<TData>(this TData data, string name, string value) where TData : ITelemetryDataValues
        {
            // The string is stored as given; a null here replaces the property's empty default.
            data.Values.Add(new TelemetryValue {Name = name, Value = value, Type = TelemetryValueType.String});
            return data;
        }
        
        public static TData WithValue<TData>(this TData data, int id, string value) where TData : ITelemetryDataValues
        {
            data.Values.Add(new TelemetryValue {Id = id, Value = value, Type = TelemetryValueType.String});
            return data;
        }

        public static TData WithValue<TData>(this TData data, string name, System.TimeSpan value) where TData : ITelemetryDataValues
        {
            // TimeSpan.ToString() uses the constant format, so 90 minutes is stored as "01:30:00".
            data.Values.Add(new TelemetryValue {Name = name, Value = value.ToString(), Type = TelemetryValueType.TimeSpan});
            return data;
        }
        
        public static TData WithValue<TData>(this TData data, int id, System.TimeSpan value) where TData : ITelemetryDataValues
        {
            data.Values.Add(new TelemetryValue {Id = id, Value = value.ToString(), Type = TelemetryValueType.TimeSpan});
            return data;
        }
    }
}
