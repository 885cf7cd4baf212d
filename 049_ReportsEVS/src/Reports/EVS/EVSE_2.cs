using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using PdfSharp.Pdf;
using Reports.Helper;

namespace Reports.EVS
{
    /// <summary>
    /// Page 2 of the EV-charger report (no designer layout in the repository): the charging station's name and the
    /// table of its measurements and inspections; the export continues the table over as many pages as it needs.
    /// </summary>
    public class EVSE_2 : PageA4Portrait
    {
        private readonly GridControl gridMeasurements = new GridControl { Name = "gridMeasurements" };

        public EVSE_2()
        {
            PdfPageFilePath = "EVSE_2.pdf";
            PageStreamNumber = "2";
        }

        public EVSE_2(ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(40, 0);
            gridMeasurements.Location = new Point(40, 80);
            gridMeasurements.Size = new Size(714, 1000);
            gridMeasurements.ReadOnly = true;
            gridMeasurements.AllowUserToAddRows = false;
            gridMeasurements.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridMeasurements.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gridMeasurements.BindingContext = new BindingContext();
            // Each row as high as its cell with the most lines.
            gridMeasurements.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewRow row in gridMeasurements.Rows)
                {
                    int lines = row.Cells.Cast<DataGridViewCell>().Max(x => (x.Value?.ToString() ?? string.Empty).Split('\n').Length);
                    row.Height = lines * gridMeasurements.Font.Height + 6;
                }
            };
            Controls.Add(gridMeasurements);
            gridMeasurements.DataSource = EVSE.CreateMeasurementTable(info.WizardObject);
        }

        public override void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfInfoDoc, PdfPrintSettings prSettings)
        {
            using (var pdfHelper = new PdfCreatorHelper(ReportPageInfo, this))
            {
                pdfHelper.CreatePdfPagesFromGridView(referencedPage, pdfInfoDoc, prSettings, gridMeasurements, gridMeasurements.Bounds);
            }
        }
    }
}
