using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonControls.Helper;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.Core;
using InterLayer.Measurements.DataSets.Graphs;
using Ion.Tools.Common;
using Ion.Tools.Results;
using Manager.Database.Graphs;
using Manager.Database.Graphs.MultiSeriesGraph;
using Manager.Util;
using ResourceDealer.Properties;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    ///     <para>
    ///         Implements the IGraphCreator interface and presents an two-series line graph in a limited range.
    ///     </para>
    ///     <para>
    ///         Expects a graph stream with all points in probably the same graph area.
    ///     </para>
    /// </summary>
    public class LimitedRangeLineGraphCreator : GraphCreator
    {
        /// <summary>
        ///     Overrides values of a certain displayed graph stream with units other than the default base units.
        /// </summary>
        private static readonly Dictionary<int, GraphUnitsOverride> GraphStreamUnitsOverride = new Dictionary<int, GraphUnitsOverride>
        {
            // stream definition id
            {
             144,
             // the displayed unit overrides for this graph
             new GraphUnitsOverride("s", "Ohm", null, "V")
            }
        };

        /// <summary>
        ///     Unit prefixes that should be displayed in the graphs axes instead of simple numbers. Numbers below 1 e3 are
        ///     displayed like they always were.
        /// </summary>
        /// <remarks>
        ///     Only these prefixes are considered: T (10^12), G (10^9), M (10^6) and k (10^3).
        /// </remarks>
        /// <seealso href="http://de.wikipedia.org/wiki/SI-Vorsatz">German version of the SI numerical prefixes</seealso>
        private static readonly Dictionary<double, string> prefixes = new Dictionary<double, string>
                                                                      {
                                                                          { 1e12, "T" },
                                                                          { 1e9,  "G" },
                                                                          { 1e6,  "M" },
                                                                          { 1e3,  "k" }
                                                                      };

        /// <summary>
        ///     Initializes a new instance of the <see cref="LimitedRangeLineGraphCreator" /> and sets the graph type.
        /// </summary>
        /// <param name="_graph">Graph which should be presented by this graph control.</param>
        public LimitedRangeLineGraphCreator(Graph _graph)
            : base(_graph)
        {
            // Every series created by this creator is a plain line chart; the base class reads
            // this type when it builds the chart control.
            viewType = ViewType.Line;
        }

        /// <summary>
        /// Set at the end of LoadStream so the crosshair handler can look up argument indexes and
        /// axis values for the stream shown last.
        /// </summary>
        public GraphStream GraphStream { get; set; }

        /// <summary>
        ///     Creates one <see cref="Series" /> for each non-primary graph <see cref="GraphAxis" /> of one <see cref="GraphStream" />.
        /// </summary>
        /// <param name="control">Chart control of the graph form.</param>
        /// <param name="graphStream">Graph stream containing the axis.</param>
        internal IEnumerable<Series> CreateSeriesFromGraphStream(ChartControl control, GraphStream graphStream)
        {
            // The primary axis holds the shared arguments, so it never gets a series of its own;
            // each other axis yields one series per point sequence.
            foreach (var axis in graphStream.GraphAxisList.Where(x => x.AxisType != GraphAxisType.XAxis))
            {
                foreach (var axisPointSequence in axis.PointSequences)
                {
                    // A stream id missing from the override table leaves unitOverride at its
                    // default, and the unit arguments below then read from that default.
                    GraphStreamUnitsOverride.TryGetValue(graphStream.StreamDefinition.Id, out var unitOverride);

                    var title  = $"{axis.Title} - {GraphCreatorHelper.GetAxisTitle(axis.Definition, unitOverride.YAxisUnit, false)}";
                    var series = new Series(title, viewType);
                    if (series.View is LineSeriesView lineSeriesView)
                    {
                        lineSeriesView.Color          = axis.AxisColor;
                        lineSeriesView.LineStyle.DashStyle = axisPointSequence.Style;

                        if (axis.AxisType == GraphAxisType.SecondaryYAxis)
                        {
                            // All secondary axes share the first secondary Y axis of the diagram;
                            // one is created only when the diagram has none yet.
                            var diagram = control.Diagram as XYDiagram;
                            SecondaryAxisY secondaryAxisY = null;
                            if (diagram.SecondaryAxesY.Any())
                            {
                                secondaryAxisY = diagram.SecondaryAxesY[0];
                            }
                            else
                            {
                                secondaryAxisY = new SecondaryAxisY(axis.Definition.Name);
                                diagram.SecondaryAxesY.Add(secondaryAxisY);
                            }
                            lineSeriesView.AxisY           = secondaryAxisY;
                        }
                    }

                    foreach (var storedValue in axisPointSequence.Values)
                    {
                        // Points without a value are skipped, which leaves a gap in the line
                        // rather than drawing a zero.
                        if (storedValue.Value == null)
                        {
                            continue;
                        }

                        // The X argument is the sequence start index plus the position inside the
                        // sequence; a sequence starting at 10 puts its third value at 12.
                        var index  = axisPointSequence.ArgumentIndex;
                        // IndexOf returns the first match, so a value object occurring twice in
                        // the list gets the offset of its first occurrence.
                        var offset = axisPointSequence.Values.IndexOf(storedValue);
                        series.Points.Add(new SeriesPoint(index + offset, storedValue.ToBaseNumberValue()));
                    }

                    yield return series;
                }
            }
        }

        /// <summary>
        ///     Set the value of a point row equal to the previous row, if the previous and next rows have the same symbol.
        /// </summary>
        private void FixSmallFluctuations(GStream stream)
        {
            // The first and last rows have no neighbour on both sides and are never changed.
            for (var index = 1; index < stream.Values.Count - 1; index++)
            {
                var previousRow = stream.Values[index - 1];
                var currentRow  = stream.Values[index];
                var nextRow     = stream.Values[index + 1];

                for (var i = 0; i < stream.Values.Columns.Count; i++)
                {
                    var symbolPrevious = (previousRow.GetValue(i) as StoredValue).Symbol;
                    var symbolCurrent  = (currentRow.GetValue(i)  as StoredValue).Symbol;
                    var symbolNext     = (nextRow.GetValue(i)     as StoredValue).Symbol;

                    // A single row whose symbol differs from two equal neighbours takes the
                    // previous row's value; with symbols a, b, a the middle becomes a. Rows are
                    // changed in place, so a changed row already counts as the previous row of the
                    // next step.
                    if (symbolPrevious == symbolNext && symbolCurrent != symbolNext)
                    {
                        currentRow.SetValue(previousRow.GetValue(i), i);
                    }
                }
            }
        }

        /// <summary>
        /// Expects at least two stream axes, X at index 0 and Y at index 1; a third axis is drawn
        /// on the first secondary Y axis, so that axis must already exist when there are three.
        /// </summary>
        private void InitializeVisualAxisProperties(GStream stream, ChartControl control)
        {
            var axisCount  = stream.StreamDefinition.StreamAxes.Count;
            var diagram    = control.Diagram as XYDiagram;
            var axisX      = stream.StreamDefinition.StreamAxes[0];
            var axisY      = stream.StreamDefinition.StreamAxes[1];

            // Without side margins the first and last points sit right on the edges of the X
            // range.
            diagram.AxisX.VisualRange.AutoSideMargins = false;
            diagram.AxisX.VisualRange.StartSideMargin = 0;
            diagram.AxisX.VisualRange.EndSideMargin   = 0;

            InitializeScaleType(diagram.AxisX, axisX);
            InitializeScaleType(diagram.AxisY, axisY);

            diagram.AxisX.Title.Visibility = DefaultBoolean.True;
            diagram.AxisY.Title.Visibility = DefaultBoolean.True;

            diagram.AxisX.Title.Visibility = DefaultBoolean.True;
            diagram.AxisY.Title.Visibility = DefaultBoolean.True;

            GraphStreamUnitsOverride.TryGetValue(stream.StreamDefinition.Id, out var unitOverride);

            GraphCreatorHelper.AddAxisTitleAndType(diagram.AxisX, axisX, "", unitOverride.XAxisUnit);
            GraphCreatorHelper.AddAxisTitleAndType(diagram.AxisY, axisY, "", unitOverride.YAxisUnit);

            if (axisCount == 3)
            {
                var axisR = stream.StreamDefinition.StreamAxes[2];
                var diagR = diagram.SecondaryAxesY[0];

                diagR.Title.Visibility = DefaultBoolean.True;

                // A right axis that always included zero would squeeze curves whose values lie far
                // from zero.
                diagR.WholeRange.AlwaysShowZeroLevel = false;

                InitializeScaleType(diagR, axisR);
                GraphCreatorHelper.AddAxisTitleAndType(diagR, axisR, "", unitOverride.SecondaryYAxisUnit);
                if (!diagram.SecondaryAxesY.Contains(diagR))
                {
                    diagram.SecondaryAxesY.Add(diagR);
                }
            }
        }

        /// <summary>
        ///     Create a new empty graph and add the series to it with their respective points.
        /// </summary>
        /// <param name="control">Chart control of this graph form.</param>
        /// <param name="graphStream">Graph stream which should be displayed.</param>
        private void CreateAndAddSeriesToGraphControl(ChartControl control, GraphStream graphStream)
        {
            foreach (var series in CreateSeriesFromGraphStream(control, graphStream))
            {
                control.Series.Add(series);
            }
        }

        /// <summary>
        ///     <para>
        ///         Gets the i-th stream of the graph and creates the necessary graph values.
        ///     </para>
        /// </summary>
        /// <param name="i">Stream number.</param>
        public override void LoadStream(int i)
        {
            // Rows are smoothed before the series are built, so the chart shows the smoothed
            // values.
            var gStream = GraphData.GraphStreams[i];
            FixSmallFluctuations(gStream);

            if (GraphControl == null)
            {
                GraphControl = CreateChartControl(GraphData);
            }

            var control = GraphControl as ChartControl;

            var graphStream = GraphStream.CreateFromGStream(gStream);

            // Series have to be added before the axis setup, because a secondary Y axis created
            // while building the series is used by the three-axis case there.
            CreateAndAddSeriesToGraphControl(control, graphStream);

            InitializeVisualAxisProperties(gStream, control);

            OverrideDefaultLegendMargin(control);
            OverrideDefaultAxisScaleText(control);

            OverrideDefaultMouseCrosshair(control);
            OverrideDefaultLegendText(control);

            // Assigned last, so the crosshair handler still sees the previous stream while this
            // one is being loaded.
            GraphStream = graphStream;
        }

        private void OverrideDefaultLegendMargin(ChartControl control)
        {
            control.Legend.Margins.Left = 80;
        }

        private void OverrideDefaultLegendText(ChartControl control)
        {
            // Series sharing a name show only one legend entry; the first in chart order keeps it.
            var previousLegends = new List<string>();
            foreach (Series series in control.Series)
            {
                if (previousLegends.Contains(series.Name) == false)
                {
                    previousLegends.Add(series.Name);
                }
                else
                {
                    series.ShowInLegend = false;
                }
            }
        }

        /// <summary>
        /// Only the scale type with id 36 changes the axis; all other types keep the linear
        /// default.
        /// </summary>
        private void InitializeScaleType(Axis axis, MeasurementGraphStreamAxis definition)
        {
            // value index 36 is the logarithmic scaling axis scale type
            if (definition.ValueDataType.Id == 36)
            {
                axis.Logarithmic                 = true;
                axis.LogarithmicBase             = 10;
                // A log axis cannot show zero, so the zero level is turned off.
                axis.WholeRange.AlwaysShowZeroLevel = false;
            }
        }

        /// <summary>
        ///     Override the default axis scaling text for primary, secondary x and y axes. This override replaces digit values
        ///     greater than 1000 with a defined quantifier.
        /// </summary>
        /// <param name="control">Chart control of this graph form.</param>
        private void OverrideDefaultAxisScaleText(ChartControl control)
        {
            // Removing before adding keeps a single subscription when LoadStream runs more than
            // once.
            control.CustomDrawAxisLabel -= ControlOnCustomDrawAxisLabel;
            control.CustomDrawAxisLabel += ControlOnCustomDrawAxisLabel;
        }

        /// <summary>
        ///     Override the default crosshair element to display all other series of one stream in the mouse overlay.
        /// </summary>
        /// <param name="control">Chart control of this graph form.</param>
        private void OverrideDefaultMouseCrosshair(ChartControl control)
        {
            control.CustomDrawCrosshair -= OnCustomDrawCrosshair;
            control.CustomDrawCrosshair += OnCustomDrawCrosshair;
        }

        /// <summary>
        ///     Handles the draw crosshair event for custom series crosshair display. Event shows all series of one
        ///     <see cref="GraphStream" />.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            foreach (CrosshairElementGroup elementGroup in e.CrosshairElementGroups)
            {
                foreach (CrosshairElement element in elementGroup.CrosshairElements)
                {
                    // The series name is cut at its first space; the text before it has to match
                    // an axis title for the lookup below.
                    var seriesTitle       = element.Series.Name.Split(' ').FirstOrDefault();
                    var argumentIndexTask = GraphStream.GraphAxisList.GetArgumentIndexForValue((decimal)element.SeriesPoint.NumericalArgument);

                    // Any failed lookup ends the handler for all remaining elements, leaving their
                    // default labels.
                    if (argumentIndexTask.IsFailed)
                    {
                        return;
                    }

                    var primaryAxis = GraphStream.GraphAxisList.FirstOrDefault(ga => ga.AxisType == GraphAxisType.XAxis);
                    var series      = GraphStream.GraphAxisList.FirstOrDefault(ga => ga.Title == seriesTitle);
                    if (primaryAxis != null && series != null)
                    {
                        // Expects an axis titled like the first word of the series name; without
                        // one the label is left as it is.
                        var seriesAxisValueTask = series.GetValueAtArgumentIndex(argumentIndexTask.Value);
                        if (seriesAxisValueTask.IsFailed)
                        {
                            return;
                        }

                        var primaryAxisValueTask = primaryAxis.GetValueAtArgumentIndex(argumentIndexTask.Value);
                        if (primaryAxisValueTask.IsFailed)
                        {
                            return;
                        }

                        var valueToDisplay = seriesAxisValueTask.Value;
                        // The tooltip value is shown with the largest matching prefix, for example
                        // 5000 V as 5 kV.
                        var newStoredValue = TryConvertToLargerUnitPrefix(valueToDisplay);
                        if (newStoredValue.IsSuccess)
                        {
                            valueToDisplay = newStoredValue.Value;
                        }
                        element.LabelElement.Text = $"[{seriesTitle}]\t{primaryAxisValueTask.Value} : {valueToDisplay.Symbol}{valueToDisplay.FloatValue} {valueToDisplay.UnitPrefix.CodedUnitPrefixStr}";
                    }
                }
            }
        }

        /// <summary>
        ///     Gets the highest unit prefix, that is lower than a given value.
        /// </summary>
        /// <param name="value">Upper prefix value limit.</param>
        /// <returns>Highest prefix, that is lower than the given upper limit.</returns>
        /// <seealso cref="prefixes" />
        private string GetSuitablePrefix(double value)
        {
            // Relies on the dictionary keeping insertion order, largest key first, so the first
            // key not above the value wins; 2.5e6 gives M, and values below 1e3, or negative, give
            // an empty prefix.
            foreach (KeyValuePair<double, string> prefixPair in prefixes)
            {
                if (value >= prefixPair.Key)
                {
                    return prefixPair.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        ///     Converts a <see cref="StoredValue" /> like 5000 ms to 5 s.
        /// </summary>
        /// <param name="storedValue">Value type, containing a value and a unit description.</param>
        /// <returns>Returns a result of type <see cref="StoredValue" />.</returns>
        private Result<StoredValue> TryConvertToLargerUnitPrefix(StoredValue storedValue)
        {
            var unitAndPrefix  = storedValue.UnitPrefix;
            var baseNumberValue = storedValue.ToBaseNumberValue();
            var measuredValue  = (double)baseNumberValue;
            var suitablePrefix = GetSuitablePrefix(measuredValue);

            // A value whose prefix already fits is returned unchanged.
            if (suitablePrefix == unitAndPrefix.Prefix.CodedValue)
            {
                return Result.Ok(storedValue);
            }

            // The new code is the prefix followed by the unit code, for example k plus V gives kV.
            var newUnitAndPrefix = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(suitablePrefix + unitAndPrefix.Unit.CodedValue);
            var convertedValue   = storedValue.ConvertToNewPrefix(newUnitAndPrefix);
            return Result.Ok(convertedValue);
        }

        /// <summary>
        ///     <para>
        ///         Replaces a number with a prefix like 5000 with 5k.
        ///     </para>
        ///     <para>
        ///         Uses prefixes defined in <see cref="prefixes" />.
        ///     </para>
        /// </summary>
        /// <param name="input">Number which should replaces and prefixed with a suiting metric unit prefix.</param>
        /// <returns>
        ///     Suitably prefixed number.
        /// </returns>
        private string ShortenLargeNumberWithQuantifier(string input)
        {
            // A label that fails to parse gives 0 and is drawn as "0".
            double.TryParse(input, out var value);

            var prefix       = GetSuitablePrefix(value);
            // Stays 1 when no prefix fits, so small numbers are returned unscaled.
            var prefixPrefix = 1.0;
            foreach (var prefixPair in prefixes)
            {
                if (prefixPair.Value == prefix)
                {
                    prefixPrefix = prefixPair.Key;
                }
            }

            // 5000 gives 5k and 2500000 gives 2.5M.
            return $"{value / prefixPrefix}{prefix}";
        }

        /// <summary>
        ///     Handles drawing the axis labels and shorten the descriptions if a number is too big.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void ControlOnCustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // Only labels of the primary Y axis are shortened; the X axis and the secondary axes
            // keep their plain numbers.
            if (e.Item.Axis.Name == "Primary AxisY")
            {
                e.Item.Text = ShortenLargeNumberWithQuantifier(e.Item.Text);
            }
        }
    }
}
