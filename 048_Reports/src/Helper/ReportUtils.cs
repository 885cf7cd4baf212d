using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using InterLayer.Certificates;
using InterLayer.Wizard.WizardParameters;
using Manager.Util;
using Reports.Interfaces;
using WData;

namespace Reports.Helper
{
    public static class ReportUtils
    {
        /// <summary>
        /// Releases the pictures a page holds (its background and its picture editors' images).
        /// </summary>
        public static void DisposePage(CertificatePage page)
        {
            page.BackgroundImage?.Dispose();
            page.BackgroundImage = null;
            foreach (var picture in page.Controls.OfType<PictureEdit>())
            {
                picture.Image?.Dispose();
                picture.Image = null;
            }
        }

        /// <summary>
        /// The largest of the rows' parameter values (compared in base units), in the wizard parameter's unit and
        /// prefix when it has one; when no value is a number, the first value given; else an empty value.
        /// </summary>
        public static StoredValue GetMaxParameter(WizardParameter wizardParameter, List<RowDataValueObject> rows)
        {
            var values = rows.Select(x => x.ParameterNameValuePair?.Value).Where(x => !string.IsNullOrEmpty(x)).Select(x => new StoredValue(x)).ToList();
            var max = values.Where(x => x.IsFloat).OrderByDescending(x => x.ToBaseNumberValue()).FirstOrDefault();
            if (max == null)
            {
                return values.FirstOrDefault() ?? new StoredValue();
            }
            return wizardParameter?.UnitAndPrefix?.Unit != null ? max.ConvertToNewPrefix(wizardParameter.UnitAndPrefix) : max;
        }
    
        /// <summary>
        /// Shows the page's share of the table (rowsPerPage rows from startIndex; the panel's Tag is
        /// "tableId;rowsPerPage") for editing in the grid over the table panel: one column per editor of the row
        /// template whose Tag names a table column, widths in proportion to the editors', headed by the wizard parameter's
        /// caption; the other columns are hidden. Edits go straight into the table.
        /// </summary>
        public static void createAndFillTableForEdit(IReportPlugin report, CertificatePage page, WizardTable wizardTable, int startIndex, PanelControl tablePanel, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            int rowsPerPage = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
            var editors = rowPanel.Controls.Cast<Control>().Where(x => x.Tag is string tag && wizardTable.Table.Columns.Contains(tag)).OrderBy(x => x.Left).ToList();

            rowPanel.Visible = false;
            gridControl.Visible = true;
            gridControl.AutoGenerateColumns = true;
            if (gridControl.BindingContext == null)
            {
                gridControl.BindingContext = new BindingContext();
            }
            gridControl.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in gridControl.Columns)
                {
                    var editor = editors.FirstOrDefault(x => (string)x.Tag == column.DataPropertyName);
                    column.Visible = editor != null;
                    if (editor != null)
                    {
                        column.DisplayIndex = editors.IndexOf(editor);
                        column.FillWeight = Math.Max(1, editor.Width);
                        column.HeaderText = int.TryParse(column.DataPropertyName, out int id) ? certificate?.WizardParameters.GetById(id)?.Caption ?? column.DataPropertyName : column.DataPropertyName;
                    }
                }
                gridControl.CurrentCell = null;
                for (int i = 0; i < gridControl.Rows.Count; i++)
                {
                    if (!gridControl.Rows[i].IsNewRow)
                    {
                        gridControl.Rows[i].Visible = i >= startIndex && i < startIndex + rowsPerPage;
                    }
                }
            };
            gridControl.DataSource = wizardTable.Table;
        }
    }
}
