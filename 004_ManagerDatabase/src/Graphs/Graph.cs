/*
 * Reads graph XML into graph definitions and tables of stream values, and holds helpers for stream
 * axes. Graph resolves its definition by id and, on request, builds one GStream per stream
 * element. GStream makes one column per axis of its stream definition, then turns each point
 * element into a row of StoredValues converted to that column's default unit. StreamValues holds
 * those rows plus their columns. GraphHelper maps an axis's associated result or parameter to a
 * unit, an id or a presenter string, and flattens all stream rows of a measurement into text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Measurements.DataSets.Graphs;
using InterLayer.InterLayer;
using Manager.Database.GUIDataHelper;
using Manager.Database.StructureHelper;
using Manager.Util;
using Ion.Tools.Results;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.BaseClasses;
using InterLayer.Measurements.DataSets.Result;
using InterLayer.Measurements.DataSets.Parameter;
using System.Linq.Expressions;
using InterLayer.Common.CommonSimpleNodes;

namespace Manager.Database.Graphs
{
    /// <summary>
    /// Holds one point's values as an untyped array.
    /// </summary>
    public class GPoint
    {
        private Array values;

        public Array Values
        {
            get => values;
            set => values = value;
        }
        public GPoint()
        { }
    }
    public class Graph
    {
        private List<GStream> gStreams;
        private MeasurementGraph graphDefintion;
        private XElement graphXML;

        public List<GStream> GraphStreams
        {
            get => gStreams;
            set => gStreams = value;
        }

        /// <summary>
        /// A null element leaves every member null. The definition comes from
        /// IntLayer.MeasurementGraphs by the integer in the GraphID element. Streams are parsed
        /// only when parseStreams is true.
        /// </summary>
        public Graph(XElement graphXML, bool parseStreams)
        {
            if (graphXML == null)
            {
                return;
            }
            this.graphXML = graphXML;
            try
            {
                GraphDefinition = IntLayer.MeasurementGraphs.GetById(int.Parse(graphXML.Element(MStructure.GraphID.StringValue).Value));
                
                if (parseStreams)
                {
                    GraphStreams = new List<GStream>();
                    // Each child of the Streams element becomes a GStream. The list then goes
                    // through MLinq.DistinctBy keyed on the stream definition Id, so several
                    // elements for one stream definition are reduced by that call.
                    var gStreamsList = graphXML.Element(MStructure.Streams.StringValue).Elements().Select(streamElement => new GStream(streamElement));
                    var distinctGStreams = MLinq.DistinctBy(gStreamsList, stream => stream.StreamDefinition.Id);
                    GraphStreams.AddRange(distinctGStreams);                   
                }
            }
            catch (Exception e)
            {
                // Parse errors, including a missing element or a non-numeric id, are logged and
                // not thrown. GraphDefinition or GraphStreams may then be unset or incomplete, so
                // callers check GraphStreams for null or empty.
                MLogger.WriteError("Error parsing Graph", e, true);
            }
        }
        public MeasurementGraph GraphDefinition
        {
            get => graphDefintion;
            set => graphDefintion = value;
        }
    }

    public static class GraphHelper
    {

        /// <summary>
        /// Returns Ok(true) when any Streams descendant has child elements and Ok(false) when none
        /// does.
        /// </summary>
        public static Result<bool> GraphHasValues(XElement graphXml)
        {
            bool? graphHasValues = graphXml.Descendants(MStructure.Streams.StringValue)?.Any(e => e.HasElements);
            return graphHasValues.HasValue ? Result.Ok(graphHasValues.Value) : Result.Fail("Graph had no elements");
        }

        /// <summary>
        /// Throws unless the associated object is a MeasurementResult, MeasurementParameter or MeasurementResultLimit.
        /// </summary>
        public static UnitAndPrefix GetAsociatedDefaultUnitAndPrefix(this MeasurementGraphStreamAxis axis)
        {
            if (axis.AssociatedObject is MeasurementResult)
            {
                return (axis.AssociatedObject as MeasurementResult).UnitAndPrefix;
            }

            if (axis.AssociatedObject is MeasurementParameter)
            {
                return (axis.AssociatedObject as MeasurementParameter).UnitAndPrefix;
            }

            if (axis.AssociatedObject is InterLayer.Measurements.DataSets.Limits.MeasurementResultLimit limit)
            {
                return limit.UnitAndPrefix;
            }

            throw new Exception("Not supported associatedObject type");
        }
        /// <summary>
        /// zB. R253 für result id 253 MP14 for paremeter 14
        /// </summary>
        public static string GetAsociatedPresenter(this MeasurementGraphStreamAxis axis, out int dataTypeId)
        {
            // Result and parameter ids get "R" and "MP" prefixes. Any other associated type,
            // limits included, returns null with dataTypeId 0, even though
            // GetAsociatedDefaultUnitAndPrefix accepts limits.
            string returnValue = null;
            dataTypeId = 0;
            if (axis.AssociatedObject is MeasurementResult)
            {
                var res = (axis.AssociatedObject as MeasurementResult);
                returnValue = "R" + res.Id;
                dataTypeId = res.ValueDataType.Id;
            }
            else if (axis.AssociatedObject is MeasurementParameter)
            {
                var par = (axis.AssociatedObject as MeasurementParameter);
                returnValue = "MP" + par.Id;
                dataTypeId = par.ValueDataType.Id;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns 0 when the associated object is neither a result nor a parameter.
        /// </summary>
        public static int GetAsociatedId(this MeasurementGraphStreamAxis axis)
        {
            int returnValue = 0;
            if (axis.AssociatedObject is MeasurementResult)
            {
                returnValue = (axis.AssociatedObject as MeasurementResult).Id;
            }
            else if (axis.AssociatedObject is MeasurementParameter)
            {
                returnValue = (axis.AssociatedObject as MeasurementParameter).Id;
            }

            return returnValue;
        }

        /// <summary>
        /// Produces one string per stream row across every graph under the Graphs element. Each
        /// string is the non-null cell values of that row, joined with ", ". A row of three cells
        /// with a null middle cell gives "a, c". Rows whose cells are all null add nothing. Null
        /// input or a missing Graphs element gives an empty list.
        /// </summary>
        public static List<string> ExtractStatesFromXml(XElement measurementXml)
        {
            var states = new List<string>();
            if (measurementXml == null)
            {
                return states;
            }


            try
            {
                // Iterate everything
                var graphsNode = measurementXml.Element(MStructure.Graphs.StringValue);
                if (graphsNode == null)
                {
                    return states;
                }
                foreach (var graphNode in graphsNode.Elements(MStructure.Graph.StringValue))
                {
                    // Graph catches its own parse errors, so a bad graph shows up here as null or
                    // empty streams and is skipped.
                    var graph = new Graph(graphNode, true);
                    if (graph.GraphStreams == null || graph.GraphStreams.Count == 0)
                        continue;

                    foreach (var stream in graph.GraphStreams)
                    {
                        if (stream.Values == null || stream.Values.Count == 0)
                            continue;

                        for (int i = 0; i < stream.Values.Count; i++)
                        {
                            Array rowArray = stream.Values[i];
                            List<string> valueStrings = new List<string>();

                            // Stops at whichever is shorter, the column count or the row length,
                            // so a row longer than the column list is cut off.
                            for (int j = 0; j < stream.Values.Columns.Count && j < rowArray.Length; j++)
                            {
                                object value = rowArray.GetValue(j);
                                if (value != null)
                                {
                                    valueStrings.Add(value.ToString());
                                }
                            }

                            if (valueStrings.Count > 0)
                            {
                                states.Add(string.Join(", ", valueStrings));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the walk. The states collected so far are still returned.
                MLogger.WriteError("Error extracting states from measurement XML", e, true);
            }

            return states;
        }
    }
    /// <summary>
    /// One stream's point table. The columns follow the axes of the stream definition, and each row
    /// holds one point's values in axis order.
    /// </summary>
    public class GStream
    {
        public MeasurementGraphStream StreamDefinition
        {
            get => streamDefintion;
            set => streamDefintion = value;
        }

        public StreamValues Values
        {
            get { return values; }
            set { values = value; }
        }

        private MeasurementGraphStream streamDefintion;
        private XElement streamXML;
        private StreamValues values = new StreamValues();

        /// <summary>
        /// Exceptions here, such as a missing Points element, an unknown id or an unsupported axis
        /// type, propagate to the caller. Graph's constructor catches and logs them.
        /// </summary>
        public GStream(XElement streamXML)
        {
            this.streamXML = streamXML;
            StreamDefinition = IntLayer.MeasurementGraphStreams.GetById(int.Parse(streamXML.Attribute(MStructure.Id.StringValue).Value));

            for (int i = 0; i < StreamDefinition.StreamAxes.Count; i++)
            {
                // Each column takes its axis's default unit. GetAsociatedDefaultUnitAndPrefix
                // throws for axis types other than result, parameter or limit.
                var c = new StreamValuesColumn(StreamDefinition.StreamAxes[i].GetAsociatedDefaultUnitAndPrefix(), i);
                Values.Columns.Add(c);
            }


            string valueText = "";

            foreach (var point in streamXML.Element(MStructure.Points.StringValue).Elements())
            {
                // This local string array hides the field named values. Values, the property,
                // still refers to the stream's table.
                string[] values = point.Value.Split(';');
                object[] pointValues = new object[Values.Columns.Count];

                for (int n = 0; n < Values.Columns.Count; n++)
                {
                    // Fields are split on ';' and matched to columns by position. Missing trailing
                    // fields become null and extra fields are ignored. With three axes, "1;2"
                    // gives [v1, v2, null].
                    valueText = values.ElementAtOrDefault(n);
                    if (valueText == null)
                    {
                        pointValues[n] = null;
                    }
                    else
                    {
                        // Each stored text is converted to the column's unit prefix, so all cells
                        // in a column share one prefix.
                        pointValues[n] = new StoredValue(valueText).ConvertToNewPrefix(Values.Columns[n].UnitAndPrefixes.UnitAndPrefixes);
                    }
                }

                Values.Add(pointValues);
            }
        }
    }

    /// <summary>
    /// Holds a unit and prefix for one column. The XML passed to the constructor is only stored.
    /// </summary>
    public class GraphAxisUnit
    {
        private XElement unitXML;
        private UnitAndPrefix unitAndPrefixes;

        public UnitAndPrefix UnitAndPrefixes
        {
            get => unitAndPrefixes;
            set => unitAndPrefixes = value;
        }

        public GraphAxisUnit()
        {

        }

        public GraphAxisUnit(XElement unitXML)
        {
            this.unitXML = unitXML;
        }
    }

    /// <summary>
    /// Rows are object arrays, one per point, with the cells in column order. Columns describes
    /// each position.
    /// </summary>
    public class StreamValues : List<Array>
    {
        private List<StreamValuesColumn> columns = new List<StreamValuesColumn>();

        public List<StreamValuesColumn> Columns
        {
            get { return columns; }
            set { columns = value; }
        }
        /// <summary>
        /// A row counts as valid when its first two cells, the x value and the first y value, are
        /// both non-null. A row shorter than two cells makes GetValue throw.
        /// </summary>
        public bool IsValidValue(int row)
        {
            if (this[row].GetValue(0) == null || this[row].GetValue(1) == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns one string per row for column id. StoredValues are formatted by
        /// ToStringWithoutPrefUnit(true), so the result stays aligned with the row order.
        /// </summary>
        public String[] GetColumnValues(int id)
        {

            List<String> returnValue = new List<string>();

            foreach (Array row in this)
            {
                if (row.GetValue(id) is StoredValue)
                {
                    returnValue.Add((row.GetValue(id) as StoredValue).ToStringWithoutPrefUnit(true));
                }
                else if (row.GetValue(id) == null)
                {
                    returnValue.Add(String.Empty); // Added because otherwise values are not displayed.

                }
                else returnValue.Add(row.GetValue(id)?.ToString());
            }
            return returnValue.ToArray();
        }
    }

    /// <summary>
    /// Describes one column of StreamValues: its unit wrapper and its position among the stream's
    /// axes.
    /// </summary>
    public class StreamValuesColumn
    {
        private GraphAxisUnit unitAndPrefixes = new GraphAxisUnit();
        private string caption;
        private string name;
        private int columnIndex;

        public GraphAxisUnit UnitAndPrefixes
        {
            get => unitAndPrefixes;
            set => unitAndPrefixes = value;
        }

        public string Caption
        {
            get => caption;
            set => caption = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public StreamValuesColumn(UnitAndPrefix unitAndPrefixes, int index)
        {
            this.unitAndPrefixes.UnitAndPrefixes = unitAndPrefixes;
            this.columnIndex = index;
        }

        public int ColumnIndex
        {
            get => columnIndex;
            set => columnIndex = value;
        }
    }

}
