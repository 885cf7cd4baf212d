// Stand-in for DevExpress.XtraCharts (DevExpress WinForms): the chart types the code uses. ChartControl is a plain
// WinForms control that draws, with GDI+, its titles, an XY diagram with numeric (linear or logarithmic) axes, axis
// titles and labels, line series on the primary or a secondary Y axis, a legend, and a crosshair that follows the
// mouse. Arguments are drawn as numbers whatever the series' ArgumentScaleType says. The chart draws what its
// collections hold each time it paints, so BeginUpdate on a point collection has nothing to hold back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// How a chart line is drawn.
    /// </summary>
    public enum DashStyle
    {
        Solid,
        Dash
    }

    public enum ViewType
    {
        Line
    }

    public enum ScaleType
    {
        Numerical,
        TimeSpan
    }

    public enum ChartTitleDockStyle
    {
        Top
    }

    public enum CrosshairLinesMode
    {
        Auto,
        Free
    }

    public enum DockCorner
    {
        LeftTop
    }

    public class ChartTitle
    {
        public ChartTitleDockStyle Dock { get; set; }
        public string Text { get; set; }
    }

    public enum AxisTitlePosition
    {
        Outside,
        Inside
    }

    public enum NumericGridAlignment
    {
        Ones
    }

    public class AxisTitle
    {
        public string Text { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
        public Font Font { get; set; }
        public AxisTitlePosition Position { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public double GridSpacing { get; set; } = 1;

        /// <summary>
        /// Ones: a grid line at every whole number (GridSpacing 1).
        /// </summary>
        public NumericGridAlignment GridAlignment
        {
            get => NumericGridAlignment.Ones;
            set => GridSpacing = 1;
        }
    }

    /// <summary>
    /// The whole range of an axis: found from the data (Auto) or set by SetMinMaxValues.
    /// </summary>
    public class WholeAxisRange
    {
        public bool AlwaysShowZeroLevel { get; set; } = true;
        public bool Auto { get; set; } = true;

        /// <summary>
        /// Space added before the least and after the greatest value of an automatic range; NaN: 5% of the span.
        /// </summary>
        public double SideMarginsValue { get; set; } = double.NaN;

        internal double Min { get; private set; }
        internal double Max { get; private set; }

        public void SetMinMaxValues(object minValue, object maxValue)
        {
            Min = Convert.ToDouble(minValue, CultureInfo.InvariantCulture);
            Max = Convert.ToDouble(maxValue, CultureInfo.InvariantCulture);
            Auto = false;
        }
    }

    /// <summary>
    /// The shown part of an axis; only its side margins are set.
    /// </summary>
    public class VisualAxisRange
    {
        public bool AutoSideMargins { get; set; } = true;
        public double StartSideMargin { get; set; }
        public double EndSideMargin { get; set; }
        /// <summary>
        /// MinValue and MaxValue are never read in this stub, so the drawn span always follows the
        /// whole range; in the real chart, setting them narrows the axis to that visible span.
        /// </summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
    }

    public class Axis
    {
        internal Axis(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public AxisTitle Title { get; } = new AxisTitle();
        public NumericScaleOptions NumericScaleOptions { get; } = new NumericScaleOptions();
        public bool Logarithmic { get; set; }
        public double LogarithmicBase { get; set; } = 10;
        public WholeAxisRange WholeRange { get; } = new WholeAxisRange();
        public VisualAxisRange VisualRange { get; } = new VisualAxisRange();
        public string VisibleInPanesSerializable { get; set; }
    }

    public class SecondaryAxisY : Axis
    {
        public SecondaryAxisY(string name) : base(name)
        {
        }
    }

    public class SecondaryAxisYCollection : List<SecondaryAxisY>
    {
        /// <summary>
        /// An axis already in the collection is not added twice.
        /// </summary>
        public new void Add(SecondaryAxisY axis)
        {
            if (!Contains(axis))
            {
                base.Add(axis);
            }
        }
    }

    public class DiagramCoordinates
    {
        public double NumericalArgument { get; internal set; }
        public double NumericalValue { get; internal set; }
    }

    public class XYDiagram : ISupportInitialize
    {
        public XYDiagram() : this(null)
        {
        }

        internal XYDiagram(ChartControl chart)
        {
            Chart = chart;
            // An argument axis does not reach down to zero on its own.
            AxisX.WholeRange.AlwaysShowZeroLevel = false;
        }

        internal ChartControl Chart { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public Axis AxisX { get; } = new Axis("Primary AxisX");
        public Axis AxisY { get; } = new Axis("Primary AxisY");
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();

        /// <summary>
        /// The argument and value (of the primary axes) at a point of the chart control.
        /// </summary>
        public DiagramCoordinates PointToDiagram(Point point)
        {
            var layout = Chart.CurrentLayout();
            return new DiagramCoordinates
            {
                NumericalArgument = layout.X.ToValue(point.X),
                NumericalValue = layout.Y.ToValue(point.Y)
            };
        }
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params object[] values)
        {
            NumericalArgument = Convert.ToDouble(argument, CultureInfo.InvariantCulture);
            Values = values.Select(a => Convert.ToDouble(a, CultureInfo.InvariantCulture)).ToArray();
        }

        public double NumericalArgument { get; }
        public double[] Values { get; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }
    }

    public class SeriesViewBase
    {
        public Color Color { get; set; } = Color.Empty;
    }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; }
    }

    public class LineSeriesView : SeriesViewBase, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The Y axis the series is drawn on; null: the diagram's primary Y axis.
        /// </summary>
        public Axis AxisY { get; set; }

        public LineStyle LineStyle { get; } = new LineStyle();
    }

    public class Series : ISupportInitialize
    {
        public Series() : this(null, ViewType.Line)
        {
        }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            // The viewType argument is ignored and every series gets a LineSeriesView. The real
            // Series creates the view that matches the given ViewType.
            View = new LineSeriesView();
        }

        public string Name { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        /// <summary>
        /// Nothing in this stub reads this, so point labels are never drawn even when it is True.
        /// The real chart draws a label beside each point in that case.
        /// </summary>
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;

        /// <summary>
        /// The crosshair label of a point: {S} the series name, {A} the argument, {V} the value; null: "{S}: {V}".
        /// </summary>
        public string CrosshairLabelPattern { get; set; }

        public SeriesViewBase View { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public bool ShowInLegend { get; set; } = true;
    }

    public class SeriesCollection : List<Series>
    {
    }

    public class ChartTitleCollection : List<ChartTitle>
    {
    }

    public class RectangleIndents
    {
        public int Left { get; set; }
    }

    public class Legend
    {
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class CrosshairFreePosition
    {
        public DockCorner DockCorner { get; set; }
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
    }

    public class CrosshairOptions
    {
        public bool ShowGroupHeaders { get; set; } = true;

        /// <summary>
        /// Where the crosshair labels are shown; null: beside the mouse.
        /// </summary>
        public CrosshairFreePosition CommonLabelPosition { get; set; }

        public CrosshairLinesMode LinesMode { get; set; }
        public bool HighlightPoints { get; set; } = true;
    }

    public class ChartOptionsPrint
    {
        public PrintSizeMode SizeMode { get; set; }
    }

    public class CrosshairLabelElement
    {
        public string Text { get; set; }
    }

    public class CrosshairElement
    {
        internal CrosshairElement(Series series, SeriesPoint point, string text)
        {
            Series = series;
            SeriesPoint = point;
            LabelElement.Text = text;
        }

        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public CrosshairLabelElement LabelElement { get; } = new CrosshairLabelElement();
    }

    public class CrosshairElementGroup
    {
        public List<CrosshairElement> CrosshairElements { get; } = new List<CrosshairElement>();
    }

    public class CustomDrawCrosshairEventArgs : EventArgs
    {
        internal CustomDrawCrosshairEventArgs(List<CrosshairElementGroup> groups)
        {
            CrosshairElementGroups = groups;
        }

        public List<CrosshairElementGroup> CrosshairElementGroups { get; }
    }

    public class AxisLabelItem
    {
        internal AxisLabelItem(Axis axis, string text)
        {
            Axis = axis;
            Text = text;
        }

        public Axis Axis { get; }
        public string Text { get; set; }
    }

    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        internal CustomDrawAxisLabelEventArgs(AxisLabelItem item)
        {
            Item = item;
        }

        public AxisLabelItem Item { get; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
        {
            Color.FromArgb(51, 102, 204), Color.FromArgb(220, 57, 18), Color.FromArgb(16, 150, 24),
            Color.FromArgb(255, 153, 0), Color.FromArgb(153, 0, 153), Color.FromArgb(0, 153, 198)
        };

        private Point? mouse;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Diagram = new XYDiagram(this);
        }

        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        private XYDiagram diagram;

        public XYDiagram Diagram
        {
            get => diagram;
            set
            {
                diagram = value;
                diagram.Chart = this;
            }
        }

        public ChartBorderOptions BorderOptions { get; } = new ChartBorderOptions();
        /// <summary>
        /// OnPaint never checks this, so the crosshair follows the mouse even when it is False. In
        /// the real chart, False turns the crosshair off.
        /// </summary>
        public DefaultBoolean CrosshairEnabled { get; set; } = DefaultBoolean.Default;
        public AnnotationRepository AnnotationRepository { get; } = new AnnotationRepository();

        /// <summary>
        /// The series the designer sets: they replace the chart's series.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set
            {
                Series.Clear();
                Series.AddRange(value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Writes the chart, as drawn on screen at its size, as an image in the given format.
        /// </summary>
        public void ExportToImage(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(BackColor);
                    OnPaint(new PaintEventArgs(graphics, new Rectangle(0, 0, bitmap.Width, bitmap.Height)));
                }
                bitmap.Save(stream, format);
            }
        }
        public Legend Legend { get; } = new Legend();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();

        public event EventHandler<CustomDrawCrosshairEventArgs> CustomDrawCrosshair;

        public event EventHandler<CustomDrawAxisLabelEventArgs> CustomDrawAxisLabel;

        /// <summary>
        /// Maps values of one axis onto pixels along the diagram.
        /// </summary>
        internal class Scale
        {
            public Axis Axis;
            public double Min;
            public double Max;
            public float From;
            public float To;

            private double Transform(double value) => Axis.Logarithmic ? Math.Log(value, Axis.LogarithmicBase) : value;

            private double Inverse(double value) => Axis.Logarithmic ? Math.Pow(Axis.LogarithmicBase, value) : value;

            public bool CanShow(double value) => !double.IsNaN(value) && !double.IsInfinity(value) && (!Axis.Logarithmic || value > 0);

            public float ToPixel(double value) => (float)(From + (Transform(value) - Transform(Min)) / (Transform(Max) - Transform(Min)) * (To - From));

            public double ToValue(float pixel) => Inverse(Transform(Min) + (pixel - From) / (To - From) * (Transform(Max) - Transform(Min)));

            /// <summary>
            /// The values that get a label and a grid line.
            /// </summary>
            public IEnumerable<double> Ticks()
            {
                if (Axis.Logarithmic)
                {
                    for (double power = Math.Floor(Transform(Min)); power <= Transform(Max) + 1e-9; power++)
                    {
                        double value = Inverse(power);
                        if (value >= Min * (1 - 1e-9))
                            yield return value;
                    }

                    yield break;
                }

                double step = Axis.NumericScaleOptions.AutoGrid || Axis.NumericScaleOptions.GridSpacing <= 0
                    ? NiceStep((Max - Min) / Math.Max(2, Math.Abs(To - From) / 60))
                    : Axis.NumericScaleOptions.GridSpacing;
                for (double value = Math.Ceiling(Min / step - 1e-9) * step; value <= Max + step * 1e-9; value += step)
                {
                    yield return Math.Abs(value) < step * 1e-9 ? 0 : value;
                }
            }

            private static double NiceStep(double rough)
            {
                double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
                double fraction = rough / magnitude;
                return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * magnitude;
            }
        }

        internal class Layout
        {
            public Rectangle Plot;
            public Scale X;
            public Scale Y;
            public Dictionary<Axis, Scale> SecondaryY = new Dictionary<Axis, Scale>();
            public Rectangle Legend;
            public float TitleBottom;
        }

        private Axis AxisOf(Series series) => (series.View as LineSeriesView)?.AxisY ?? Diagram.AxisY;

        private Color ColorOf(Series series) =>
            series.View.Color.IsEmpty ? Palette[Series.IndexOf(series) % Palette.Length] : series.View.Color;

        private static Scale CreateScale(Axis axis, IEnumerable<double> values, bool argument)
        {
            var scale = new Scale { Axis = axis };
            var shown = values.Where(a => !double.IsNaN(a) && !double.IsInfinity(a) && (!axis.Logarithmic || a > 0)).ToList();
            if (!axis.WholeRange.Auto)
            {
                scale.Min = axis.WholeRange.Min;
                scale.Max = axis.WholeRange.Max;
            }
            else
            {
                scale.Min = shown.Count == 0 ? (axis.Logarithmic ? 1 : 0) : shown.Min();
                scale.Max = shown.Count == 0 ? (axis.Logarithmic ? 10 : 1) : shown.Max();
                if (axis.WholeRange.AlwaysShowZeroLevel && !axis.Logarithmic)
                {
                    scale.Min = Math.Min(scale.Min, 0);
                    scale.Max = Math.Max(scale.Max, 0);
                }

                if (!axis.Logarithmic)
                {
                    double span = scale.Max - scale.Min;
                    if (argument && !axis.VisualRange.AutoSideMargins)
                    {
                        scale.Min -= axis.VisualRange.StartSideMargin;
                        scale.Max += axis.VisualRange.EndSideMargin;
                    }
                    else
                    {
                        double margin = double.IsNaN(axis.WholeRange.SideMarginsValue) ? span * 0.05 : axis.WholeRange.SideMarginsValue;
                        scale.Min -= margin;
                        scale.Max += margin;
                    }
                }
            }

            if (!(scale.Max > scale.Min))
            {
                double spread = scale.Max == 0 ? 1 : Math.Abs(scale.Max) * 0.1;
                scale.Min = axis.Logarithmic ? scale.Min / 10 : scale.Min - spread;
                scale.Max = axis.Logarithmic ? scale.Max * 10 : scale.Max + spread;
            }

            return scale;
        }

        private string LabelText(Axis axis, double value)
        {
            var e = new CustomDrawAxisLabelEventArgs(new AxisLabelItem(axis, value.ToString("G6", CultureInfo.CurrentCulture)));
            CustomDrawAxisLabel?.Invoke(this, e);
            return e.Item.Text;
        }

        private static bool Shown(AxisTitle title) => title.Visibility == DefaultBoolean.True && !string.IsNullOrEmpty(title.Text);

        internal Layout CurrentLayout()
        {
            using (var graphics = CreateGraphics())
            {
                return CreateLayout(graphics);
            }
        }

        private Layout CreateLayout(Graphics graphics)
        {
            var layout = new Layout();
            var area = new Rectangle(8, 8, Math.Max(1, ClientSize.Width - 16), Math.Max(1, ClientSize.Height - 16));
            float top = area.Top;
            foreach (var title in Titles.Where(a => !string.IsNullOrEmpty(a.Text)))
            {
                using (var font = new Font(Font.FontFamily, Font.Size * 1.4f, FontStyle.Bold))
                {
                    top += graphics.MeasureString(title.Text, font).Height + 4;
                }
            }

            layout.TitleBottom = top;
            var inLegend = Series.Where(a => a.ShowInLegend && Legend.Visibility != DefaultBoolean.False).ToList();
            int legendWidth = 0;
            if (inLegend.Count > 0)
            {
                legendWidth = (int)inLegend.Max(a => graphics.MeasureString(a.Name ?? "", Font).Width) + 34;
                int legendHeight = inLegend.Count * (Font.Height + 4) + 8;
                layout.Legend = new Rectangle(area.Right - legendWidth, (int)top, legendWidth, legendHeight);
                legendWidth += Math.Max(8, Legend.Margins.Left);
            }

            var secondaryAxes = Diagram.SecondaryAxesY.Where(a => Series.Any(s => AxisOf(s) == a)).ToList();
            layout.X = CreateScale(Diagram.AxisX, Series.SelectMany(a => a.Points).Select(a => a.NumericalArgument), true);
            layout.Y = CreateScale(Diagram.AxisY, ValuesOn(Diagram.AxisY), false);
            foreach (var axis in secondaryAxes)
            {
                layout.SecondaryY[axis] = CreateScale(axis, ValuesOn(axis), false);
            }

            int lineHeight = Font.Height;
            int left = area.Left + LabelWidth(graphics, layout.Y) + 6 + (Shown(Diagram.AxisY.Title) ? lineHeight + 4 : 0);
            int right = area.Right - legendWidth - layout.SecondaryY.Sum(a => LabelWidth(graphics, a.Value) + 10 + (Shown(a.Key.Title) ? lineHeight + 4 : 0));
            int bottom = area.Bottom - lineHeight - 6 - (Shown(Diagram.AxisX.Title) ? lineHeight + 4 : 0);
            layout.Plot = Rectangle.FromLTRB(left, (int)top + lineHeight / 2, Math.Max(left + 10, right), Math.Max((int)top + 10, bottom));
            layout.X.From = layout.Plot.Left;
            layout.X.To = layout.Plot.Right;
            foreach (var scale in new[] { layout.Y }.Concat(layout.SecondaryY.Values))
            {
                scale.From = layout.Plot.Bottom;
                scale.To = layout.Plot.Top;
            }

            return layout;
        }

        private IEnumerable<double> ValuesOn(Axis axis) =>
            Series.Where(a => AxisOf(a) == axis).SelectMany(a => a.Points).SelectMany(a => a.Values);

        private int LabelWidth(Graphics graphics, Scale scale)
        {
            scale.From = 0;
            scale.To = 300;
            return (int)scale.Ticks().Select(a => graphics.MeasureString(LabelText(scale.Axis, a), Font).Width).DefaultIfEmpty(0).Max() + 2;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            var layout = CreateLayout(graphics);
            var plot = layout.Plot;

            float top = 8;
            using (var titleFont = new Font(Font.FontFamily, Font.Size * 1.4f, FontStyle.Bold))
            {
                foreach (var title in Titles.Where(a => !string.IsNullOrEmpty(a.Text)))
                {
                    var size = graphics.MeasureString(title.Text, titleFont);
                    graphics.DrawString(title.Text, titleFont, Brushes.Black, (ClientSize.Width - size.Width) / 2, top);
                    top += size.Height + 4;
                }
            }

            using (var gridPen = new Pen(Color.FromArgb(225, 225, 225)))
            {
                foreach (double tick in layout.X.Ticks())
                {
                    float x = layout.X.ToPixel(tick);
                    graphics.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    string text = LabelText(layout.X.Axis, tick);
                    var size = graphics.MeasureString(text, Font);
                    graphics.DrawString(text, Font, Brushes.Black, x - size.Width / 2, plot.Bottom + 3);
                }

                foreach (double tick in layout.Y.Ticks())
                {
                    float y = layout.Y.ToPixel(tick);
                    graphics.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    string text = LabelText(layout.Y.Axis, tick);
                    var size = graphics.MeasureString(text, Font);
                    graphics.DrawString(text, Font, Brushes.Black, plot.Left - size.Width - 3, y - size.Height / 2);
                }
            }

            graphics.DrawRectangle(Pens.Gray, plot);
            if (Shown(Diagram.AxisX.Title))
            {
                var size = graphics.MeasureString(Diagram.AxisX.Title.Text, Font);
                graphics.DrawString(Diagram.AxisX.Title.Text, Font, Brushes.Black, plot.Left + (plot.Width - size.Width) / 2, plot.Bottom + Font.Height + 8);
            }

            if (Shown(Diagram.AxisY.Title))
            {
                DrawVertical(graphics, Diagram.AxisY.Title.Text, 8, plot.Top + plot.Height / 2);
            }

            float axisLeft = plot.Right;
            foreach (var pair in layout.SecondaryY)
            {
                graphics.DrawLine(Pens.Gray, axisLeft, plot.Top, axisLeft, plot.Bottom);
                float labelWidth = 0;
                foreach (double tick in pair.Value.Ticks())
                {
                    float y = pair.Value.ToPixel(tick);
                    string text = LabelText(pair.Key, tick);
                    var size = graphics.MeasureString(text, Font);
                    labelWidth = Math.Max(labelWidth, size.Width);
                    graphics.DrawLine(Pens.Gray, axisLeft, y, axisLeft + 3, y);
                    graphics.DrawString(text, Font, Brushes.Black, axisLeft + 4, y - size.Height / 2);
                }

                axisLeft += labelWidth + 10;
                if (Shown(pair.Key.Title))
                {
                    DrawVertical(graphics, pair.Key.Title.Text, axisLeft, plot.Top + plot.Height / 2);
                    axisLeft += Font.Height + 4;
                }
            }

            var clip = graphics.Clip;
            graphics.SetClip(plot);
            foreach (var series in Series)
            {
                var yScale = ScaleOf(layout, series);
                var points = series.Points.Where(a => a.Values.Length > 0 && layout.X.CanShow(a.NumericalArgument) && yScale.CanShow(a.Values[0]))
                    .Select(a => new PointF(layout.X.ToPixel(a.NumericalArgument), yScale.ToPixel(a.Values[0]))).ToArray();
                using (var pen = new Pen(ColorOf(series), 2))
                {
                    if ((series.View as LineSeriesView)?.LineStyle.DashStyle == DashStyle.Dash)
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    if (points.Length > 1)
                        graphics.DrawLines(pen, points);
                    else if (points.Length == 1)
                        graphics.FillEllipse(new SolidBrush(pen.Color), points[0].X - 3, points[0].Y - 3, 6, 6);
                }
            }

            graphics.Clip = clip;
            if (!layout.Legend.IsEmpty)
            {
                graphics.FillRectangle(Brushes.White, layout.Legend);
                graphics.DrawRectangle(Pens.LightGray, layout.Legend);
                int y = layout.Legend.Top + 4;
                foreach (var series in Series.Where(a => a.ShowInLegend))
                {
                    using (var pen = new Pen(ColorOf(series), 2))
                    {
                        graphics.DrawLine(pen, layout.Legend.Left + 6, y + Font.Height / 2, layout.Legend.Left + 24, y + Font.Height / 2);
                    }

                    graphics.DrawString(series.Name, Font, Brushes.Black, layout.Legend.Left + 28, y);
                    y += Font.Height + 4;
                }
            }

            if (mouse.HasValue && plot.Contains(mouse.Value))
            {
                DrawCrosshair(graphics, layout, mouse.Value);
            }
        }

        private Scale ScaleOf(Layout layout, Series series) =>
            layout.SecondaryY.TryGetValue(AxisOf(series), out var scale) ? scale : layout.Y;

        private void DrawVertical(Graphics graphics, string text, float x, float centerY)
        {
            var size = graphics.MeasureString(text, Font);
            var state = graphics.Save();
            graphics.TranslateTransform(x, centerY + size.Width / 2);
            graphics.RotateTransform(-90);
            graphics.DrawString(text, Font, Brushes.Black, 0, 0);
            graphics.Restore(state);
        }

        /// <summary>
        /// The crosshair: per series the point nearest the mouse's argument, one group of labels that the
        /// CustomDrawCrosshair handlers may change, an argument line and the highlighted points.
        /// </summary>
        private void DrawCrosshair(Graphics graphics, Layout layout, Point location)
        {
            double argument = layout.X.ToValue(location.X);
            var group = new CrosshairElementGroup();
            foreach (var series in Series.Where(a => a.Points.Count > 0))
            {
                var point = series.Points.OrderBy(a => Math.Abs(a.NumericalArgument - argument)).First();
                string value = point.Values.Length > 0 ? point.Values[0].ToString("G6", CultureInfo.CurrentCulture) : "";
                string text = (series.CrosshairLabelPattern ?? "{S}: {V}").Replace("{S}", series.Name)
                    .Replace("{A}", point.NumericalArgument.ToString("G6", CultureInfo.CurrentCulture)).Replace("{V}", value);
                group.CrosshairElements.Add(new CrosshairElement(series, point, text));
            }

            if (group.CrosshairElements.Count == 0)
                return;
            var groups = new List<CrosshairElementGroup> { group };
            CustomDrawCrosshair?.Invoke(this, new CustomDrawCrosshairEventArgs(groups));

            float lineX = CrosshairOptions.LinesMode == CrosshairLinesMode.Free ? location.X : layout.X.ToPixel(group.CrosshairElements[0].SeriesPoint.NumericalArgument);
            graphics.DrawLine(Pens.DimGray, lineX, layout.Plot.Top, lineX, layout.Plot.Bottom);
            if (CrosshairOptions.HighlightPoints)
            {
                foreach (var element in group.CrosshairElements.Where(a => a.SeriesPoint.Values.Length > 0))
                {
                    var scale = ScaleOf(layout, element.Series);
                    if (scale.CanShow(element.SeriesPoint.Values[0]))
                    {
                        float x = layout.X.ToPixel(element.SeriesPoint.NumericalArgument);
                        float y = scale.ToPixel(element.SeriesPoint.Values[0]);
                        graphics.DrawEllipse(new Pen(ColorOf(element.Series), 2), x - 4, y - 4, 8, 8);
                    }
                }
            }

            var lines = new List<(string Text, Color? Color)>();
            foreach (var item in groups)
            {
                if (CrosshairOptions.ShowGroupHeaders && item.CrosshairElements.Count > 0)
                    lines.Add((item.CrosshairElements[0].SeriesPoint.NumericalArgument.ToString("G6", CultureInfo.CurrentCulture), null));
                lines.AddRange(item.CrosshairElements.Select(a => (a.LabelElement.Text ?? "", (Color?)ColorOf(a.Series))));
            }

            float width = lines.Max(a => graphics.MeasureString(a.Text, Font).Width) + 22;
            float height = lines.Count * (Font.Height + 2) + 6;
            var position = CrosshairOptions.CommonLabelPosition;
            var box = position != null
                ? new RectangleF(layout.Plot.Left + position.OffsetX, layout.Plot.Top + position.OffsetY, width, height)
                : new RectangleF(location.X + 12, location.Y - height - 6, width, height);
            if (box.Right > ClientSize.Width)
                box.X = Math.Max(0, location.X - width - 12);
            if (box.Top < 0)
                box.Y = location.Y + 12;
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(235, 255, 255, 240)), box);
            graphics.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
            float lineY = box.Top + 3;
            foreach (var line in lines)
            {
                if (line.Color.HasValue)
                {
                    using (var brush = new SolidBrush(line.Color.Value))
                    {
                        graphics.FillRectangle(brush, box.Left + 5, lineY + Font.Height / 2 - 4, 8, 8);
                    }
                }

                graphics.DrawString(line.Text, Font, Brushes.Black, box.Left + 17, lineY);
                lineY += Font.Height + 2;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouse = null;
            Invalidate();
        }
    }
}

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode
    {
        None,
        Zoom
    }
}
