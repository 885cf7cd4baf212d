using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WData;

namespace Reports.Helper
{
    /// <summary>
    /// Makes the empty table a page's table panel shows: one text column per editor of the row template (named by
    /// the editor's Tag), the hidden row key, and as many empty rows as the panel's Tag "tableId;rowsPerPage" gives.
    /// </summary>
    public class TableGenerator : IDisposable
    {
        private readonly int tableId;
        private readonly PanelControl rowPanel;
        private readonly PanelControl tablePanel;

        public TableGenerator(int tableId, CertificatePage page, PanelControl rowPanel, GridControl gridControl, GridView gridView, PanelControl tablePanel)
        {
            this.tableId = tableId;
            this.rowPanel = rowPanel;
            this.tablePanel = tablePanel;
        }

        public WizardTable GenerateTable()
        {
            var table = new WizardTable { TableId = tableId };
            WizardTable.addAutoIncrementColumn(table.Table);
            foreach (var name in rowPanel.Controls.Cast<Control>().Select(x => x.Tag as string).Where(x => !string.IsNullOrEmpty(x)))
            {
                if (!table.Table.Columns.Contains(name))
                {
                    table.Table.Columns.Add(name);
                }
            }
            int rows = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
            for (int i = 0; i < rows; i++)
            {
                table.Table.Rows.Add(table.Table.NewRow());
            }
            return table;
        }

        public void Dispose()
        {
        }
    }
}
