/*
 * Builds a rounded-rectangle Region from four quarter-circle arcs, and falls back to a plain
 * rectangle when the corners would not fit.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Manager.DevHelper
{
    public static class GraphicsExtension
    {
        /// <summary>
        /// A rectangle of the given size with rounded corners.
        /// </summary>
        public static Region GetRoundedRegion(int width, int height, int radius = 6)
        {
            int d = radius * 2;
            using (var path = new GraphicsPath())
            {
                // With radius 6 the diameter is 12, so a 10 by 40 size gets a plain rectangle
                // instead of overlapping arcs.
                if (width <= d || height <= d)
                {
                    path.AddRectangle(new Rectangle(0, 0, width, height));
                    return new Region(path);
                }
                path.AddArc(0, 0, d, d, 180, 90);
                // The -1 keeps the right and bottom arcs inside the width and height.
                path.AddArc(width - d - 1, 0, d, d, 270, 90);
                path.AddArc(width - d - 1, height - d - 1, d, d, 0, 90);
                path.AddArc(0, height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                return new Region(path);
            }
        }
    }
}
