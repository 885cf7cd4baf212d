using System.Collections.Generic;

namespace Ion.Sdk.Idi
{
    /// <summary>
    /// One measurement: its parameters, results and graphs, each keyed by its definition id (BaseId).
    /// </summary>
    public class Measurement
    {
        internal Measurement(string guid, List<MeasurementParameter> parameters, List<MeasurementResult> results, List<MeasurementGraph> graphs)
        {
            Guid = guid;
            Parameters = parameters;
            Results = results;
            Graphs = graphs;
        }

        /// <summary>
        /// The measurement's key in the project file (its Id attribute).
        /// </summary>
        public string Guid { get; }

        public IReadOnlyList<MeasurementParameter> Parameters { get; }

        public IReadOnlyList<MeasurementResult> Results { get; }

        public IReadOnlyList<MeasurementGraph> Graphs { get; }

        /// <summary>
        /// The instruments the measurement was made with; the project file names none.
        /// </summary>
        public IReadOnlyList<Instrument> Instruments { get; } = new List<Instrument>();

        public bool HasParameters => Parameters.Count > 0;

        public bool HasResults => Results.Count > 0;

        public bool HasGraphs => Graphs.Count > 0;
    }

    public class MeasurementParameter
    {
        internal MeasurementParameter(int baseId, DataValue value, List<MeasurementParameter> containedParameters)
        {
            BaseId = baseId;
            Value = value;
            ContainedParameters = containedParameters;
        }

        public int BaseId { get; }

        public DataValue Value { get; }

        /// <summary>
        /// The attribute values of a parameter that holds several (BaseId = the attribute id), in file order.
        /// </summary>
        public IReadOnlyList<MeasurementParameter> ContainedParameters { get; }
    }

    public class MeasurementResult
    {
        internal MeasurementResult(int baseId, DataValue value)
        {
            BaseId = baseId;
            Value = value;
        }

        public int BaseId { get; }

        public DataValue Value { get; }
    }

    public class MeasurementGraph
    {
        internal MeasurementGraph(int baseId, List<GraphStream> streams)
        {
            BaseId = baseId;
            Streams = streams;
        }

        public int BaseId { get; }

        public IReadOnlyList<GraphStream> Streams { get; }
    }

    public class GraphStream
    {
        internal GraphStream(List<GraphPoint> points)
        {
            Points = points;
        }

        public IReadOnlyList<GraphPoint> Points { get; }
    }

    /// <summary>
    /// One point of a stream: one value per stream axis.
    /// </summary>
    public class GraphPoint
    {
        internal GraphPoint(List<DataValue> components)
        {
            Components = components;
        }

        public IReadOnlyList<DataValue> Components { get; }
    }

    public class Instrument
    {
        public string ElsalixInstrumentName { get; }

        public string Name { get; }
    }
}
