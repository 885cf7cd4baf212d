/*
 * Holds a run of consecutive axis values starting at row ArgumentIndex, with a dash style for
 * drawing. The style follows the most recently added point: ">" gives Dash and anything else gives
 * Solid. On a split axis all points in one run share a symbol. On a continuous axis the last point
 * decides the style.
 */
using DevExpress.XtraCharts;
using InterLayer.Measurements.DataSets.Graphs;
using InterLayer.Common.UnitsAndPrefixes;
using Manager.Util;
using System.Collections.Generic;
using InterLayer.Measurements.DataSets.Parameter;

namespace Manager.Database.Graphs.MultiSeriesGraph
{
    public class GraphPointSequence
    {
        public int ArgumentIndex { get; set; }
        public List<StoredValue> Values { get; set; } = new List<StoredValue>();
        public DashStyle Style { get; set; }

        public GraphPointSequence(int index)
        {
            Style = DashStyle.Solid;
            ArgumentIndex = index;
        }

        public void AddPointToSequnce(StoredValue value)
        {
            if (!string.IsNullOrEmpty(value.Symbol) && value.Symbol == ">")
            {
                Style = DashStyle.Dash;
            }
            else
            {
                Style = DashStyle.Solid;
            }
            Values.Add(value);
        }
    }
}
