/*
 * Lays out a schedule of circuits on a landscape page: a panel tagged with table id 1 and 17 rows
 * holds a hidden grid and a row template of one combo box per column id. When the page is filled,
 * the base fills the parameter editors, then ReportUtils builds the editable table from the
 * object's table, starting at StartIndex. PDF output adds one page, draws the table's texts from
 * the same panel and template, then the page's other controls. Table() looks up the object's table
 * by the tag's id and, if it is absent, generates an empty one and stores it.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Reports.Helper;
using WData;

namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// The schedule of circuits (no designer layout in the repository): the circuit table (table 1, 17 rows a page)
    /// in a grid over a row template of one editor per column, as the other schedule pages show it.
    /// </summary>
    public class EICRL_A3_7C : PageA4Landscape
    {
        /// <summary>
        /// Each entry is a wizard parameter id; its string becomes one combo box's Tag, giving 17
        /// columns in this order.
        /// </summary>
        private static readonly int[] columns = { 226, 227, 228, 229, 230, 248, 249, 235, 236, 237, 238, 240, 241, 243, 244, 245, 250 };

        private readonly PanelControl tablePanel;
        private readonly PanelControl rowPanel;
        private readonly GridControl gridControl;
        private readonly GridView gridView;

        public EICRL_A3_7C()
        {
            PdfPageFilePath = "EICRL_A3_7.pdf";
            PageStreamNumber = "7";

            // In the tag, the part before ';' is the table id that Table() reads; the height fits
            // 17 rows of 24 pixels, which is 408.
            tablePanel = new PanelControl { Name = "t_tablePanel", Tag = "1;17", Location = new Point(30, 100), Size = new Size(1063, 17 * 24) };
            rowPanel = new PanelControl { Name = "_rowPanel", Location = new Point(0, 0), Size = new Size(1063, 24) };
            // Integer division: 1063 / 17 = 62, so the 17 editors span 1054 pixels and leave 9
            // empty at the right.
            int width = tablePanel.Width / columns.Length;
            for (int i = 0; i < columns.Length; i++)
            {
                rowPanel.Controls.Add(new ComboBoxEdit { Name = "comboBoxEdit" + columns[i], Tag = columns[i].ToString(), Location = new Point(i * width, 0), Size = new Size(width, 24) });
            }
            gridView = new GridView();
            gridControl = new GridControl { MainView = gridView, Location = new Point(0, 0), Size = tablePanel.Size, Visible = false };
            gridView.GridControl = gridControl;
            tablePanel.Controls.Add(gridControl);
            tablePanel.Controls.Add(rowPanel);
            Controls.Add(tablePanel);
        }

        public EICRL_A3_7C(ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(30, 44, 45);
        }

        public override void FillAndModifyPageControls()
        {
            base.FillAndModifyPageControls();
            ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, Table(), StartIndex, tablePanel, rowPanel, gridControl, gridView, ReportPageInfo.IReport.CertificateDefinition);
        }

        public override void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings)
        {
            using (var pdfHelper = new PdfCreatorHelper(ReportPageInfo, this))
            using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this)))
            {
                // The grid's font goes into the shared print settings before any text is drawn.
                prSettings.Font = gridControl.Font;
                pdfHelper.generateTableTexts(tablePanel, rowPanel, gfx, prSettings, Table(), StartIndex);
                pdfHelper.generatePDFTexts(Controls, gfx, prSettings, StartIndex);
            }
        }

        /// <summary>
        /// The object's table 1; an empty one (made from the row template) when it has none.
        /// </summary>
        private WizardTable Table()
        {
            // For the tag "1;17" the split gives "1", so the table id is 1.
            int tableId = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[0]);
            var table = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == tableId);
            if (table == null)
            {
                using (var generator = new TableGenerator(tableId, this, rowPanel, gridControl, gridView, tablePanel))
                {
                    table = generator.GenerateTable();
                }
                // Storing the generated table means later calls find it instead of generating
                // another.
                ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(table);
            }
            return table;
        }
    }
}
