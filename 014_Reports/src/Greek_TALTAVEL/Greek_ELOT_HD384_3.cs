namespace Reports.Greek_TALTAVEL
{
    /// <summary>
    /// Page 3 of the ELOT HD384 certificate (no designer layout in the repository): the first rows of the circuit table with each circuit's worst results; page 4 continues it.
    /// </summary>
    public class Greek_ELOT_HD384_3 : PageA4Portrait
    {
        public Greek_ELOT_HD384_3()
        {
            PdfPageFilePath = "Greek_ELOT_HD384_3.pdf";
            PageStreamNumber = "3";
        }

        public Greek_ELOT_HD384_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddTableEditors(CircuitTableId, FirstPageRows, 120, 900, RowFields);
        }

        private const int CircuitTableId = 103;

        /// <summary>
        /// The fields of a circuit row (wizard parameters of the circuit table), also those of page 4's rows.
        /// </summary>
        internal static readonly int[] RowFields = { 161, 131, 132, 67, 68, 69, 70, 71, 72, 73, 74 };

        /// <summary>
        /// Rows of the circuit table on this page; page 4 shows the rows after them.
        /// </summary>
        private const int FirstPageRows = 25;

        /// <summary>
        /// A page 4 follows when the circuit table has more rows than this page holds.
        /// </summary>
        public override bool CalculateContinuousPage()
        {
            var table = System.Linq.Enumerable.FirstOrDefault(ReportPageInfo.WizardObject.WizardObjectData.WizardTables, t => t.TableId == CircuitTableId);
            return table != null && table.Table.Rows.Count > FirstPageRows;
        }
    }
}
