// Stand-in for the DevExpress.XtraCharts annotation and border types that report pages set in their designer code
// (text annotations anchored on the chart, the chart's border); they hold what is set.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum AnnotationConnectorStyle
    {
        Line,
        None
    }

    public class ChartBorderOptions
    {
        public Color Color { get; set; } = Color.Empty;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class RectangleIndentsAll : RectangleIndents
    {
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public class ChartAnchorPoint
    {
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class FreePosition
    {
        public RectangleIndentsAll InnerIndents { get; } = new RectangleIndentsAll();
        public RectangleIndentsAll OuterIndents { get; } = new RectangleIndentsAll();
    }

    public class AnnotationBorder
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public abstract class Annotation : ISupportInitialize
    {
        public string Name { get; set; }
        public ChartAnchorPoint AnchorPoint { get; set; }
        public FreePosition ShapePosition { get; set; }
        public bool AutoHeight { get; set; }
        public bool AutoWidth { get; set; }
        public AnnotationBorder Border { get; } = new AnnotationBorder();
        public AnnotationConnectorStyle ConnectorStyle { get; set; }
        public RectangleIndentsAll Padding { get; } = new RectangleIndentsAll();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TextAnnotation : Annotation
    {
        public string Text { get; set; }
    }

    public class AnnotationRepository : List<Annotation>
    {
    }
}
