using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Manager.DevHelper
{
    /// <summary>
    /// Exports a grid or list control to PDF pages of a given size, as a table: a header row with the visible
    /// columns' captions, then the rows (a cell's text on as many lines as it has), as many as fit on a page,
    /// continued on the next page.
    /// </summary>
    public class PrintHelper : IDisposable
    {
        private const double Margin = 2;

        public string FontName { get; set; } = "Segoe UI";

        /// <summary>
        /// The control's content as a PDF (stream at its start); the page size is the given size in points (custom
        /// paper), or the paper kind's size.
        /// </summary>
        public Stream ExportToPdf(Control control, PaperKind paperKind, Size size)
        {
            var pageSize = paperKind == PaperKind.Custom ? new XSize(size.Width, size.Height) : PaperSize(paperKind);
            List<string> headers;
            List<double> widths;
            List<string[]> rows;
            Read(control, out headers, out widths, out rows);

            var stream = new MemoryStream();
            using (var document = new PdfDocument())
            {
                var font = new XFont(FontName, Math.Max(1f, control.Font.SizeInPoints));
                double rowHeight = font.GetHeight() + 2 * Margin;
                double scale = widths.Sum() > 0 ? pageSize.Width / widths.Sum() : 1;
                int index = 0;
                do
                {
                    var page = document.AddPage();
                    page.Width = XUnit.FromPoint(pageSize.Width);
                    page.Height = XUnit.FromPoint(pageSize.Height);
                    using (var gfx = XGraphics.FromPdfPage(page))
                    {
                        DrawRow(gfx, font, headers.ToArray(), widths, scale, 0, rowHeight, true);
                        // A row is as high as its cell with the most lines; a page takes the rows that fit (at least one).
                        double top = rowHeight;
                        for (bool first = true; index < rows.Count; first = false, index++)
                        {
                            double height = rows[index].Max(x => Lines(x)) * font.GetHeight() + 2 * Margin;
                            if (!first && top + height > pageSize.Height)
                            {
                                break;
                            }
                            DrawRow(gfx, font, rows[index], widths, scale, top, height, false);
                            top += height;
                        }
                    }
                }
                while (index < rows.Count);
                document.Save(stream, false);
            }
            stream.Position = 0;
            return stream;
        }

        private static int Lines(string text)
        {
            return string.IsNullOrEmpty(text) ? 1 : text.Split('\n').Length;
        }

        private static void DrawRow(XGraphics gfx, XFont font, string[] cells, List<double> widths, double scale, double top, double height, bool header)
        {
            double x = 0;
            for (int i = 0; i < widths.Count; i++)
            {
                var rect = new XRect(x, top, widths[i] * scale, height);
                if (header)
                {
                    gfx.DrawRectangle(XBrushes.LightGray, rect);
                }
                gfx.DrawRectangle(XPens.Gray, rect);
                var text = i < cells.Length ? cells[i] ?? string.Empty : string.Empty;
                string[] lines = text.Replace("\r", string.Empty).Split('\n');
                for (int n = 0; n < lines.Length; n++)
                {
                    gfx.DrawString(lines[n], font, XBrushes.Black, new XRect(rect.X + Margin, rect.Y + Margin + n * font.GetHeight(), Math.Max(1, rect.Width - 2 * Margin), font.GetHeight()), XStringFormats.TopLeft);
                }
                x += rect.Width;
            }
        }

        /// <summary>
        /// The visible columns (caption, width) and the rows' shown texts of a grid; the nodes' texts of a tree, one
        /// column.
        /// </summary>
        private static void Read(Control control, out List<string> headers, out List<double> widths, out List<string[]> rows)
        {
            headers = new List<string>();
            widths = new List<double>();
            rows = new List<string[]>();
            if (control is DataGridView grid)
            {
                var columns = grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).ToList();
                headers.AddRange(columns.Select(x => x.HeaderText));
                widths.AddRange(columns.Select(x => (double)x.Width));
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!row.IsNewRow && row.Visible)
                    {
                        rows.Add(columns.Select(x => row.Cells[x.Index].FormattedValue?.ToString()).ToArray());
                    }
                }
            }
            else if (control is TreeView tree)
            {
                headers.Add(string.Empty);
                widths.Add(tree.Width);
                AddNodes(tree.Nodes, 0, rows);
            }
            else
            {
                headers.Add(string.Empty);
                widths.Add(control.Width);
                rows.Add(new[] { control.Text });
            }
        }

        private static void AddNodes(TreeNodeCollection nodes, int level, List<string[]> rows)
        {
            foreach (TreeNode node in nodes)
            {
                rows.Add(new[] { new string(' ', level * 4) + node.Text });
                AddNodes(node.Nodes, level + 1, rows);
            }
        }

        private static XSize PaperSize(PaperKind paperKind)
        {
            return paperKind == PaperKind.Letter ? new XSize(612, 792) : new XSize(595, 842);
        }

        public void Dispose()
        {
        }
    }
}
