using System;
using System.Drawing;

namespace Common
{
    public static class RotatedRectangle
    {
        /// <summary>
        /// The rectangle (the bounds of its corners) in the coordinates of a drawing turned by the angle (degrees) about
        /// the point, so that what is drawn there after the turn lands on the given rectangle.
        /// </summary>
        public static RectangleF GetRotatedCorners(RectangleF rectangle, float angle, PointF center)
        {
            double radians = -angle * Math.PI / 180.0;
            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);
            var corners = new[]
            {
                new PointF(rectangle.Left, rectangle.Top), new PointF(rectangle.Right, rectangle.Top),
                new PointF(rectangle.Right, rectangle.Bottom), new PointF(rectangle.Left, rectangle.Bottom)
            };
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (var corner in corners)
            {
                double dx = corner.X - center.X;
                double dy = corner.Y - center.Y;
                float x = (float)(center.X + dx * cos - dy * sin);
                float y = (float)(center.Y + dx * sin + dy * cos);
                minX = Math.Min(minX, x);
                minY = Math.Min(minY, y);
                maxX = Math.Max(maxX, x);
                maxY = Math.Max(maxY, y);
            }
            return new RectangleF(minX, minY, maxX - minX, maxY - minY);
        }
    }
}
