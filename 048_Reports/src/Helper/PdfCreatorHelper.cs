/*
 * Turns a wizard-driven certificate page into PDFsharp drawing calls: stored wizard values are
 * drawn at the positions of the WinForms and DevExpress controls that show them, and table rows
 * are drawn from a DataTable one page-sized slice at a time. Grids and tree lists are first
 * exported to PDF by DevExpress. Each exported page is then placed as a form on a fresh output
 * page, and the page's control texts are drawn over it. Every position is a control coordinate in
 * pixels plus the print settings' OffsetX/OffsetY, multiplied by CorrX/CorrY to give page units.
 * The static fields fontSize, fontStyle and textPosition are shared by all instances and all
 * methods, and each control overwrites them before it is drawn. In wizard-ID print mode, each
 * control's red Tag text is drawn instead of its value.
 */
namespace Reports.Helper
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraTreeList;
    using Manager.AppUtility;
    using Manager.Database.GUIDataHelper;
    using Manager.DevHelper;
    using Manager.DevHelper.AdvancedGUI;
    using Manager.DevHelper.Utils;
    using Manager.Util;
    using PdfSharp.Drawing;
    using PdfSharp.Drawing.Layout;
    using PdfSharp.Pdf;
    using Reports.CustomControls;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the report page info and the certificate page. It reads stored values, page index and
    /// controls from the certificate page. It reads IsTextPositionConsider and parameter
    /// definitions from the report info.
    /// </summary>
    public class PdfCreatorHelper : IDisposable
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfCreatorHelper"/> class.
        /// </summary>
        /// <param name="_ireportInfo"> The ireport info.</param>
        public PdfCreatorHelper(ReportPageInfo _ireportInfo, Interfaces.ICertificatePage _certificatePage)
        {
            // Kept for the IsTextPositionConsider switch and for parameter lookups in the DateEdit
            // branch of generatePDFTexts.
            this.iReportInfo = _ireportInfo;
            // Everything page-related comes from this object: the stored wizard data, the page
            // index, the saved-by-page values and the page added for each exported grid or tree
            // page. The grid and tree methods also cast it to CertificatePage to read its Controls
            // and StartIndex, so a different ICertificatePage implementation throws there.
            this.certificatePage = _certificatePage;
        }

        #endregion Public Constructors

        #region Private Fields

        // PDFsharp finds its fonts through the resolver, which is set before the fonts below are made.
        private static readonly bool fontResolverSet = PdfFontResolver.Register();
        /// <summary>
        /// Face used by almost every XFont built in this class. The exceptions are the Wingdings 2
        /// check mark and the Arial Narrow text of controls whose name starts with "c_".
        /// </summary>
        private static string fontName = "Segoe UI";
        /// <summary>
        /// Unicode encoding lets characters outside the basic Latin range be written. It is passed
        /// to every XFont created here.
        /// </summary>
        private static XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Default);
        private static XFont gridFont = new XFont(fontName, 8, XFontStyleEx.Italic, options);
        private static XFont watermarkfont = new XFont("Helvetica", 100, XFontStyleEx.Regular, options);
        /// <summary>
        /// Check marks are drawn as the character "P" in this font, never as the ✓ character
        /// itself.
        /// </summary>
        private static XFont fontWingdings = new XFont("Wingdings 2", 10, XFontStyleEx.Bold, options);
        /// <summary>
        /// Static and shared by every instance. It holds the alignment of the control drawn most
        /// recently and is read by later drawing calls, including the wizard-ID branch of
        /// generateTableTexts. That branch never sets it, so it inherits whatever value was left
        /// behind.
        /// </summary>
        private static XParagraphAlignment textPosition = XParagraphAlignment.Left;
        /// <summary>
        /// Set from each editor's Font.Size just before that editor is drawn. Because it is static,
        /// a control that does not set it, such as a non-BaseEdit handled by generatePDFTexts, uses
        /// the size left by the previous editor.
        /// </summary>
        private static double fontSize;
        /// <summary>
        /// Only generatePDFTexts sets this, from a BaseEdit's Font.Style. It feeds the scaled fonts
        /// of the single-line, DateEdit and RotatedTextEdit branches.
        /// </summary>
        private static XFontStyleEx fontStyle;
        private ReportPageInfo iReportInfo;
        private Interfaces.ICertificatePage certificatePage;

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Generates the table texts
        /// </summary>
        /// <param name="tablePanel">The table panel</param>
        /// <param name="rowPanel">The row panel.</param>
        /// <param name="gfx">The graphics</param>
        /// <param name="printSettings">The print settings</param>
        /// <param name="wizardTable">The table with data.</param>
        /// <param name="startIndex">The start index</param>
        /// <returns>Return the next index of table</returns>
        public int generateTableTexts(PanelControl tablePanel, PanelControl rowPanel, XGraphics gfx,
            PdfPrintSettings printSettings, WData.WizardTable wizardTable, int startIndex)
        {
            // A missing table returns 0, not startIndex plus rowPerPage, so the caller gets 0 as
            // the next index.
            if (wizardTable == null)
            {
                return 0; //Nothing to print
            }
            double rowHeight = 0;
            // The table panel's Tag is a semicolon-separated string whose second field is the
            // number of rows per page. A Tag with no second field, or with a non-numeric one,
            // throws here.
            int rowPerPage = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
            // The panel's height is split evenly among the rows. For example, a height of 200 with
            // "…;5" in the Tag gives a rowHeight of 40 pixels.
            rowHeight = (double)tablePanel.Size.Height / rowPerPage;
            // Base italic font at the size from the print settings. Each cell's font is derived
            // from it through MFont.ScaleFont.
            XFont grp = new XFont(fontName, printSettings.Font.Size, XFontStyleEx.Italic, options);
            // Row editors are positioned relative to the table panel, so the panel's Left and Top
            // are added to every cell coordinate below.
            int rowPanelLocationLeft = tablePanel.Left;
            int rowPanelLocationTop = tablePanel.Top;
            double yPos = 0;
            int rowCount = 0;
            // Clamps the slice to the rows that exist. With startIndex 10, rowPerPage 10 and 14
            // rows, endindex is 14 and rows 10 to 13 are drawn.
            int endindex = Math.Min(startIndex + rowPerPage, wizardTable.Table.Rows.Count);
            int alignmentLeft = 0;
            // Lines are spaced at 90 percent, tighter than the formatter's normal spacing, so
            // wrapped cell text stays inside the row height.
            var layoutOptions = new XTextFormatterEx2.LayoutOptions
            {
                Spacing = 90f,
                SpacingMode = XTextFormatterEx2.SpacingMode.Percentage
            };
            XTextFormatterEx2 tf = new XTextFormatterEx2(gfx, layoutOptions);
            // Wizard-ID mode draws one line of red bold Tag captions at the row editors'
            // positions, with no data rows. It still returns the index of the following slice.
            if (printSettings.IsWizardIdPrint)//WizardId printing
            {
                // The cast in the foreach makes every child of the row panel a BaseEdit. Any other
                // control type in the panel throws an InvalidCastException.
                foreach (BaseEdit editor in rowPanel.Controls)
                {
                    fontSize = editor.Font.Size;
                    string txtTag = editor.Tag.ToString();

                    XFont grp2 = new XFont(fontName, fontSize, XFontStyleEx.Bold, options);

                    // The X coordinate adds a fixed 3-pixel inset. Every size is multiplied by
                    // CorrX or CorrY to go from screen pixels to PDF units.
                    XRect dummyRect = new XRect((editor.Bounds.Left + rowPanelLocationLeft + 3) * printSettings.CorrX,
                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                        (editor.Bounds.Height) * printSettings.CorrY);
                    tf.Alignment = textPosition;
                    tf.DrawString(txtTag, grp2, XBrushes.Red, dummyRect);

                }

                return (startIndex + rowPerPage);
            }
            // Normal printing: each row of the slice is drawn one rowHeight below the previous
            // one.
            for (int i = startIndex; i < endindex; i++)//Normal printing
            {
                // The offset uses rowCount, which restarts at 0 on each call, not the absolute
                // index i. So the first row of every slice sits at the top of the table panel:
                // with rowHeight 40, the third row of a slice gets yPos 80.
                yPos = rowHeight * rowCount;

                // The row background highlight applies only to tables that carry a RowSourceType
                // column.
                if (wizardTable.Table.Columns.Contains("RowSourceType"))
                {
                    // The "as int?" test is true only for a boxed int of 1. DBNull, another
                    // numeric type such as long, or a string "1" all leave the row without a
                    // background.
                    if (wizardTable.Table.Rows[i]["RowSourceType"] as int? == 1)
                    {
                        // Alpha 150 makes the AliceBlue band partly transparent.
                        XColor bgColor = XColor.FromArgb(150, System.Drawing.Color.AliceBlue.R, System.Drawing.Color.AliceBlue.G, System.Drawing.Color.AliceBlue.B);
                        XSolidBrush brush = new XSolidBrush(bgColor);
                        // The band spans the row panel's width and one full rowHeight at the row's
                        // yPos, and it is drawn before the cells so the text lies on top of it.
                        gfx.DrawRectangle(new XPen(bgColor), brush,
                            new XRect((rowPanel.Bounds.Left + rowPanelLocationLeft + rowPanel.Margin.Left) * printSettings.CorrX, (yPos + rowPanelLocationTop) * printSettings.CorrY,
                            (rowPanel.Bounds.Width - rowPanel.Margin.Right) * printSettings.CorrX, rowHeight * printSettings.CorrY));
                    }
                }

                // Each editor of the row panel stands for one column. Its Tag holds the DataTable
                // column name.
                foreach (BaseEdit editor in rowPanel.Controls)
                {
                    fontSize = editor.Font.Size;
                    string tableFieldsEditorCaption = editor.Tag as string;
                    // DataColumnCollection's string indexer returns null for an unknown name, so
                    // an editor whose Tag matches no column is skipped by the next check.
                    DataColumn tableFieldsEditorColumn = wizardTable.Table.Columns[tableFieldsEditorCaption];
                    //if not hidden column
                    if (tableFieldsEditorColumn != null && !tableFieldsEditorColumn.ExtendedProperties.Contains("Visible"))
                    {
                        object content = wizardTable.Table.Rows[i][tableFieldsEditorColumn.ColumnName];
                        // DBNull.Value.ToString() is an empty string, so null, DBNull and empty
                        // cells are all skipped here and leave the cell blank.
                        if (string.IsNullOrEmpty(content?.ToString()) || editor == null || content == null)
                        {
                            continue;
                        }
                        // Alignment comes from the editor's horizontal alignment. The result is
                        // also written to the shared static field.
                        textPosition = MXParagraphAlignment.ConvertToXParagraphAlignment(editor.Properties.Appearance.TextOptions.HAlignment);
                        // Centred text gets no left margin, so centring uses the full cell width.
                        // Left or right aligned text is shifted by the editor's Margin.Left.
                        alignmentLeft = textPosition != XParagraphAlignment.Center ? editor.Margin.Left : 0;
                        // This is an exact type comparison, so a subclass of ComboBoxEdit does not
                        // take this branch. It falls through to the DateEdit and CheckEdit tests
                        // and, if it matches neither, is not drawn.
                        if (editor.GetType() == typeof(ComboBoxEdit))
                        {
                            if (content != DBNull.Value)
                            {
                                // A cell holding "✓" is printed as "P" in Wingdings 2, centred in
                                // the cell rectangle, and the rest of the cell handling is
                                // skipped.
                                if ((string)content == "✓")
                                {
                                    gfx.DrawString("P",
                                        fontWingdings, XBrushes.Black, new XRect(
                                        (editor.Bounds.Left + rowPanelLocationLeft + editor.Margin.Left) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                        (editor.Bounds.Height * printSettings.CorrY)), XStringFormats.Center);
                                    continue;
                                }
                                // The cell font is derived from grp for the cell width in page
                                // units and the text to draw. The separator argument is a space.
                                XFont tableFieldFont = MFont.ScaleFont(editor.Bounds.Width * printSettings.CorrX, gfx, grp, content?.ToString(), ' ', 5.9f);

                                XRect dummyRect = new XRect((editor.Bounds.Left + rowPanelLocationLeft + alignmentLeft) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                        (editor.Bounds.Height) * printSettings.CorrY);
                                tf.Alignment = textPosition;

                                // PrepareDrawString lays the text out in the rectangle and
                                // reports, through charfitted and charHeight, how much of it fits
                                // and the line height.
                                tf.PrepareDrawString((string)content, tableFieldFont, dummyRect, out int charfitted, out double charHeight);
                                // When the first layout fits characters, the rectangle is widened
                                // one unit at a time, up to six times, and laid out again after
                                // each step. The loop stops early if charfitted turns negative. A
                                // cell 50 units wide can therefore end at up to 56.
                                if (charfitted > 0)
                                {
                                    for (int j = 0; j < 6; j++)
                                    {
                                        dummyRect.Width += 1;
                                        tf.PrepareDrawString((string)content, tableFieldFont, dummyRect, out charfitted, out charHeight);
                                        if (charfitted < 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // Rebuilds the rectangle with the height reported by the last
                                // layout pass.
                                dummyRect = new XRect(dummyRect.X, dummyRect.Y, dummyRect.Width, charHeight);
                                // Draws the text prepared by the last PrepareDrawString call, in a
                                // near-black grey brush and top-left aligned.
                                tf.DrawString(new XSolidBrush(XColor.FromGrayScale(0.01)), XStringFormats.TopLeft);
                            }
                            else
                            {

                                XFont tableFieldFont = MFont.ScaleFont(editor.Bounds.Width * printSettings.CorrX, gfx, grp, content?.ToString(), ' ', 5.9f);
                                tf.LayoutRectangle = new XRect((editor.Bounds.Left + rowPanelLocationLeft + alignmentLeft) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                        (editor.Bounds.Height) * printSettings.CorrY);
                                tf.Alignment = textPosition;
                                tf.DrawString(content?.ToString(), tableFieldFont, XBrushes.Black,
                                    new XRect((editor.Bounds.Left + rowPanelLocationLeft + alignmentLeft) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                        (editor.Bounds.Height) * printSettings.CorrY));

                            }
                        }
                        else if (editor.GetType() == typeof(DateEdit))
                        {
                            // The cell text is parsed with the current culture. Text that does not
                            // parse as a date leaves the cell blank, without an error.
                            if (DateTime.TryParse(content.ToString(), out DateTime date))
                            {
                                // The parsed date is reformatted with the editor's DisplayFormat
                                // string, so the PDF shows the same format as the editor.
                                string DatecontentFormat = date.ToString(editor.Properties.DisplayFormat.FormatString);
                                // The font size is chosen from the raw cell text, not from the
                                // reformatted date string that is drawn.
                                XFont tableFieldFont = MFont.ScaleFont(editor.Bounds.Width * printSettings.CorrX, gfx, grp, content?.ToString(), ' ', 5.9f);
                                tf.LayoutRectangle = new XRect((editor.Bounds.Left + rowPanelLocationLeft + alignmentLeft) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                        (editor.Bounds.Height) * printSettings.CorrY);
                                tf.Alignment = textPosition;
                                tf.DrawString(DatecontentFormat, tableFieldFont, XBrushes.Black,
                                    new XRect((editor.Bounds.Left + rowPanelLocationLeft + alignmentLeft) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                        (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                        (editor.Bounds.Height) * printSettings.CorrY));

                            }
                        }
                        else if (editor is CheckEdit && content.ToString().Equals(bool.TrueString))
                        {
                            gfx.DrawString("P", fontWingdings, XBrushes.Black, new XRect(
                                    (editor.Bounds.Left + rowPanelLocationLeft + alignmentLeft) * printSettings.CorrX,
                                        ((yPos + rowPanelLocationTop + editor.Margin.Top) * printSettings.CorrY),
                                    (editor.Bounds.Width - editor.Margin.Right) * printSettings.CorrX,
                                    (editor.Bounds.Height) * printSettings.CorrY), XStringFormats.Center);
                        }
                    }
                }
                // Advances the row position only after all editors of the row have been drawn.
                rowCount++;
            }

            // Always returns startIndex plus rowPerPage, even when the slice was shorter. With 14
            // rows, startIndex 10 and 10 rows per page, it returns 20, which is past the last row.
            return (startIndex + rowPerPage);
        }

        /// <summary>
        /// Creates the pages from grid view.
        /// </summary>
        /// <param name="referencedPage">Refernced page</param>
        /// <param name="pdfDoc">The PDF document.</param>
        /// <param name="prSettings">The print settings</param>
        /// <param name="abg_gridControl1">The grid control</param>
        /// <param name="containerRect">The containerRect</param>
        public void CreatePdfPagesFromGridView(PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings, GridControl abg_gridControl1, Rectangle containerRect)
        {
            // Declared outside the PrintHelper block because the exported stream is read after the
            // helper has been disposed.
            Stream pdfStream = null;
            using (var ph = new PrintHelper())
            {
                // The grid is made visible before the early-return checks, so it stays visible
                // even when nothing is exported.
                abg_gridControl1.Visible = true;

                // A grid without a data source produces no pages at all, not even an empty
                // background page.
                if (abg_gridControl1.DataSource == null)
                {
                    return;
                }
                // An empty DataTable also produces no pages. Other data source types skip the row
                // check and are always exported.
                if (abg_gridControl1.DataSource is System.Data.DataTable && (abg_gridControl1.DataSource as System.Data.DataTable).Rows.Count == 0)
                {
                    return;
                }

                // The custom paper size equals the container's size, so each exported page matches
                // the area it is drawn into on the certificate page.
                pdfStream = ph.ExportToPdf(abg_gridControl1, System.Drawing.Printing.PaperKind.Custom, containerRect.Size);
            }

            // Loads the whole export once, so each of its pages can be split off below.
            using (var processor0 = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                processor0.LoadDocument(pdfStream);

                // Each exported page produces one new output page. Two exported pages mean two
                // certificate pages, each carrying the page texts.
                for (int i = 0; i < processor0.Document.Pages.Count; i++)
                {
                    using (var partProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        // Each page is copied into a single-page document of its own, because
                        // createPagesFromPdfViewer places the saved document as a form, and an
                        // XPdfForm shows its first page by default.
                        partProcessor.CreateEmptyDocument();
                        partProcessor.Document.Pages.Add(processor0.Document.Pages[i]);
                        // A new page is added from the referenced page and the certificate page.
                        // The graphics object is disposed after that page is finished, before the
                        // next one is started.
                        using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this.certificatePage)))
                        {
                            // The grid image is drawn first and the control texts afterwards, so
                            // the texts lie on top of the grid.
                            createPagesFromPdfViewer(partProcessor, containerRect, prSettings, gfx);
                            generatePDFTexts(((CertificatePage)this.certificatePage).Controls, gfx, prSettings, ((CertificatePage)this.certificatePage).StartIndex);
                        }
                    }
                }
            }
            // The stream is closed only after every page has been split off, because processor0
            // loaded its content from it.
            pdfStream.Close();
            pdfStream.Dispose();
        }

        /// <summary>
        /// Creates the pages from tree list.
        /// </summary>
        /// <param name="referencedPage">Refernced page</param>
        /// <param name="pdfDoc">The PDF document.</param>
        /// <param name="prSettings">The print settings</param>
        /// <param name="treeList1">The tree list</param>
        /// <param name="tvDataSourceTemp">The tree view data.</param>
        public void CreatePdfPagesFromTreeList(PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings, TreeList treeList1, ListTreeViewData tvDataSourceTemp)
        {
            Stream pdfStream = null;
            using (var ph = new PrintHelper())
            {
                // Binds the data, shows the Name column and expands every node before export, so
                // child rows appear in the PDF as well as root rows.
                treeList1.Visible = true;
                treeList1.DataSource = tvDataSourceTemp;
                treeList1.Columns["Name"].Visible = true;
                treeList1.ExpandAll();

                // The paper size is the tree list's current size, so the exported page matches the
                // control's area.
                pdfStream = ph.ExportToPdf(treeList1, System.Drawing.Printing.PaperKind.Custom, treeList1.Size);
            }

            using (var processor0 = new DevExpress.Pdf.PdfDocumentProcessor())
            {
                processor0.LoadDocument(pdfStream);

                // Same per-page split as in the grid method: each exported page becomes its own
                // output page with the page texts drawn over it.
                for (int i = 0; i < processor0.Document.Pages.Count; i++)
                {
                    using (var partProcessor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        partProcessor.CreateEmptyDocument();
                        partProcessor.Document.Pages.Add(processor0.Document.Pages[i]);

                        using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this.certificatePage)))
                        {
                            // Places each exported page at the tree list's bounds on the page.
                            createPagesFromPdfViewer(partProcessor, (treeList1.Bounds), prSettings, gfx);
                            generatePDFTexts(((CertificatePage)this.certificatePage).Controls, gfx, prSettings, ((CertificatePage)this.certificatePage).StartIndex);
                        }
                    }
                }
            }
            pdfStream.Close();
            pdfStream.Dispose();
        }

        /// <summary>
        /// Creates the pages from PDF viewer.
        /// </summary>
        /// <param name="processor">The processor</param>
        /// <param name="rect">The rect</param>
        /// <param name="printSettings">The print settings</param>
        /// <param name="gfx">The graphics</param>
        public void createPagesFromPdfViewer(DevExpress.Pdf.PdfDocumentProcessor processor, Rectangle rect, PdfPrintSettings printSettings, XGraphics gfx)
        {
            XImage img = null;

            // Holds the single-page PDF only while it is placed on the page. The block's trailing
            // semicolon is an empty statement.
            using (Stream imgStream = new MemoryStream())
            {

                // The processor writes its document into the memory stream, which must then be
                // rewound before PDFsharp reads it. Position = 0 and Seek to the beginning both do
                // this.
                processor.SaveDocument(imgStream);
                imgStream.Position = 0;
                imgStream.Seek(0, SeekOrigin.Begin);
                // TestPdfFile returns the PDF version, or 0 when the data is not a PDF. If the
                // check fails, img stays null and nothing is drawn.
                if (PdfSharp.Pdf.IO.PdfReader.TestPdfFile(imgStream) > 0)
                {
                    // As an XPdfForm, the page is placed as vector content and is not rasterised.
                    img = XPdfForm.FromStream(imgStream);
                }

                if (img != null)
                {
                    Point tempPoint = rect.Location;
                    // The image fills the target rectangle with one extra pixel at the top.
                    // Example: a rectangle at (10, 20) sized 300×100, offsets (5, 5) and CorrX =
                    // CorrY = 0.75 gives x 11.25, y 19.5, width 225 and height 75.
                    gfx.DrawImage(img, new XRect(
                        (tempPoint.X + printSettings.OffsetX) * printSettings.CorrX,
                        (1 + tempPoint.Y + printSettings.OffsetY) * printSettings.CorrY,
                        rect.Width * printSettings.CorrX,
                        rect.Height * printSettings.CorrY));
                }
            };
        }

        /// <summary>
        /// Constructs the PDF form adds textions from the wizard page
        /// </summary>
        /// <param name="controlCollection">The control collection</param>
        /// <param name="gfx">The graphic object</param>
        /// <param name="_printSettings">The print settings</param>
        /// <param name="startIndex">The start index</param>
        public void generatePDFTexts(Control.ControlCollection controlCollection, XGraphics gfx, PdfPrintSettings _printSettings, int startIndex)
        {
            string[] tagAttributes;
            // The offsets are changed for each control, so the work is done on a deep copy and the
            // caller's settings, including those used for the next page, are left unchanged.
            PdfPrintSettings printSettings = _printSettings.DeepCopy(); //=> important: work on a deep copy to preserve main object
            // The original offsets are restored before each control, so one control's nudge never
            // carries over to the next.
            int orgOffsetX = printSettings.OffsetX;
            int orgOffsetY = printSettings.OffsetY;

            try
            {
                // Controls are drawn in collection order, so a later control overlays an earlier
                // one where they overlap.
                foreach (Control control in controlCollection)
                {
                    // Controls without a Tag, and controls whose name starts with "t_table" in any
                    // letter case, are not drawn or recursed into here. Every other name check
                    // below is case-sensitive.
                    if (control.Tag != null && !control.Name.ToLower().StartsWith("t_table"))
                    {
                        // The first Tag field is the wizard parameter id. It is compared as text
                        // with each stored value's WizardParameterId.
                        tagAttributes = ((string)control.Tag).Split(';');
                        // Takes the first stored value with that id. data is null when none
                        // exists, and some branches below then draw nothing.
                        WData.StoredData data = this.certificatePage.ReportPageInfo.WizardObject.WizardObjectData.WizardStoredData.FirstOrDefault(o => o.WizardParameterId.ToString().Equals(tagAttributes[0]));
                        // Controls named "_fixed…" go straight on, whether or not a stored value
                        // exists.
                        if (!control.Name.StartsWith("_fixed")) // don't check for fixed element
                        {
                            if (data?.Value == null)
                            {
                                // Outside wizard-ID mode, a non-panel control without a stored
                                // value looks for a value saved for this page index under the same
                                // parameter id.
                                if (!printSettings.IsWizardIdPrint && !(control is PanelControl))
                                {
                                    WData.SavedByPageParameter savedByPageParameter = this.certificatePage.ReportPageInfo.WizardObject.WizardData?.SavedByPageParameters
                                        .FirstOrDefault(x => x.PageIndex == this.certificatePage.ReportPageInfo.PageIndex && x.StoredData.WizardParameterId.ToString().Equals(tagAttributes[0]));
                                    if (savedByPageParameter != null)
                                    {
                                        // A saved-by-page value is used only when the parameter's
                                        // data type id differs from 24, which the existing comment
                                        // marks as a picture.
                                        if (this.certificatePage.ReportPageInfo.IReport.CertificateDefinition.WizardParameters.GetById(savedByPageParameter.StoredData.WizardParameterId).ValueDataType.Id != 24) //no picture
                                        {
                                            data = savedByPageParameter.StoredData;
                                        }
                                    }
                                    // If there is still no value, the control is skipped entirely.
                                    // Panels are not subject to this, so their children can still
                                    // be reached through recursion.
                                    if (data?.Value == null)
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        // Only controls whose names do not start with "_", plus "_pict…" and
                        // "_fixed…" controls, are drawn. Other underscore names, such as
                        // "_rowPanel", skip drawing and go straight to the row-panel check at the
                        // end.
                        if (!control.Name.StartsWith("_") || control.Name.StartsWith("_pict") || control.Name.StartsWith("_fixed"))
                        {
                            printSettings.OffsetY = orgOffsetY;
                            printSettings.OffsetX = orgOffsetX;

                            // Only BaseEdit controls update the shared fontSize and fontStyle. Any
                            // other control is drawn with the values left by the previous
                            // BaseEdit.
                            if (control is BaseEdit)
                            {
                                fontSize = (control as BaseEdit).Font.Size;
                                // Font.Style.ToString() produces "Bold, Italic" for a combined
                                // style, which matches no case, so that text falls back to
                                // Regular.
                                switch ((control as BaseEdit).Font.Style.ToString())
                                {
                                    case "Italic":
                                        fontStyle = XFontStyleEx.Italic;
                                        break;
                                    case "Regular":
                                        fontStyle = XFontStyleEx.Regular;
                                        break;
                                    case "Bold":
                                        fontStyle = XFontStyleEx.Bold;
                                        break;
                                    default:
                                        fontStyle = XFontStyleEx.Regular;
                                        break;
                                }

                                printSettings.OffsetY = orgOffsetY;
                                printSettings.OffsetX = orgOffsetX;
                                // When the report asks for it, small per-type nudges in pixels are
                                // added to the original offsets before scaling. For example, a
                                // DateEdit with offsets (5, 5) is drawn from (7, 8).
                                if (this.iReportInfo.IReport.IsTextPositionConsider)
                                {
                                    // The match is made on control.ToString() against full type
                                    // names. Only exact matches are nudged; any other type keeps
                                    // the original offsets.
                                    switch (control.ToString())
                                    {
                                        case "DevExpress.XtraEditors.ComboBoxEdit" :
                                        case "Reports.CustomControls.NoUnitComboBoxEdit":
                                            printSettings.OffsetY = orgOffsetY + 4;
                                            printSettings.OffsetX = orgOffsetX + 2;
                                            break;

                                        case "DevExpress.XtraEditors.DateEdit":
                                            printSettings.OffsetY = orgOffsetY + 3;
                                            printSettings.OffsetX = orgOffsetX + 2;
                                            break;
                                        case "DevExpress.XtraEditors.MemoEdit":
                                        case "Manager.WindowsComponents.MemoEditMWheel":
                                            printSettings.OffsetY = orgOffsetY + 2;
                                            printSettings.OffsetX = orgOffsetX + 2;
                                            break;
                                        case "DevExpress.XtraEditors.CheckEdit":
                                            printSettings.OffsetY = orgOffsetY + 1;
                                            printSettings.OffsetX = orgOffsetX + 1;
                                            break;

                                        default:
                                            printSettings.OffsetY = orgOffsetY + 0;
                                            printSettings.OffsetX = orgOffsetX + 0;
                                            break;
                                    }
                                }
                                SetTextPosition(control);
                            }

                            if (control is BaseEdit)
                            {
                                // Alignment for drawing comes from the editor's HAlignment.
                                // Controls that are not BaseEdit are centred.
                                textPosition = MXParagraphAlignment.ConvertToXParagraphAlignment((control as BaseEdit).Properties.Appearance.TextOptions.HAlignment);
                            }
                            else
                            {
                                textPosition = XParagraphAlignment.Center;
                            }

                            // The type dispatch uses the same ToString() text as the nudges above.
                            // A control whose type is not listed takes the default branch.
                            switch (control.ToString())
                            {
                                case "DevExpress.XtraRichEdit.RichEditControl":
                                    // Normal mode loads the stored value as RTF into the control's
                                    // own document. This changes what the on-screen control shows.
                                    if (!printSettings.IsWizardIdPrint)
                                    {
                                        using (Stream memoryStream = new MemoryStream())
                                        {
                                            (control as RichEditControl).Document.RtfText = data.Value;
                                            (control as RichEditControl).Document.Sections[0].Margins.Top = (float)(control as RichEditControl).Views.SimpleView.Padding.Top;
                                            (control as RichEditControl).Document.Sections[0].Margins.Left = (float)(control as RichEditControl).Views.SimpleView.Padding.Left;
                                            (control as RichEditControl).Document.Sections[0].Margins.Right = (float)(control as RichEditControl).Views.SimpleView.Padding.Right;
                                            (control as RichEditControl).Document.Sections[0].Margins.Bottom = (float)(control as RichEditControl).Views.SimpleView.Padding.Bottom;

                                            (control as RichEditControl).Document.Sections[0].Page.Width = DevExpress.Office.Utils.Units.PixelsToDocumentsF(((RichEditControl)control).Width, (control as RichEditControl).DpiX);
                                            (control as RichEditControl).Document.Sections[0].Page.Height = DevExpress.Office.Utils.Units.PixelsToDocumentsF(((RichEditControl)control).Height, (control as RichEditControl).DpiY);

                                            (control as RichEditControl).ExportToPdf(memoryStream);
                                            // The RichEdit document is sized to the control: its
                                            // margins are copied from the view padding and its
                                            // page size is converted from pixels at the control's
                                            // DPI. The exported PDF is then placed at the
                                            // control's rectangle as a form.
                                            XImage img = null;
                                            memoryStream.Position = 0;
                                            memoryStream.Seek(0, SeekOrigin.Begin);
                                            // If the export is not a valid PDF, img stays null and
                                            // nothing is drawn.
                                            if (PdfSharp.Pdf.IO.PdfReader.TestPdfFile(memoryStream) > 0)
                                            {
                                                img = XPdfForm.FromStream(memoryStream);
                                            }
                                            if (img != null)
                                            {
                                                gfx.DrawImage(img, new XRect(
                                                    (control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                    (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                            }
                                            img.Dispose();

                                        }
                                    }
                                    else
                                    {
                                        // In wizard-ID mode, the RichEdit's Tag is drawn in red
                                        // bold in place of its content.
                                        var textFormatterPdfCreator = new XTextFormatter(gfx);
                                        textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);
                                        textFormatterPdfCreator.Alignment = textPosition;
                                        textFormatterPdfCreator.DrawString((control as RichEditControl).Tag.ToString(),
                                            new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                    }
                                    break;

                                case "Reports.CustomControls.SignaturePictureEdit"://for signature
                                case "DevExpress.XtraEditors.PictureEdit"://for logo
                                    {
                                        //only pictureBox
                                        if (!(control is PictureEdit))
                                        {
                                            continue;
                                        }

                                        Image img = null;
                                        // A "_fixed…" picture shows the built-in logo constant. It
                                        // is drawn only when the GUI setting named by
                                        // hide_own_logo exists and converts to true; otherwise the
                                        // control is skipped.
                                        if (control.Name.StartsWith("_fixed"))
                                        {
                                            WData.GuiSettingData guiSettingData = this.certificatePage.ReportPageInfo.WizardObject.WizardData.WizardGuiSettings.FirstOrDefault(x => x.SettingsParameterName.Equals(GeneralConstats.hide_own_logo));
                                            if (guiSettingData == null || !Convert.ToBoolean(guiSettingData.Value))
                                            {
                                                continue;
                                            }
                                            img = MImage.Base64ToImage(Manager.AppUtility.Constants.Fixed_Logo_Base64);
                                        }
                                        else
                                        {
                                            // Other pictures decode their stored Base64 value. An
                                            // empty value skips the control.
                                            if (string.IsNullOrEmpty(data?.Value))
                                            {
                                                continue;
                                            }
                                            img = MImage.Base64ToImage(data?.Value);
                                        }
                                        

                                        // Only enabled picture controls are drawn in normal mode.
                                        // This branch also sets the control's own Height to 65
                                        // pixels, and that change stays on the control after
                                        // printing.
                                        if (((PictureEdit)control).Enabled)
                                        {
                                            control.Height = 65;
                                            if (!printSettings.IsWizardIdPrint)
                                            {
                                                PictureEdit pictureBox = (PictureEdit)control;
                                                // Fits the image inside the box while keeping its
                                                // aspect ratio, by using the smaller of the two
                                                // scale factors. Example: a 200×65 box and a 400×100
                                                // image give scaleY 0.65 and scaleX 0.5, so 0.5 is
                                                // used and the image is drawn at 200×50.
                                                double scaleY = (double)(pictureBox.Height) / img.Height;
                                                double scaleX = (double)(pictureBox.Width) / img.Width;

                                                double currHeight;
                                                double currWidth;
                                                if (scaleY < scaleX)
                                                {
                                                    currHeight = img.Height * scaleY;
                                                    currWidth = img.Width * scaleY;
                                                }
                                                else
                                                {
                                                    currHeight = img.Height * scaleX;
                                                    currWidth = img.Width * scaleX;
                                                }

                                                XImage tempImage = XImage.FromGdiPlusImage(img);
                                                // Centres the scaled image in the box, truncated to
                                                // whole pixels. In the example above, dx is Left + 0
                                                // and dy is Top + 7, since 7.5 is truncated to 7.
                                                double dx = (int)(pictureBox.Left + ((pictureBox.Width - currWidth) / 2));
                                                double dy = (int)(pictureBox.Top + ((pictureBox.Height - currHeight) / 2));
                                                gfx.DrawImage(tempImage, new XRect((dx + printSettings.OffsetX) * printSettings.CorrX,
                                                        (dy + printSettings.OffsetY) * printSettings.CorrY,
                                                        currWidth * printSettings.CorrX,
                                                        currHeight * printSettings.CorrY));
                                                // The PDFsharp image is disposed once it has been
                                                // drawn on the page.
                                                tempImage.Dispose();
                                            }
                                            else
                                            {
                                                XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;

                                                textFormatterPdfCreator.DrawString(control.Tag.ToString(),
                                                                                    new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                                                        new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                                                        (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                                                        control.Width * printSettings.CorrX,
                                                                                        control.Height * printSettings.CorrY));
                                            }
                                        }
                                        else
                                        {
                                            // A disabled picture draws nothing in normal mode and
                                            // shows only its red Tag in wizard-ID mode.
                                            if (!printSettings.IsWizardIdPrint)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;

                                                textFormatterPdfCreator.DrawString(control.Tag.ToString(),
                                                                                    new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                                                        new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                                                        (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                                                        control.Width * printSettings.CorrX,
                                                                                        control.Height * printSettings.CorrY));
                                            }
                                        }

                                    }
                                    break;

                                case "Reports.ComboFieldsEdit":
                                    // The captions are drawn whenever the control has an
                                    // EditValue; neither the stored value nor wizard-ID mode is
                                    // checked.
                                    if ((control as ComboFieldsEdit).EditValue != null)
                                    {
                                        int bitCounter = 0;
                                        // Each button caption gets an equal slot of the control's
                                        // width. Both operands are ints, so the division
                                        // truncates: a width of 100 with MaxLength 8 gives slots
                                        // 12 pixels wide at 0, 12, 24 and so on. MaxLength must be
                                        // non-zero.
                                        double charWidthPosition = control.Width / (control as ComboFieldsEdit).Properties.MaxLength;
                                        foreach (EditorButton eb in (control as ComboFieldsEdit).Properties.Buttons)
                                        {
                                            XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                            textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + (int)(bitCounter * charWidthPosition) + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                (charWidthPosition) * printSettings.CorrX,
                                                control.Height * printSettings.CorrY);
                                            textFormatterPdfCreator.Alignment = textPosition;
                                            // Slot positions are truncated to whole pixels before
                                            // the offset is added and the result is scaled.
                                            textFormatterPdfCreator.DrawString(eb.Caption, new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Black, new XRect((control.Left + (int)(bitCounter * charWidthPosition) + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                (charWidthPosition) * printSettings.CorrX, control.Height * printSettings.CorrY));
                                            // Moves to the next slot for the next button.
                                            bitCounter = bitCounter + 1;
                                        }
                                    }
                                    break;

                                case "Reports.CustomControls.SingleLineMemoExEdit":
                                case "DevExpress.XtraEditors.ComboBoxEdit":
                                case "Reports.CustomControls.NoUnitComboBoxEdit":
                                    {
                                        textPosition = MXParagraphAlignment.ConvertToXParagraphAlignment((control as BaseEdit).Properties.Appearance.TextOptions.HAlignment);
                                        Point controlLocation = control.Location;
                                        // Starts from a default popup repository item, so the
                                        // casing defaults to its setting when the control is
                                        // neither a ComboBoxEdit nor a SingleLineMemoExEdit.
                                        // Otherwise it is replaced by the control's own
                                        // Properties.
                                        RepositoryItemPopupBase popUp = new RepositoryItemPopupBase();
                                        ComboBoxEdit comboBox = control as ComboBoxEdit;
                                        if (comboBox != null)
                                        {
                                            popUp = comboBox.Properties;
                                        }

                                        SingleLineMemoExEdit memoEdit = control as SingleLineMemoExEdit;
                                        if (memoEdit != null)
                                        {
                                            popUp = memoEdit.Properties;
                                        }

                                        // A missing value is treated as empty text here, before the empty check below.
                                        string textToPrint = ChangeCasing(data?.Value ?? string.Empty, popUp.CharacterCasing);
                                        // Wizard-ID mode is handled first, so the branches after
                                        // it run only in normal mode.
                                        if (printSettings.IsWizardIdPrint)
                                        {
                                            XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                            textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY);

                                            textFormatterPdfCreator.Alignment = textPosition;
                                            textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                                new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                    new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                    (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                        }
                                        else if (string.IsNullOrEmpty(data?.Value))
                                        {
                                            break;
                                        }
                                        else if (control.Name.ToString().StartsWith("c_"))
                                        {
                                            XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                            textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY);
                                            textFormatterPdfCreator.Alignment = textPosition;
                                            textFormatterPdfCreator.DrawString(textToPrint, new XFont("Arial Narrow", fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Black,
                                                new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                        }

                                        else if ((this.ValueToCaption(data).ToString() == "✓"))
                                        {
                                            if (!printSettings.IsWizardIdPrint)
                                            {
                                                XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;
                                                textFormatterPdfCreator.DrawString("P", fontWingdings, XBrushes.Black,
                                                new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                            }
                                            else
                                            {
                                                var textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;
                                                textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                                    new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Red,
                                                        new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                        (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY));
                                            }
                                        }
                                        else
                                        {
                                            if (!printSettings.IsWizardIdPrint)
                                            {
                                                // Line breaks become spaces so the value prints on a
                                                // single line. If only whitespace remained, the text
                                                // would still print blank; an empty result draws
                                                // nothing.
                                                var textToPrint1 = textToPrint.Replace("\r", " ").Replace("\n", " ");
                                                if (string.IsNullOrEmpty(textToPrint1))
                                                {
                                                    break;
                                                }
                                                XFont unitFont = new XFont(fontName, fontSize, fontStyle, options);
                                                // The font is derived from the shared size and style
                                                // for the control's width and this one-line text.
                                                // The separator argument is a null character.
                                                XFont scaledUnitFont = MFont.ScaleFont(control.Width * printSettings.CorrX, gfx, unitFont, textToPrint1, '\x00', 5.9f);
                                                // Uses a formatter with an absolute spacing of 10,
                                                // the same layout used by the DateEdit and memo
                                                // branches.
                                                XTextFormatterEx2 tff = new XTextFormatterEx2(gfx, new XTextFormatterEx2.LayoutOptions { Spacing = 10f, SpacingMode = XTextFormatterEx2.SpacingMode.Absolute });
                                                tff.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                tff.Alignment = textPosition;
                                                tff.DrawString(textToPrint1, scaledUnitFont, XBrushes.Black,
                                                    new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                    (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                            }
                                            else
                                            {
                                                var textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;
                                                textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                                    new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Red,
                                                        new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                        (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY));
                                            }
                                        }
                                    }
                                    break;

                                case "Reports.CustomControls.NewLocationToPdfTextEdit":
                                case "Manager.DevHelper.AdvancedGUI.MultiLineButtonEdit":
                                    {
                                        Point controlLocation = control.Location;
                                        // A NewLocationToPdfTextEdit supplies a separate
                                        // PdfLocation, which is used for the drawing rectangle in
                                        // place of its on-screen Location.
                                        if (control is NewLocationToPdfTextEdit)
                                        {
                                            controlLocation = (control as NewLocationToPdfTextEdit).PdfLocation;
                                        }

                                        if (!string.IsNullOrEmpty(data?.Value))
                                        {
                                            // As in the single-line branch, "c_" controls print
                                            // the raw stored value in Arial Narrow without
                                            // scaling.
                                            if (control.Name.ToString().StartsWith("c_"))
                                            {
                                                XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;
                                                textFormatterPdfCreator.DrawString(data.Value, new XFont("Arial Narrow", fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Black,
                                                    new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                    (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                            }
                                            else if ((this.ValueToCaption(data).ToString() == "✓"))
                                            {
                                                if (!printSettings.IsWizardIdPrint)
                                                {
                                                    XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                    textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY);
                                                    textFormatterPdfCreator.Alignment = textPosition;
                                                    textFormatterPdfCreator.DrawString("P", fontWingdings, XBrushes.Black, new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                        (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY));
                                                }
                                                else
                                                {
                                                    XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                    textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY);
                                                    textFormatterPdfCreator.Alignment = textPosition;
                                                    textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                                new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Red,
                                                    new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                    (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                                }
                                            }
                                            else
                                            {
                                                if (!printSettings.IsWizardIdPrint)
                                                {
                                                    XFont unitFont = new XFont(fontName, fontSize, fontStyle, options);
                                                    // The font is scaled using the control's on-screen
                                                    // Text, while the stored value is what gets drawn.
                                                    XFont scaledUnitFont = MFont.ScaleFont(control.Width * printSettings.CorrX, gfx, unitFont, (control as BaseEdit).Text, '\x00', 5.9f);
                                                    XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                    textFormatterPdfCreator.LayoutRectangle = new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                        (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY);
                                                    textFormatterPdfCreator.Alignment = textPosition;
                                                    textFormatterPdfCreator.DrawString(data.Value, scaledUnitFont, XBrushes.Black, new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                        (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY));
                                                }
                                                else
                                                {
                                                    XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                    textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY);
                                                    textFormatterPdfCreator.Alignment = textPosition;
                                                    textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                                new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Red,
                                                    new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                    (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                                }
                                            }
                                        }
                                        else if (printSettings.IsWizardIdPrint)
                                        {
                                            XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                            textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY);
                                            textFormatterPdfCreator.Alignment = textPosition;
                                            textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                                new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                    new XRect((controlLocation.X + printSettings.OffsetX) * printSettings.CorrX,
                                                    (controlLocation.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                        }
                                    }
                                    break;

                                case "DevExpress.XtraEditors.DateEdit":
                                    if (!printSettings.IsWizardIdPrint)
                                    {
                                        // An empty stored value prints nothing. Otherwise the date
                                        // text is produced by the data converter from the
                                        // parameter definition and the stored value.
                                        if (string.IsNullOrEmpty(data?.Value))
                                        {
                                            break; //don´t print textbox
                                        }
                                        string dateString = WData.DataConverter.GetDateString(this.iReportInfo.IReport.CertificateDefinition.WizardParameters.GetById(data.WizardParameterId), data.Value);
                                        XFont unitFont = new XFont(fontName, fontSize, fontStyle, options);
                                        XFont scaledUnitFont = MFont.ScaleFont(control.Width * printSettings.CorrX, gfx, unitFont, dateString, '\x00', 5.9f);
                                        // The scaled date is drawn at the control's Location with
                                        // the shared alignment.
                                        XTextFormatterEx2 tff = new XTextFormatterEx2(gfx, new XTextFormatterEx2.LayoutOptions { Spacing = 10f, SpacingMode = XTextFormatterEx2.SpacingMode.Absolute });
                                        tff.LayoutRectangle = new XRect((control.Location.X + printSettings.OffsetX) * printSettings.CorrX, (control.Location.Y + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);
                                        tff.Alignment = textPosition;
                                        tff.DrawString(dateString, scaledUnitFont, XBrushes.Black,
                                            new XRect((control.Location.X + printSettings.OffsetX) * printSettings.CorrX,
                                            (control.Location.Y + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY));
                                    }
                                    else
                                    {
                                        XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                        textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);
                                        textFormatterPdfCreator.Alignment = textPosition;
                                        textFormatterPdfCreator.DrawString((control as BaseEdit).Tag.ToString(),
                                            new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                new XRect((control.Location.X + printSettings.OffsetX) * printSettings.CorrX,
                                                (control.Location.Y + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                    }
                                    break;

                                case "Reports.RotatedTextEdit":
                                    {
                                        XFont unitFont = new XFont(fontName, fontSize, fontStyle, options);
                                        XFont scaledUnitFont = MFont.ScaleFont(control.Width * printSettings.CorrX, gfx, unitFont, (control as BaseEdit).Text, '\x00', 5.9f);
                                        // The source rectangle starts 5 pixels to the left of the
                                        // control, and its bottom-right corner becomes the
                                        // rotation pivot.
                                        XRect rect = new XRect((control.Left + printSettings.OffsetX - 5) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);

                                        XPoint underPoint = new XPoint(rect.X + (control.Width * printSettings.CorrX), rect.Y + (control.Height * printSettings.CorrY));
                                        XRect rect1 = new XRect((control.Location.X + printSettings.OffsetX) * printSettings.CorrX,
                                            (control.Location.Y + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);

                                        // The corners of the rectangle are turned by −90 degrees
                                        // around the pivot, giving the layout area that is used
                                        // once the graphics are rotated.
                                        var rr1 = Common.RotatedRectangle.GetRotatedCorners(rect1.ToRectangleF(), -90, underPoint.ToPointF());

                                        if (data?.Value != null)
                                        {
                                            XTextFormatterEx2 tf = new XTextFormatterEx2(gfx, new XTextFormatterEx2.LayoutOptions { Spacing = 10f, SpacingMode = XTextFormatterEx2.SpacingMode.Absolute });
                                            // The page transform is rotated by −90 degrees around
                                            // the pivot for this one draw and then rotated back by
                                            // +90. Without that second call, every later control
                                            // on the page would be drawn rotated.
                                            gfx.RotateAtTransform(-90, underPoint);
                                            if (!printSettings.IsWizardIdPrint)
                                            {
                                                tf.DrawString(data.Value, new XFont(fontName, fontSize, XFontStyleEx.Italic, options), XBrushes.Black, rr1);
                                            }
                                            else
                                            {
                                                tf.DrawString((control as RotatedTextEdit).Tag.ToString(), new XFont(fontName, fontSize, XFontStyleEx.Italic, options), XBrushes.Red, rr1);
                                            }
                                            gfx.RotateAtTransform(90, underPoint);
                                        }
                                        else if (printSettings.IsWizardIdPrint)
                                        {
                                            gfx.RotateAtTransform(-90, underPoint);
                                            gfx.DrawString((control as RotatedTextEdit).Tag.ToString(), new XFont(fontName, fontSize, XFontStyleEx.Italic, options), XBrushes.Red, underPoint);
                                            gfx.RotateAtTransform(90, underPoint);
                                        }
                                    }
                                    break;

                                case "DevExpress.XtraEditors.MemoEdit":
                                case "Manager.WindowsComponents.MemoEditMWheel":
                                    // The test is on the control's own EditValue, not on the
                                    // stored data. A memo with a null EditValue prints nothing in
                                    // normal mode.
                                    if ((control as MemoEdit).EditValue != null)
                                    {
                                        if (!printSettings.IsWizardIdPrint)
                                        {
                                            if (string.IsNullOrEmpty(data.Value))
                                            {
                                                break;
                                            }
                                            var textFormatterPdfCreator = new XTextFormatterEx2(gfx, new XTextFormatterEx2.LayoutOptions() { Spacing = 10f, SpacingMode = XTextFormatterEx2.SpacingMode.Absolute });
                                            textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY, control.Width * printSettings.CorrX, control.Height * printSettings.CorrY);
                                            textFormatterPdfCreator.Alignment = textPosition;
                                            // A memo Tag with a second field gives the number of
                                            // lines. The spare height is spread evenly between
                                            // those lines.
                                            string[] tagAttribute = (control.Tag as string)?.Split(new[] { ";" }, StringSplitOptions.None);
                                            if (tagAttribute != null && tagAttribute.Length >= 2)
                                            {
                                                int noOfLines = int.Parse(tagAttribute[1]);
                                                // Example: a height of 60, CorrY 0.75, 3 lines and
                                                // fontSize 10 give (45 − 30) / 2 = 7.5, so lines are
                                                // spaced 7.5 + 7.5 = 15 units apart.
                                                double linespacing = ((control.Height * printSettings.CorrY) - (noOfLines * fontSize)) / (noOfLines - 1);
                                                var textFormatterPdfCreator2 = new XTextFormatterEx2(gfx, new XTextFormatterEx2.LayoutOptions()
                                                        { Spacing = Convert.ToSingle(linespacing + (fontSize * printSettings.CorrY)), SpacingMode = XTextFormatterEx2.SpacingMode.Absolute });
                                                // This rectangle's Y includes OffsetY, like the
                                                // other memo rectangles.
                                                textFormatterPdfCreator2.DrawString(data.Value, new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Black, new XRect(
                                                    (control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                    (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                            }
                                            else
                                            {
                                                // Without a line count, the value is wrapped by the
                                                // formatter with the default absolute spacing of 10.
                                                textFormatterPdfCreator.DrawString(data.Value, new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Black, new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY, control.Width * printSettings.CorrX, control.Height * printSettings.CorrY));
                                            }
                                        }
                                        else
                                        {
                                            var textFormatterPdfCreator = new XTextFormatter(gfx);
                                            textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY);
                                            textFormatterPdfCreator.Alignment = textPosition;
                                            textFormatterPdfCreator.DrawString(control.Tag.ToString(),
                                                new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                    new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                    (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY));
                                        }
                                    }
                                    else if (printSettings.IsWizardIdPrint)
                                    {
                                        XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                        textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);
                                        textFormatterPdfCreator.Alignment = textPosition;
                                        textFormatterPdfCreator.DrawString(control.Tag.ToString(),
                                            new XFont(fontName, fontSize, MFont.ToXFontStyle(control.Font.Style), options), XBrushes.Red,
                                                new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                    }
                                    break;

                                case "DevExpress.XtraEditors.CheckEdit":
                                    if (!printSettings.IsWizardIdPrint)
                                    {
                                        // A missing, empty or "False" value leaves the box blank.
                                        // Otherwise a Wingdings 2 mark is centred in it.
                                        if (string.IsNullOrEmpty(data?.Value) || data.Value == bool.FalseString)
                                        {
                                            break; //don´t print checkbox
                                        }
                                        var textFormatterPdfCreator = new XTextFormatter(gfx);
                                        textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);
                                        // Check marks are always centred, whatever the editor's
                                        // HAlignment.
                                        textFormatterPdfCreator.Alignment = XParagraphAlignment.Center;
                                        textFormatterPdfCreator.DrawString("P", fontWingdings, XBrushes.DarkSlateGray,
                                                new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                    }
                                    else
                                    {
                                        var textFormatterPdfCreator = new XTextFormatter(gfx);
                                        textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                            control.Width * printSettings.CorrX,
                                            control.Height * printSettings.CorrY);
                                        textFormatterPdfCreator.Alignment = XParagraphAlignment.Center;
                                        textFormatterPdfCreator.DrawString(control.Tag.ToString(),
                                            new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Red,
                                                new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                control.Width * printSettings.CorrX,
                                                control.Height * printSettings.CorrY));
                                    }
                                    break;

                                default:
                                    {
                                        // For any other control type that has a stored value in
                                        // normal mode, a control whose own Text is "✓" gets a
                                        // mark; otherwise the stored value is printed in bold.
                                        if (!string.IsNullOrEmpty(data?.Value) && !printSettings.IsWizardIdPrint)
                                        {
                                            if (control.Text == "✓")
                                            {
                                                XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;
                                                textFormatterPdfCreator.DrawString("P", fontWingdings, XBrushes.Black,
                                                        new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                        (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY));
                                            }
                                            else
                                            {
                                                XTextFormatter textFormatterPdfCreator = new XTextFormatter(gfx);
                                                textFormatterPdfCreator.LayoutRectangle = new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX, (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                    control.Width * printSettings.CorrX,
                                                    control.Height * printSettings.CorrY);
                                                textFormatterPdfCreator.Alignment = textPosition;
                                                textFormatterPdfCreator.DrawString(data.Value,
                                                    new XFont(fontName, fontSize, XFontStyleEx.Bold, options), XBrushes.Black,
                                                        new XRect((control.Left + printSettings.OffsetX) * printSettings.CorrX,
                                                        (control.Top + printSettings.OffsetY) * printSettings.CorrY,
                                                        control.Width * printSettings.CorrX,
                                                        control.Height * printSettings.CorrY));
                                            }

                                        }
                                        else if (control.Controls.Count > 0)
                                        {
                                            PdfPrintSettings tempSettings = printSettings.DeepCopy();
                                            tempSettings.OffsetX = orgOffsetX + control.Location.X;
                                            tempSettings.OffsetY = orgOffsetY + control.Location.Y;
                                            this.generatePDFTexts(control.Controls, gfx, tempSettings, startIndex);
                                        }
                                    }
                                    break;
                            }
                        }
                        // In wizard-ID mode, a "_rowPanel…" control has its children drawn with
                        // the current offsets, not shifted by the panel's location, and a start
                        // index of 0. The single & evaluates both operands.
                        if (control.Name.StartsWith("_rowPanel") & printSettings.IsWizardIdPrint)
                        {
                            this.generatePDFTexts(control.Controls, gfx, printSettings, 0);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MLogger.WriteError("generatePDFTexts --> " + exp.Message, true);
            }
        }

        /// <summary>
        /// Returns the value converted to upper or lower case, using the current culture, as the
        /// editor's CharacterCasing setting asks. Any other setting returns it unchanged.
        /// </summary>
        private string ChangeCasing(string value, CharacterCasing characterCasing)
        {
            switch (characterCasing)
            {
                case CharacterCasing.Upper: return value.ToUpper();
                case CharacterCasing.Lower: return value.ToLower();
            }
            return value;
        }

        /// <summary>
        /// Turns a stored value into its caption text through StoredValue. It returns null for a
        /// null value; the callers reach it only after a non-empty check.
        /// </summary>
        string ValueToCaption(WData.StoredData data)
        {
            if (data.Value == null)
            {
                return null;
            }
            return new StoredValue(data.Value).ToString(false);
        }

        /// <summary>
        /// Sets the PDF text position
        /// </summary>
        /// <param name="editor">Editor containing the text</param>
        private static void SetTextPosition(Control editor)
        {
            // Maps the editor's horizontal alignment onto the shared textPosition: Center and Far
            // both give Center, and Near, Default or any other value gives Left. The editor must
            // be a BaseEdit, and the only shown caller passes one.
            switch ((editor as BaseEdit).Properties.Appearance.TextOptions.HAlignment.ToString())
            {
                case "Center":
                case "Far":
                    textPosition = XParagraphAlignment.Center;
                    break;

                case "Near":
                    textPosition = XParagraphAlignment.Left;
                    break;

                default:
                    textPosition = XParagraphAlignment.Left;
                    break;
            }
        }
        #endregion Public Methods

        #region IDisposable Support

        /// <summary>
        /// Records that Dispose has already run, so repeated calls do nothing more.
        /// </summary>
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            // There are no resources to release here; the method only sets the flag.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Runs the disposing path. The class declares no finalizer, so Dispose is reached only
            // by direct calls such as a using block.
            Dispose(true);
        }

        #endregion IDisposable Support
    }
}
