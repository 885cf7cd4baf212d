using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Manager.Util;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Reports.Helper;
using Reports.Interfaces;
using WData;

namespace Reports
{
    /// <summary>
    /// Base of report pages: a control laid out like the printed page, whose editors each carry a wizard-parameter
    /// id in their Tag. It shows the report object's stored values in them, takes edits back and draws the values
    /// over the page's template PDF.
    /// </summary>
    public class CertificatePage : XtraUserControl, ICertificatePage
    {
        protected IContainer components;

        public CertificatePage()
        {
            PageVisible = true;
        }

        /// <summary>
        /// File name of the page's template PDF (looked for in the plug-in's folder), or a path.
        /// </summary>
        public string PdfPageFilePath { get; set; }

        public string PageCaption { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReportPageInfo ReportPageInfo { get; set; }

        public int StartIndex { get; set; }

        public int PageNumber { get; set; }

        public int PageNumber_OverAll { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Stream pageStreamPdf { get; set; }

        public string PageStreamNumber { get; set; }

        public bool PageVisible { get; set; }

        /// <summary>
        /// For a page that has no designer layout: one editor (its Tag the wizard-parameter id) under a caption for
        /// each of the given wizard parameters (captioned with its name in the report's certificate), in rows down the
        /// page from the given height.
        /// </summary>
        protected void AddParameterEditors(int top, params int[] wizardParameterIds)
        {
            const int left = 60, captionWidth = 260, editorWidth = 400, rowHeight = 26;
            int y = top;
            var certificate = ReportPageInfo?.IReport?.CertificateDefinition;
            foreach (int id in wizardParameterIds)
            {
                Controls.Add(new Label { Text = certificate?.WizardParameters.GetById(id)?.Caption ?? id.ToString(), Location = new Point(left, y + 3), Size = new Size(captionWidth, rowHeight - 6), BackColor = Color.Transparent });
                Controls.Add(new ComboBoxEdit { Name = "comboBoxEdit_" + id, Tag = id.ToString(), Location = new Point(left + captionWidth, y), Size = new Size(editorWidth, rowHeight - 4) });
                y += rowHeight;
            }
        }

        private readonly System.Collections.Generic.List<Tuple<PanelControl, PanelControl, DevExpress.XtraGrid.GridControl>> tables = new System.Collections.Generic.List<Tuple<PanelControl, PanelControl, DevExpress.XtraGrid.GridControl>>();

        /// <summary>
        /// For a page that has no designer layout: the report object's table of that id, rowsPerPage rows from the
        /// page's StartIndex, as a table panel (Tag "tableId;rowsPerPage") whose row template has one editor per
        /// given column (wizard-parameter id), edited in a grid and printed row by row.
        /// </summary>
        protected void AddTableEditors(int tableId, int rowsPerPage, int top, int height, params int[] columnIds)
        {
            const int left = 40, width = 714;
            var tablePanel = new PanelControl { Name = "t_tablePanel" + tableId, Tag = tableId + ";" + rowsPerPage, Location = new Point(left, top), Size = new Size(width, height) };
            var rowPanel = new PanelControl { Name = "_rowPanel" + tableId, Location = new Point(0, 0), Size = new Size(width, height / rowsPerPage) };
            int cellWidth = width / Math.Max(1, columnIds.Length);
            for (int i = 0; i < columnIds.Length; i++)
            {
                rowPanel.Controls.Add(new ComboBoxEdit { Name = "comboBoxEdit_t" + columnIds[i], Tag = columnIds[i].ToString(), Location = new Point(i * cellWidth, 0), Size = new Size(cellWidth, rowPanel.Height) });
            }
            var grid = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Visible = false };
            tablePanel.Controls.Add(grid);
            tablePanel.Controls.Add(rowPanel);
            Controls.Add(tablePanel);
            tables.Add(Tuple.Create(tablePanel, rowPanel, grid));
        }

        private WizardTable TableOf(PanelControl tablePanel)
        {
            int id = Convert.ToInt32(((string)tablePanel.Tag).Split(';')[0]);
            return ReportPageInfo?.WizardObject?.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == id);
        }

        /// <summary>
        /// Opens the page's template PDF for the export.
        /// </summary>
        public virtual void InitializePdfPage(PdfdocumentInfo pdfInfoDoc)
        {
            pageStreamPdf?.Dispose();
            pageStreamPdf = GetPdfFromResource();
        }

        /// <summary>
        /// The template PDF as a stream (the plug-in's PdfPageDictionary may map the file name to another file);
        /// null when the page has none or the file is missing.
        /// </summary>
        public virtual Stream GetPdfFromResource()
        {
            if (string.IsNullOrEmpty(PdfPageFilePath))
            {
                return null;
            }
            string file = PdfPageFilePath;
            var report = ReportPageInfo?.IReport;
            if (report?.PdfPageDictionary != null && report.PdfPageDictionary.TryGetValue(file, out string mapped))
            {
                file = mapped;
            }
            if (!Path.IsPathRooted(file))
            {
                file = Path.Combine(report?.CertificateFolder ?? Application.StartupPath, file);
            }
            return File.Exists(file) ? new MemoryStream(File.ReadAllBytes(file)) : null;
        }

        /// <summary>
        /// Shows the object's stored values in the tagged editors.
        /// </summary>
        public virtual void FillAndModifyPageControls()
        {
            foreach (var table in tables)
            {
                var wizardTable = TableOf(table.Item1);
                if (wizardTable != null)
                {
                    ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, wizardTable, StartIndex, table.Item1, table.Item2, table.Item3, null, ReportPageInfo.IReport.CertificateDefinition);
                }
            }
            foreach (var editor in Tagged<BaseEdit>(Controls))
            {
                var data = StoredDataOf(editor);
                if (ReportPageInfo?.IReport != null && ReportPageInfo.IReport.EditControlBackColor != Color.Empty)
                {
                    editor.BackColor = ReportPageInfo.IReport.EditControlBackColor;
                }
                if (data?.Value == null)
                {
                    // No value: what the designer left in the editor (some layouts hold the Tag) is not shown.
                    if (!(editor is PictureEdit))
                    {
                        editor.EditValue = null;
                    }
                    continue;
                }
                if (editor is DateEdit && MDateTime.TryParsePADFXDateTime(data.Value, out DateTime date))
                {
                    editor.EditValue = date;
                }
                else if (!(editor is PictureEdit))
                {
                    editor.EditValue = data.Value;
                }
            }
        }

        /// <summary>
        /// Writes the editors' values back into the object's stored values (dates as stored dates).
        /// </summary>
        public virtual void AcceptChanges()
        {
            var stored = ReportPageInfo?.WizardObject?.WizardObjectData.WizardStoredData;
            if (stored == null)
            {
                return;
            }
            foreach (var editor in Tagged<BaseEdit>(Controls).Where(x => !(x is PictureEdit)))
            {
                object value = editor.EditValue;
                Store(stored, editor, value is DateTime date ? date.ToString(MDateTime.PadfxFormats[0], System.Globalization.CultureInfo.InvariantCulture) : value?.ToString());
            }
            foreach (var richEdit in Tagged<RichEditControl>(Controls))
            {
                Store(stored, richEdit, richEdit.TextLength == 0 ? null : richEdit.Document.RtfText);
            }
        }

        private void Store(System.Collections.Generic.List<StoredData> stored, Control editor, string text)
        {
            var data = StoredDataOf(editor);
            if (data != null)
            {
                data.Value = text;
            }
            else if (!string.IsNullOrEmpty(text))
            {
                stored.Add(new StoredData(WizardParameterId(editor).Value, text));
            }
        }

        /// <summary>
        /// Draws the page's values on a copy of its template page.
        /// </summary>
        public virtual void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfInfoDoc, PdfPrintSettings prSettings)
        {
            using (var pdfHelper = new PdfCreatorHelper(ReportPageInfo, this))
            using (XGraphics gfx = XGraphics.FromPdfPage(pdfInfoDoc.AddPage(referencedPage, this)))
            {
                pdfHelper.generatePDFTexts(Controls, gfx, prSettings, StartIndex);
                foreach (var table in tables)
                {
                    pdfHelper.generateTableTexts(table.Item1, table.Item2, gfx, prSettings, TableOf(table.Item1), StartIndex);
                }
            }
        }

        /// <summary>
        /// Whether a continuation page follows this one; none by default.
        /// </summary>
        public virtual bool CalculateContinuousPage()
        {
            return false;
        }

        /// <summary>
        /// Whether the n-th page of this kind is needed; none by default.
        /// </summary>
        public virtual bool CalculateContinuousPage(int pageNumber)
        {
            return false;
        }

        /// <summary>
        /// A page holding the table of that id when the page makes tables of its own; none by default.
        /// </summary>
        public virtual CertificatePage CreateAndFillNewTable(int tableId)
        {
            return null;
        }

        /// <summary>
        /// Fills the page's table from the rows not yet shown, when the page makes tables of its own; nothing by default.
        /// </summary>
        public virtual void CreateAndFillNewTable()
        {
        }

        public virtual void ClosePage()
        {
            pageStreamPdf?.Dispose();
            pageStreamPdf = null;
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                pageStreamPdf?.Dispose();
            }
            base.Dispose(disposing);
        }

        private StoredData StoredDataOf(Control editor)
        {
            int? id = WizardParameterId(editor);
            return id == null ? null : ReportPageInfo?.WizardObject?.WizardObjectData.WizardStoredData.FirstOrDefault(x => x.WizardParameterId == id.Value);
        }

        /// <summary>
        /// The wizard-parameter id of a tag "id[;more]", or null.
        /// </summary>
        private static int? WizardParameterId(Control control)
        {
            string first = (control.Tag as string)?.Split(';')[0];
            return int.TryParse(first, out int id) ? id : (int?)null;
        }

        private static System.Collections.Generic.IEnumerable<T> Tagged<T>(ControlCollection controls) where T : Control
        {
            foreach (Control control in controls)
            {
                if (control is T editor)
                {
                    if (WizardParameterId(editor) != null)
                    {
                        yield return editor;
                    }
                }
                else if (!control.Name.StartsWith("t_table", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var inner in Tagged<T>(control.Controls))
                    {
                        yield return inner;
                    }
                }
            }
        }
    }

    /// <summary>
    /// An A4 page upright: 794 × 1123 at 96 dpi.
    /// </summary>
    public class PageA4Portrait : CertificatePage
    {
        public PageA4Portrait()
        {
            Size = new Size(794, 1123);
        }
    }

    /// <summary>
    /// An A4 page across: 1123 × 794 at 96 dpi.
    /// </summary>
    public class PageA4Landscape : CertificatePage
    {
        public PageA4Landscape()
        {
            Size = new Size(1123, 794);
        }
    }
}
