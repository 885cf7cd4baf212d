using System;
using System.Drawing;
using System.Linq;
using PdfSharp.Drawing;

namespace Manager.DevHelper.Utils
{
    public static class MFont
    {
        /// <summary>
        /// The PDF font style of a WinForms font style (bold, italic, underline, strikeout).
        /// </summary>
        public static XFontStyleEx ToXFontStyle(FontStyle style)
        {
            return (XFontStyleEx)(int)style;
        }

        /// <summary>
        /// The font made smaller until the text fits the width, but not below minSize. With a separator only its
        /// widest part must fit (the text may wrap there); with '\0' the whole text must fit on one line.
        /// </summary>
        public static XFont ScaleFont(double width, XGraphics gfx, XFont font, string text, char separator, float minSize)
        {
            if (string.IsNullOrEmpty(text) || width <= 0)
            {
                return font;
            }
            var parts = separator == '\0' ? new[] { text } : text.Split(separator);
            double widest = parts.Max(x => gfx.MeasureString(x, font).Width);
            if (widest <= width)
            {
                return font;
            }
            double size = Math.Max(minSize, font.Size * width / widest);
            return new XFont(font.FontFamily.Name, size, font.Style, font.PdfOptions);
        }

        /// <summary>
        /// The size (in points) of the font made smaller until the text fits the width (in pixels), but not below
        /// minSize; with a separator only its widest part must fit. The font's own size when the text fits or is empty.
        /// </summary>
        public static float ScaleFontSize(int width, Font font, string text, char separator, float minSize)
        {
            if (string.IsNullOrEmpty(text) || width <= 0)
            {
                return font.SizeInPoints;
            }
            var parts = separator == '\0' ? new[] { text } : text.Split(separator);
            double widest = parts.Max(x => System.Windows.Forms.TextRenderer.MeasureText(x, font).Width);
            if (widest <= width)
            {
                return font.SizeInPoints;
            }
            return (float)Math.Max(minSize, font.SizeInPoints * width / widest);
        }
    }
}
