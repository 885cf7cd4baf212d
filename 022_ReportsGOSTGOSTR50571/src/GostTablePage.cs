using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using PdfSharp.Pdf;
using Reports.Helper;

namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// A protocol page of the GOST report (no designer layout in the repository): the installation's name and the
    /// rows of the protocol's table (without the hidden row key), the first RowsPerPage on the protocol's first page,
    /// the rest on its continuation page; columns headed by the wizard parameters' captions.
    /// </summary>
    public class GostTablePage : PageA4Portrait
    {
        public const int RowsPerPage = 30;

        private readonly GridControl gridProtocol = new GridControl { Name = "gridProtocol" };
        private readonly int tableId;

        public GostTablePage(ReportPageInfo info, int tableId, bool continuation)
        {
            this.tableId = tableId;
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(40, 0);
            gridProtocol.Location = new Point(40, 80);
            gridProtocol.Size = new Size(714, 1000);
            gridProtocol.ReadOnly = true;
            gridProtocol.AllowUserToAddRows = false;
            gridProtocol.BindingContext = new BindingContext();
            Controls.Add(gridProtocol);
            var table = Table;
            if (table != null)
            {
                var rows = table.Clone();
                foreach (DataRow row in table.Rows.Cast<DataRow>().Skip(continuation ? RowsPerPage : 0).Take(continuation ? int.MaxValue : RowsPerPage))
                {
                    rows.ImportRow(row);
                }
                foreach (DataColumn column in rows.Columns)
                {
                    column.Caption = int.TryParse(column.ColumnName, out int id) ? info.IReport.CertificateDefinition?.WizardParameters.GetById(id)?.Caption ?? column.ColumnName : column.ColumnName;
                }
                if (rows.Columns.Contains(WData.WizardTable.AutoIncrementColumnName))
                {
                    rows.Columns.Remove(WData.WizardTable.AutoIncrementColumnName);
                }
                gridProtocol.DataSource = rows;
            }
        }

        private DataTable Table => ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(x => x.TableId == tableId)?.Table;

        /// <summary>
        /// The protocol's rows do not fit on its first page.
        /// </summary>
        public override bool CalculateContinuousPage()
        {
            return Table?.Rows.Count > RowsPerPage;
        }

        public override void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfInfoDoc, PdfPrintSettings prSettings)
        {
            using (var pdfHelper = new PdfCreatorHelper(ReportPageInfo, this))
            {
                pdfHelper.CreatePdfPagesFromGridView(referencedPage, pdfInfoDoc, prSettings, gridProtocol, gridProtocol.Bounds);
            }
        }
    }
}
