using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using Reports.Helper;

namespace Reports
{
    /// <summary>
    /// The PDFsharp 1.x members the report code calls that PDFsharp 6 (its platform-neutral build) lacks.
    /// </summary>
    public static class PdfSharpExtensions
    {
        extension(XImage)
        {
            /// <summary>
            /// The image as a PDFsharp image (through PNG).
            /// </summary>
            public static XImage FromGdiPlusImage(Image image)
            {
                var stream = new MemoryStream();
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                return XImage.FromStream(stream);
            }
        }

        public static RectangleF ToRectangleF(this XRect rect)
        {
            return new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }

        public static PointF ToPointF(this XPoint point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }
    }
}
