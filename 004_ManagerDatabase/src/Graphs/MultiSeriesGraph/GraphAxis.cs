/*
 * Represents one axis of a stream as a list of point sequences. Each sequence records the row
 * index of its first point. GraphStream feeds values in row order: IsValueSeparateFromLastSequence
 * decides whether a value starts a new sequence, CreateNewSequence opens one, and
 * AddPointToLastSequnce appends. The extensions map a row index to the value stored there and map
 * an x value back to its row index.
 */
using Ion.Tools.Results;
using InterLayer.Measurements.DataSets.Graphs;
using InterLayer.Common.UnitsAndPrefixes;
using Manager.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Manager.Database.Graphs.MultiSeriesGraph
{
    public class GraphAxis
    {
        public string Title { get; set; }

        public GraphAxisType AxisType { get; set; }

        public List<GraphPointSequence> PointSequences { get; set; } = new List<GraphPointSequence>();
        public MeasurementGraphStreamAxis Definition { get; private set; }

        public Color AxisColor { get; set; }

        public GraphAxis(string title, MeasurementGraphStreamAxis definition)
        {
            Title = title;
            Definition = definition;
        }

        public bool IsContinousAxis { get; set; }

        /// <summary>
        /// If no sequence exists yet, a new one is started at row 0 before the value is appended.
        /// </summary>
        public void AddPointToLastSequnce(StoredValue value)
        {
            if (PointSequences.LastOrDefault() == null)
            {
                CreateNewSequence(0);
            }
            PointSequences.Last().AddPointToSequnce(value);
        }
        public void CreateNewSequence(int index)
        {
            PointSequences.Add(new GraphPointSequence(index));
        }

        /// <summary>
        /// Continuous axes never split. Otherwise a change between empty and non-empty Value starts
        /// a new sequence, and so does a change of Symbol. Two empty values in a row stay together.
        /// Previous "5" followed by "&gt;5" splits because the symbols differ.
        /// </summary>
        public bool IsValueSeparateFromLastSequence(StoredValue previousValue, StoredValue nextValue)
        {
            if (this.IsContinousAxis)
            {
                return false;
            }
            if (previousValue?.Value == null && nextValue?.Value == null)
            {
                return false;
            }
            if (previousValue?.Value == null && nextValue?.Value != null)
            {
                return true;
            }
            if (nextValue?.Value == null && previousValue?.Value != null)
            {
                return true;
            }

            if (previousValue.Symbol != nextValue.Symbol)
            {
                return true;
            }
            return false;
        }
    }


    public static class GraphAxisExtensions
    {
        /// <summary>
        /// Finds the sequence covering the row, that is start &lt;= argumentIndex &lt; start +
        /// count. For a sequence starting at 4 with 3 values, index 6 returns Values[2]. Fails when
        /// no sequence covers the row.
        /// </summary>
        public static Result<StoredValue> GetValueAtArgumentIndex(this GraphAxis axis, int argumentIndex)
        {
            foreach (var pointSequence in axis.PointSequences.Where(s => s.ArgumentIndex <= argumentIndex))
            {
                if (pointSequence.ArgumentIndex + pointSequence.Values.Count > argumentIndex)
                {
                    return Result.Ok(pointSequence.Values[argumentIndex - pointSequence.ArgumentIndex]);
                }
            }
            return Result.Fail();
        }

        /// <summary>
        /// Searches only the first X axis and matches FloatValue exactly. It returns the row of the
        /// first match in sequence order, as the sequence start plus the position inside it, for
        /// example start 10 and position 2 gives 12. Fails when there is no X axis or no match.
        /// </summary>
        public static Result<int> GetArgumentIndexForValue(this List<GraphAxis> graphAxisList, decimal argumentValue)
        {
            var firstAxis = graphAxisList.FirstOrDefault(ax => ax.AxisType == GraphAxisType.XAxis);
            if (firstAxis != null)
            {
                foreach (var pointSequence in firstAxis.PointSequences)
                {
                    foreach (var value in pointSequence.Values)
                    {
                        if (value.FloatValue == argumentValue)
                        {
                            return Result.Ok(pointSequence.ArgumentIndex + pointSequence.Values.IndexOf(value));
                        }
                    }
                }
            }
            return Result.Fail();
        }
    }
}
