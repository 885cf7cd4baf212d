using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace Reports.Helper
{
    /// <summary>
    /// Draws text word-wrapped into a rectangle (like XTextFormatter) with a chosen line spacing, and can lay text out
    /// first (PrepareDrawString) to learn whether it fits and how high it is before drawing it.
    /// </summary>
    public class XTextFormatterEx2
    {
        public enum SpacingMode
        {
            /// <summary>
            /// Spacing is the distance between lines in points.
            /// </summary>
            Absolute,

            /// <summary>
            /// Spacing is a percentage of the font's line height.
            /// </summary>
            Percentage
        }

        public class LayoutOptions
        {
            public float Spacing { get; set; } = 100f;

            public SpacingMode SpacingMode { get; set; } = SpacingMode.Percentage;
        }

        private readonly XGraphics gfx;
        private readonly LayoutOptions options;
        private List<string> preparedLines;
        private XFont preparedFont;

        public XTextFormatterEx2(XGraphics gfx) : this(gfx, new LayoutOptions())
        {
        }

        public XTextFormatterEx2(XGraphics gfx, LayoutOptions options)
        {
            this.gfx = gfx;
            this.options = options ?? new LayoutOptions();
        }

        public XRect LayoutRectangle { get; set; }

        public XParagraphAlignment Alignment { get; set; } = XParagraphAlignment.Left;

        public void DrawString(string text, XFont font, XBrush brush, XRect layoutRectangle)
        {
            PrepareDrawString(text, font, layoutRectangle, out _, out _);
            DrawString(brush, XStringFormats.TopLeft);
        }

        public void DrawString(string text, XFont font, XBrush brush, RectangleF layoutRectangle)
        {
            DrawString(text, font, brush, new XRect(layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Width, layoutRectangle.Height));
        }

        /// <summary>
        /// Lays the text out in the rectangle. lastFittingChar is -1 when all of it fits, else the index of the last
        /// character that does; neededHeight is the height of the lines that fit.
        /// </summary>
        public void PrepareDrawString(string text, XFont font, XRect layoutRectangle, out int lastFittingChar, out double neededHeight)
        {
            LayoutRectangle = layoutRectangle;
            preparedFont = font;
            preparedLines = new List<string>();
            lastFittingChar = -1;
            neededHeight = 0;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            double lineHeight = LineHeight(font);
            double fontHeight = font.GetHeight();
            int consumed = 0;
            foreach (var line in Wrap(text, font, layoutRectangle.Width))
            {
                double top = preparedLines.Count * lineHeight;
                if (preparedLines.Count > 0 && top + fontHeight > layoutRectangle.Height)
                {
                    lastFittingChar = Math.Max(0, consumed - 1);
                    return;
                }
                preparedLines.Add(line.Text);
                consumed = line.End;
                neededHeight = top + fontHeight;
            }
        }

        /// <summary>
        /// Draws the text PrepareDrawString laid out into LayoutRectangle.
        /// </summary>
        public void DrawString(XBrush brush, XStringFormat format)
        {
            if (preparedLines == null)
            {
                return;
            }
            double lineHeight = LineHeight(preparedFont);
            var rect = LayoutRectangle;
            for (int i = 0; i < preparedLines.Count; i++)
            {
                string line = preparedLines[i];
                double width = gfx.MeasureString(line, preparedFont).Width;
                double x = rect.X;
                if (Alignment == XParagraphAlignment.Center)
                {
                    x += (rect.Width - width) / 2;
                }
                else if (Alignment == XParagraphAlignment.Right)
                {
                    x += rect.Width - width;
                }
                gfx.DrawString(line, preparedFont, brush, x, rect.Y + i * lineHeight, XStringFormats.TopLeft);
            }
        }

        private double LineHeight(XFont font)
        {
            return options.SpacingMode == SpacingMode.Absolute ? options.Spacing : font.GetHeight() * options.Spacing / 100.0;
        }

        private struct Line
        {
            public string Text;
            public int End;
        }

        /// <summary>
        /// Lines of the text: broken at line breaks and, where a line is wider than the width, before the word that
        /// does not fit (a word wider than the width stands alone).
        /// </summary>
        private IEnumerable<Line> Wrap(string text, XFont font, double width)
        {
            int position = 0;
            foreach (var paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                string current = string.Empty;
                int end = position;
                foreach (var word in paragraph.Split(' '))
                {
                    string candidate = current.Length == 0 ? word : current + " " + word;
                    if (current.Length > 0 && gfx.MeasureString(candidate, font).Width > width)
                    {
                        yield return new Line { Text = current, End = end };
                        candidate = word;
                    }
                    current = candidate;
                    end = position + paragraph.IndexOf(word, Math.Max(0, end - position), StringComparison.Ordinal) + word.Length;
                }
                yield return new Line { Text = current, End = end };
                position += paragraph.Length + 1;
            }
        }
    }
}
