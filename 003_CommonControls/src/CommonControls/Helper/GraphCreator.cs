/*
 * Builds DevExpress chart controls for a measurement graph and fills them from the graph's
 * streams. A derived class supplies LoadStream, and the shared helpers create one Series per
 * stream axis, set up primary and secondary axes, and copy valid stream rows into that series as
 * points. The chart lives in GraphControl and the current series in Createdseries. CreateNewSeries
 * therefore has to run before loadPoints for that series. The axis-title methods must start at the
 * first stream, because later calls append to the Y title. For the graph ids in
 * InterpolatedGraphList, a custom crosshair handler replaces each label with values interpolated
 * at the cursor, and Dispose unhooks that handler again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonControls.Forms.GraphForm;
using DevExpress.XtraCharts;
using Manager.Database.Graphs;
using Manager.Util;
using InterLayer.Measurements.DataSets.Graphs;
using DevExpress.Utils;
using InterLayer.Measurements.DataSets.Result;

namespace CommonControls.Helper
{
    public abstract class GraphCreator : IDisposable, IGraphCreator
    {
        #region Internal Properties

        /// <summary>
        /// Colour palette read by GetColorForPvGraph; created once per creator in the constructor.
        /// </summary>
        internal ElsalixGraphColorStore ColorStore { get; private set; }

        #endregion

        #region Private members

        /// <summary>
        /// View type given to each Series that CreateNewSeries builds; nothing in this class
        /// assigns it.
        /// </summary>
        protected ViewType viewType;

        /// <summary>
        /// Graph definition ids whose charts get the interpolating crosshair; a fresh list is built
        /// on every read, so changes made to the returned list are lost.
        /// </summary>
        internal List<int> InterpolatedGraphList
        {
            get { return new List<int>() { 3, 4, 6, 28, 42, 43 }; }
        }

        #endregion

        public Graph GraphData { get; private set; }
        /// <summary>
        /// Expected to hold a ChartControl: most methods here cast it directly and throw
        /// InvalidCastException if it holds anything else.
        /// </summary>
        public Control GraphControl { get; set; }
        /// <summary>
        /// Series most recently built by CreateNewSeries; loadPoints fills this series and does
        /// nothing while it is null.
        /// </summary>
        public Series Createdseries { get; set; }
        /// <summary>
        /// Secondary Y axis most recently added by setAxisTitles; replaced on each call with yOs of
        /// 2 or more.
        /// </summary>
        public SecondaryAxisY SecAxisY { get; set; }

        public GraphCreator(Graph _graph)
        {
            GraphData = _graph;

            ColorStore = new ElsalixGraphColorStore();
        }

        /// <summary>
        /// Builds a docked chart titled with the graph caption, with the crosshair's common label
        /// pinned 12 px right and 160 px down from the top-left corner, and zoomed print output.
        /// </summary>
        protected ChartControl CreateChartControl(Graph graph)
        {
            ChartControl ChartControl = new ChartControl();
            ChartTitle chartTitle = new ChartTitle();
            chartTitle.Dock = ChartTitleDockStyle.Top;
            chartTitle.Text = graph.GraphDefinition.Caption;
            ChartControl.Titles.Add(chartTitle);
            ChartControl.CrosshairOptions.ShowGroupHeaders = false;

            // Common print setings.
            ChartControl.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            // end print seting

            ChartControl.Dock = DockStyle.Fill;
            CrosshairFreePosition crosshairFreePosition = new CrosshairFreePosition();
            crosshairFreePosition.DockCorner = DockCorner.LeftTop;
            crosshairFreePosition.OffsetX = 12;
            crosshairFreePosition.OffsetY = 160;
            ChartControl.CrosshairOptions.CommonLabelPosition = crosshairFreePosition;
            // Only listed graph ids get free crosshair lines and the interpolating label; removing
            // before adding keeps the handler attached at most once.
            if (InterpolatedGraphList.Contains(graph.GraphDefinition.Id))
            {
                ChartControl.CrosshairOptions.LinesMode = CrosshairLinesMode.Free;
                ChartControl.CrosshairOptions.HighlightPoints = false;
                ChartControl.CustomDrawCrosshair -= ChartControlOnCustomDrawCrosshairWithInterpolation;
                ChartControl.CustomDrawCrosshair += ChartControlOnCustomDrawCrosshairWithInterpolation;
            }
            ChartControl.Legend.Margins.Left = 40;
            return ChartControl;
        }

        /// <summary>
        /// Maps a series point back to a stream row by its position in pointList, so the lookup
        /// relies on point order matching row order. It returns column 1 of that row, or an empty
        /// StoredValue when the row is missing or any step throws, after logging the error.
        /// </summary>
        private StoredValue GetStoredValueFromPoint(List<SeriesPoint> pointList, SeriesPoint point, int streamIndex)
        {
            try
            {
                int index = pointList.IndexOf(point);
                GStream PvStream = GraphData.GraphStreams[streamIndex];
                if (PvStream.Values.Count > index)
                {
                    Array value = PvStream.Values[index];
                    if (value.Length > 0)
                    {
                        return (StoredValue)value.GetValue(1);
                    }
                }

                return new StoredValue();
            }
            catch (Exception e)
            {
                MLogger.WriteError(e.Message, true);
                return new StoredValue();
            }
        }

        /// <summary>
        /// Rewrites each crosshair label with a value interpolated at the cursor instead of the
        /// nearest point's value. The cursor position is read through GraphControl, not sender, so
        /// GraphControl must be this same chart.
        /// </summary>
        private void ChartControlOnCustomDrawCrosshairWithInterpolation(object sender, CustomDrawCrosshairEventArgs e)
        {
            if (!(sender is ChartControl chart))
            {
                return;
            }

            XYDiagram diagram = (XYDiagram)chart.Diagram;

            var point = ((ChartControl)GraphControl).PointToClient(Cursor.Position);
            DiagramCoordinates diagramCoord = diagram.PointToDiagram(point);

            foreach (CrosshairElementGroup element in e.CrosshairElementGroups)
            {
                foreach (CrosshairElement crosshairElement in element.CrosshairElements)
                {
                    List<SeriesPoint> pointList = crosshairElement.Series.Points.Cast<SeriesPoint>().ToList();

                    // Nearest points strictly left and right of the cursor argument; a point lying
                    // exactly at the cursor belongs to neither side.
                    SeriesPoint leftPoint = pointList.Where(p => p.NumericalArgument < diagramCoord.NumericalArgument)
                        .OrderBy(p => p.NumericalArgument).LastOrDefault();

                    SeriesPoint rightPoint = pointList.Where(p => p.NumericalArgument > diagramCoord.NumericalArgument)
                        .OrderBy(p => p.NumericalArgument).FirstOrDefault();

                    bool isForTheLastPoint = false;
                    bool isForTheFirstPoint = false;

                    // Cursor before the whole series: the first point fills in, and the flag
                    // changes which point supplies the unit symbol below.
                    if (leftPoint == null)
                    {
                        leftPoint = pointList.First();
                        isForTheFirstPoint = true;
                    }
                    if (rightPoint == null)
                    {
                        rightPoint = pointList.Last();
                        isForTheLastPoint = true;
                    }

                    CustomPoint p1 = new CustomPoint(leftPoint?.NumericalArgument, leftPoint?.Values[0]);
                    CustomPoint p2 = new CustomPoint(rightPoint?.NumericalArgument, rightPoint?.Values[0]);
                    CustomPoint cp = new CustomPoint(diagramCoord.NumericalArgument, diagramCoord.NumericalValue);

                    // Both stay 0 when any coordinate is missing, so the label then shows 0 for
                    // argument and value.
                    double x = 0;
                    double y = 0;

                    if (p1.IsValid && p2.IsValid && cp.IsValid)
                    {
                        // Linear interpolation between the neighbouring points at the cursor's
                        // argument. Example: p1=(2,10), p2=(4,20), cursor X=3 gives y=15. When the
                        // cursor lies outside the series, p1 and p2 are both set, so p2.X equals
                        // p1.X only if one end point is chosen twice, and p1.Y is then used
                        // directly.
                        y = p2.X == p1.X ? p1.Y : p1.Y + (p2.Y - p1.Y) * ((cp.X - p1.X) / (p2.X - p1.X));
                        x = cp.X;
                    }
                    
                    string pattern = String.Empty;
                    // The group's position among the crosshair groups serves as the stream index
                    // for the symbol lookup, which assumes groups follow GraphStreams order.
                    int graphIndex = e.CrosshairElementGroups.IndexOf(element);

                    // At either end the symbol comes from one point; between points it is kept
                    // only when both neighbours carry the same symbol, otherwise the value is
                    // shown without one.
                    if (isForTheLastPoint)
                    {
                        pattern = GetStoredValueFromPoint(pointList, pointList.First(), graphIndex).Symbol;
                    }
                    else if (isForTheFirstPoint)
                    {
                        pattern = GetStoredValueFromPoint(pointList, pointList.Last(), graphIndex).Symbol;
                    }
                    else
                    {
                        string leftPointValueSymbol =
                            GetStoredValueFromPoint(pointList, leftPoint, graphIndex).Symbol;
                        string rightPointValueSymbol =
                            GetStoredValueFromPoint(pointList, rightPoint, graphIndex).Symbol;
                        pattern = leftPointValueSymbol == rightPointValueSymbol
                            ? rightPointValueSymbol
                            : String.Empty;
                    }

                    // Fills the {A} and {V} placeholders set in CreateNewSeries. Example: x=3.14
                    // and y=15 with an empty symbol give "3.1" and "15"; a non-empty symbol is
                    // placed before the number inside the format string.
                    string labelPattern = crosshairElement.Series.CrosshairLabelPattern;
                    if (labelPattern != null)
                    {
                        labelPattern = labelPattern.Replace("{A}", x.ToString("0.#"));
                        labelPattern = labelPattern.Replace("{V}", y.ToString(pattern + " 0.##"));
                        crosshairElement.LabelElement.Text = labelPattern;
                    }
                }
            }
        }

        /// <summary>
        /// Coordinate pair built from nullable inputs: a missing X or Y leaves that coordinate at 0
        /// and makes IsValid false, which skips interpolation.
        /// </summary>
        internal class CustomPoint
        {
            public double X { get; set; }
            public double Y { get; set; }

            public CustomPoint(double? x, double? y)
            {
                if (x.HasValue)
                {
                    X = x.Value;
                }

                if (y.HasValue)
                {
                    Y = y.Value;
                }

                IsValid = x.HasValue && y.HasValue;
            }

            public bool IsValid { get; }
        }

        /// <summary>
        /// Sets an automatic Y range from every float value in all streams, adding 15% of the span
        /// above the maximum and below a negative minimum. The minimum starts at 0, so all-positive
        /// data starts at 0. Example: values 2 to 10 give step 1.5 and range 0 to 11.5; values -4
        /// to 10 give step 2.1 and range -6.1 to 12.1.
        /// </summary>
        public void LimitGraphYRange()
        {
            decimal maxValues = decimal.MinValue;
            decimal minValues = 0;

            foreach (GStream PvStream in GraphData.GraphStreams)
            {
                foreach (Array value in PvStream.Values)
                {
                    // Column 1 of each row holds the Y value; empty or non-float values are
                    // ignored.
                    StoredValue sv = value.GetValue(1) as StoredValue;
                    
                    if (sv.Value != null && sv.IsFloat)
                    {
                        if (maxValues < sv.FloatValue)
                            maxValues = sv.FloatValue;

                        if (minValues > sv.FloatValue)
                            minValues = sv.FloatValue;
                    }
                }
            }

            XYDiagram diagram = (XYDiagram) ((ChartControl) GraphControl).Diagram;
            // A manually fixed Y range is left untouched.
            if (diagram.AxisY.WholeRange.Auto)
            {
                diagram.AxisY.WholeRange.SideMarginsValue = 0;
                double min = Convert.ToDouble(minValues);
                double max = Convert.ToDouble(maxValues);
                var step = (max - min) * 0.15; 
                diagram.AxisY.WholeRange.SetMinMaxValues(min == 0 ? min : min - step, max + step);
            }
        }

        /// <summary>
        /// Builds a series named after the stream caption and axis title, puts the X-axis unit and
        /// the unit of axis yOs into its crosshair pattern, and adds it to the chart. It becomes
        /// Createdseries for the following loadPoints call.
        /// </summary>
        internal void CreateNewSeries(GStream stream, int i, int yOs)
        {
            MeasurementGraphStreamAxis streamAxis = stream.StreamDefinition.StreamAxes[yOs];
            Createdseries = new Series(stream.StreamDefinition.Caption + " - " + GraphCreatorHelper.GetAxisTitle(streamAxis), viewType);
            Createdseries.ArgumentScaleType = ScaleType.Numerical;
            Createdseries.LabelsVisibility = DefaultBoolean.False;
            string crosshairLabelPattern = "{A} " + getAxisUnitString(stream.StreamDefinition.StreamAxes[0]) + " : {V} " + getAxisUnitString(streamAxis);
            Createdseries.CrosshairLabelPattern = crosshairLabelPattern;

            // The argument scale type that remains is TimeSpan; this assignment overrides the
            // Numerical one above.
            Createdseries.ArgumentScaleType = ScaleType.TimeSpan;

            // Known PV result keys get fixed colours; other axes keep the chart's default series
            // colour.
            var colorForPvGraph = GetColorForPvGraph(streamAxis);
            if (colorForPvGraph != null)
            {
                Createdseries.View.Color = colorForPvGraph.Value;
            }
            
            ((ChartControl)GraphControl).Series.Add(Createdseries);
        }

        /// <summary>
        /// Picks a colour by result key name; axes not tied to a MeasurementResult, and other key
        /// names, get null.
        /// </summary>
        private Color? GetColorForPvGraph(MeasurementGraphStreamAxis streamAxis)
        {
            if (streamAxis.AssociatedObject is MeasurementResult)
            {
                MeasurementResult mr = streamAxis.AssociatedObject as MeasurementResult;
                switch (mr.KeyStringName)
                {
                    case "Imeas":
                        return ColorStore.Red;
                    case "I_nom_PV":
                        return ColorStore.Green;
                    case "Pmeas":
                        return ColorStore.Pink;
                    case "P_nom_PV":
                        return ColorStore.DarkGreen;
                    case "Istc":
                        return ColorStore.Violet;
                    case "Pstc":
                        return ColorStore.Blue;
                    default:
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up unit text by concatenating the default prefix code and the unit code into one
        /// key. Returns "" when the axis has no MeasurementResult or the key is unknown.
        /// </summary>
        protected String getAxisUnitString(MeasurementGraphStreamAxis axis)
        {
            if (axis.AssociatedObject is MeasurementResult)
            {

                MeasurementResult mr = axis.AssociatedObject as MeasurementResult;
                var value = InterLayer.Common.UnitsAndPrefixes.UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(
                            mr.UnitAndPrefix.DefaultPrefix.CodedValue + mr.UnitAndPrefix.Unit.CodedValue);
                return value != null ? value.CodedUnitPrefixStr : "";
            }

            return "";
        }

        /// <summary>
        /// Configures axes for stream i and its Y axis number yOs. Axis 2 and up each get their own
        /// secondary Y axis, and an obsolete one returns before any title work. Otherwise the
        /// primary X and Y take their scale from stream axes 0 and 1. The primary Y title is
        /// cleared when i is 0 and otherwise extended with a comma and the next axis-1 title, so
        /// streams must be passed in order from 0.
        /// </summary>
        internal void setAxisTitles(GStream stream, int i, int yOs)
        {
            if (yOs >= 2)
            {
                if (stream.StreamDefinition.StreamAxes[yOs].IsObsolete)
                {
                    return;
                }

                SecAxisY = new SecondaryAxisY(stream.StreamDefinition.StreamAxes[yOs]?.Name);
                setAxisType(SecAxisY, stream.StreamDefinition.StreamAxes[yOs]);
                ((XYDiagram)((ChartControl)GraphControl).Diagram).SecondaryAxesY.Add(SecAxisY);
                GraphCreatorHelper.AddAxisTitleAndType(SecAxisY, stream.StreamDefinition.StreamAxes[yOs]);
                SecAxisY.Title.Visibility = DefaultBoolean.True;
                SecAxisY.WholeRange.AlwaysShowZeroLevel = false;
            }
            else
            {
                setAxisType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX,
                    stream.StreamDefinition.StreamAxes[0]);

                setAxisType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY, stream.StreamDefinition.StreamAxes[1]);
            }

            if (i == 0)
            {
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX.Title.Visibility = DefaultBoolean.True;
                GraphCreatorHelper.AddAxisTitleAndType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX, stream.StreamDefinition.StreamAxes[0]);
            }

            ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX.WholeRange.SideMarginsValue = 0;
            ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.WholeRange.SideMarginsValue = 0;
            ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Visibility = DefaultBoolean.True;
            ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.WholeRange.AlwaysShowZeroLevel = false;

            if (i == 0)
            {
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Text = "";
            }
            else
            {
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Text += ", ";
            }
            GraphCreatorHelper.AddAxisTitleAndType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY, stream.StreamDefinition.StreamAxes[1]);
        }

        /// <summary>
        /// Variant for graphs sharing one Y axis: yOs 1 sets up the X and Y scales and clears the Y
        /// title, and each later yOs appends ", " and its own axis title, so yOs 1 must come first.
        /// </summary>
        internal void setAxisTitlesForSingleYType(GStream stream, int i, int yOs)
        {
            if (yOs == 1)
            {
                setAxisType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX,
                    stream.StreamDefinition.StreamAxes[0]);

                setAxisType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY, stream.StreamDefinition.StreamAxes[1]);
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX.Title.Visibility = DefaultBoolean.True;
                GraphCreatorHelper.AddAxisTitleAndType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisX, stream.StreamDefinition.StreamAxes[0]);
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Text = "";
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Visibility = DefaultBoolean.True;
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.WholeRange.AlwaysShowZeroLevel = false;
            }
            else
            {
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Text += ", ";
            }
            GraphCreatorHelper.AddAxisTitleAndType(((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY,
                stream.StreamDefinition.StreamAxes[yOs],
                ((XYDiagram)((ChartControl)GraphControl).Diagram).AxisY.Title.Text);
        }

        /// <summary>
        /// Type id 36 makes the axis logarithmic with base 10, and 35 leaves it unchanged. Any
        /// other id throws, aborting axis setup.
        /// </summary>
        private void setAxisType(Axis axis, MeasurementGraphStreamAxis streamAxis)
        {
            switch (streamAxis.ValueDataType.Id)
            {
                case 35:
                    break;
                case 36:
                    axis.Logarithmic = true;
                    axis.LogarithmicBase = 10;
                    axis.WholeRange.AlwaysShowZeroLevel = false;
                    break;
                default:
                    throw new Exception("Unknown Axis type");
            }
        }

        /// <summary>
        /// Refills Createdseries from stream i, taking column 0 as the argument and column Yos as
        /// the value, both converted with ToBaseNumberValue. Rows failing IsValidValue are skipped,
        /// a null Values leaves the series empty, and fewer than two columns throws.
        /// </summary>
        public void loadPoints(int i, int Yos)
        {
            GStream stream = GraphData.GraphStreams[i];

            if (Createdseries != null)
            {
                // BeginUpdate batches the clear and the adds; EndUpdate commits them.
                Createdseries.Points.BeginUpdate();
                Createdseries.Points.Clear();

                if (stream.Values != null)
                {
                    if (stream.Values.Columns.Count < 2)
                        throw new Exception("Wrong stream point length");

                    for (int k = 0; k < stream.Values.Count; k++)
                    {
                        if (stream.Values.IsValidValue(k))
                        {
                            SeriesPoint point = new SeriesPoint((stream.Values[k].GetValue(0) as StoredValue).ToBaseNumberValue(),
                                 (stream.Values[k].GetValue(Yos) as StoredValue).ToBaseNumberValue());
                            Createdseries.Points.Add(point);
                        }
                    }
                }
                Createdseries.Points.EndUpdate();
            }
        }

        #region IDisposable Support

        private bool disposedValue = false; // Pour détecter les appels redondants

        /// <summary>
        /// Only unhooks the crosshair handler; disposedValue makes repeat calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (GraphControl != null)
                {
                    ChartControl ctrl = GraphControl as ChartControl;

                    if (ctrl != null)
                    {
                        ctrl.CustomDrawCrosshair -= ChartControlOnCustomDrawCrosshairWithInterpolation;
                    }
                }

                disposedValue = true;
            }
        }

        // Ce code est ajouté pour implémenter correctement le modèle supprimable.
        public void Dispose()
        {
            // Ne modifiez pas ce code. Placez le code de nettoyage dans Dispose(bool disposing) ci-dessus.
            Dispose(true);
        }

        #endregion

        /// <summary>
        /// Abstract step each derived creator supplies to load stream i.
        /// </summary>
        public abstract void LoadStream(int i);
    }
}
