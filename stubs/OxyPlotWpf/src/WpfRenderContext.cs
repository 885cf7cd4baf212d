// Part of the OxyPlot.Wpf stand-in (package not served here): draws what OxyPlot.Core renders (lines, polygons,
// text, clipping) onto a WPF DrawingContext.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace OxyPlot.Wpf
{
    internal class WpfRenderContext : RenderContextBase
    {
        private readonly DrawingContext dc;
        private readonly double pixelsPerDip;
        private int clipCount;

        public WpfRenderContext(DrawingContext dc, Visual owner)
        {
            this.dc = dc;
            pixelsPerDip = VisualTreeHelper.GetDpi(owner).PixelsPerDip;
        }

        public override int ClipCount => clipCount;

        /// <summary>
        /// The edge rendering mode is ignored in this stub, while OxyPlot.Wpf uses it to choose
        /// aliased or anti-aliased edges.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2 || stroke.IsInvisible() || thickness <= 0)
            {
                return;
            }

            dc.DrawGeometry(null, CreatePen(stroke, thickness, dashArray, lineJoin), CreateGeometry(points, false));
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, EdgeRenderingMode edgeRenderingMode, double[] dashArray, LineJoin lineJoin)
        {
            if (points.Count < 2)
            {
                return;
            }

            var pen = stroke.IsInvisible() || thickness <= 0 ? null : CreatePen(stroke, thickness, dashArray, lineJoin);
            dc.DrawGeometry(fill.IsInvisible() ? null : new SolidColorBrush(ToColor(fill)), pen, CreateGeometry(points, true));
        }

        /// <summary>
        /// maxSize is ignored here, so text is not clipped to it as OxyPlot.Wpf does.
        /// </summary>
        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || fill.IsInvisible())
            {
                return;
            }

            var formatted = CreateText(text, fontFamily, fontSize, fontWeight, new SolidColorBrush(ToColor(fill)));
            var dx = halign == HorizontalAlignment.Center ? -formatted.Width / 2 : halign == HorizontalAlignment.Right ? -formatted.Width : 0;
            var dy = valign == VerticalAlignment.Middle ? -formatted.Height / 2 : valign == VerticalAlignment.Bottom ? -formatted.Height : 0;
            dc.PushTransform(new TranslateTransform(p.X, p.Y));
            dc.PushTransform(new RotateTransform(rotation));
            dc.DrawText(formatted, new Point(dx, dy));
            dc.Pop();
            dc.Pop();
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }

            var formatted = CreateText(text, fontFamily, fontSize, fontWeight, Brushes.Black);
            return new OxySize(formatted.Width, formatted.Height);
        }

        public override void PushClip(OxyRect clippingRectangle)
        {
            dc.PushClip(new RectangleGeometry(new Rect(clippingRectangle.Left, clippingRectangle.Top, clippingRectangle.Width, clippingRectangle.Height)));
            clipCount++;
        }

        public override void PopClip()
        {
            dc.Pop();
            clipCount--;
        }

        private FormattedText CreateText(string text, string fontFamily, double fontSize, double fontWeight, Brush brush)
        {
            var typeface = new Typeface(new FontFamily(fontFamily ?? "Segoe UI"), FontStyles.Normal, FontWeight.FromOpenTypeWeight((int)fontWeight), FontStretches.Normal);
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize > 0 ? fontSize : 12, brush, pixelsPerDip);
        }

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(new SolidColorBrush(ToColor(stroke)), thickness)
            {
                LineJoin = lineJoin == LineJoin.Round ? PenLineJoin.Round : lineJoin == LineJoin.Bevel ? PenLineJoin.Bevel : PenLineJoin.Miter
            };
            if (dashArray != null && dashArray.Length > 0)
            {
                pen.DashStyle = new DashStyle(dashArray.Select(d => d / thickness), 0);
            }

            return pen;
        }

        private static StreamGeometry CreateGeometry(IList<ScreenPoint> points, bool closed)
        {
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(new Point(points[0].X, points[0].Y), closed, closed);
                context.PolyLineTo(points.Skip(1).Select(p => new Point(p.X, p.Y)).ToList(), true, false);
            }

            geometry.Freeze();
            return geometry;
        }

        private static Color ToColor(OxyColor c) => Color.FromArgb(c.A, c.R, c.G, c.B);
    }
}
