/*
 * Turns a parsed GStream into one GraphAxis per stream axis and fills each axis with point
 * sequences row by row. Axis 0 is the continuous X axis. Axis 1 is the blue Y axis. Every further
 * axis is a pale violet red secondary Y axis.
 */
using InterLayer.Measurements.DataSets.Graphs;
using DevExpress.XtraCharts;
using Manager.Database.Graphs;
using Manager.Database.StructureHelper;
using Manager.Util;
using System;
using System.Collections.Generic;

namespace Manager.Database.Graphs.MultiSeriesGraph
{
    public class GraphStream
    {
        public GraphStream(MeasurementGraphStream streamDefinition)
        {
            this.GraphAxisList = new List<GraphAxis>();
            StreamDefinition = streamDefinition;
        }

        public MeasurementGraphStream StreamDefinition { get; }
        public List<GraphAxis> GraphAxisList { get; }

        public static GraphStream CreateFromGStream(GStream stream)
        {
            var returnValue = new GraphStream(stream.StreamDefinition);
            for (int i = 0; i < stream.StreamDefinition.StreamAxes.Count; i++)
            {
                var axis = stream.StreamDefinition.StreamAxes[i];
                var graphAxis = new GraphAxis(axis.Caption, axis);
                if (i == 0)
                {
                    graphAxis.IsContinousAxis = true;
                    graphAxis.AxisType = GraphAxisType.XAxis;
                }
                else if (i == 1)
                {
                    graphAxis.AxisType = GraphAxisType.YAxis;
                    graphAxis.AxisColor = System.Drawing.Color.Blue;
                }
                else
                {
                    graphAxis.AxisColor = System.Drawing.Color.PaleVioletRed;
                    graphAxis.AxisType = GraphAxisType.SecondaryYAxis;
                }
                returnValue.GraphAxisList.Add(graphAxis);
            }

            // Each cell is compared with the same column in the previous row, and a split starts a
            // sequence at the current row. A column holding values with Value set, set, empty and
            // set in rows 0 to 3 gives sequences starting at rows 0, 2 and 3. A row with more
            // cells than axes would index past GraphAxisList.
            for (int i = 0; i < stream.Values.Count; i++)
            {
                var values = stream.Values[i];

                // Row 0 has no previous row, so its previous value is null and a non-empty first
                // value on a split axis opens a sequence at row 0.
                Array lastValues = null;
                if (i != 0)
                {
                    lastValues = stream.Values[i - 1];
                }
                for (int valueIndex = 0; valueIndex < values.Length; valueIndex++)
                {
                    var newValue = values.GetValue(valueIndex) as StoredValue;
                    var lastValue = lastValues?.GetValue(valueIndex) as StoredValue;
                    if (returnValue.GraphAxisList[valueIndex].IsValueSeparateFromLastSequence(lastValue, newValue))
                    {
                        returnValue.GraphAxisList[valueIndex].CreateNewSequence(i);
                    }
                    returnValue.GraphAxisList[valueIndex].AddPointToLastSequnce(newValue);
                }
            }
            return returnValue;
        }
    }
}
