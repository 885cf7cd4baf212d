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
using Reports.Helper;
using Reports.Interfaces;
using WData;

namespace Reports
{
    public static class ReportUtils
    {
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
                // The row at the binding's position cannot be hidden: the position goes to the page's first row.
                var currency = (CurrencyManager)gridControl.BindingContext[gridControl.DataSource, gridControl.DataMember];
                if (startIndex < currency.Count)
                {
                    currency.Position = startIndex;
                }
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

        /// <summary>
        /// Writes the value of the entry whose measurement has the worst status (a failed one before the others)
        /// into the row's column of that wizard parameter; nothing when no entry has a result.
        /// </summary>
        public static void AddWorstResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var withValue = rows.Where(x => !string.IsNullOrEmpty(x.ResultValue)).ToList();
            var worst = withValue.FirstOrDefault(x => x.Status == InterLayer.Common.Statuses.GeneralStatus.Fail) ?? withValue.FirstOrDefault();
            if (worst != null)
            {
                SetRowValue(row, wizardParameter, worst.ResultValue);
            }
        }

        /// <summary>
        /// Writes the largest result (compared in base units) into the row's column of that wizard parameter.
        /// </summary>
        public static void AddMaxResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var max = NumericResults(rows).OrderByDescending(x => x.ToBaseNumberValue()).FirstOrDefault();
            if (max != null)
            {
                SetRowValue(row, wizardParameter, max.ToString());
            }
        }

        /// <summary>
        /// Writes the smallest result (compared in base units) into the row's column of that wizard parameter.
        /// </summary>
        public static void AddMinResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var min = NumericResults(rows).OrderBy(x => x.ToBaseNumberValue()).FirstOrDefault();
            if (min != null)
            {
                SetRowValue(row, wizardParameter, min.ToString());
            }
        }

        /// <summary>
        /// Writes the entries' parameter values (each once, in order, comma separated) into the row's column of that
        /// wizard parameter; nothing when there are none.
        /// </summary>
        public static void AddRowParameterValue(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var values = rows.Select(x => x.ParameterNameValuePair?.Value).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
            if (values.Count > 0)
            {
                SetRowValue(row, wizardParameter, string.Join(", ", values));
            }
        }

        /// <summary>
        /// As AddRowParameterValue, the values following the given text; the text alone when there are none.
        /// </summary>
        public static void AddRowParameterValueWithAddText(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows, string text)
        {
            var values = rows.Select(x => x.ParameterNameValuePair?.Value).Where(x => !string.IsNullOrEmpty(x)).Distinct();
            SetRowValue(row, wizardParameter, text + string.Join(", ", values));
        }

        /// <summary>
        /// Adds to the table a column (named by wizard-parameter id) for each editor of the row template that has
        /// none yet.
        /// </summary>
        public static void CreateColumnsInDataTable(IReportPlugin report, CertificatePage page, WizardTable wizardTable, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            foreach (Control editor in rowPanel.Controls)
            {
                if (editor.Tag is string tag && int.TryParse(tag, out _) && !wizardTable.Table.Columns.Contains(tag))
                {
                    wizardTable.Table.Columns.Add(tag);
                }
            }
        }

        /// <summary>
        /// Fills a new table with empty rows up to the rows the page's table shows (the table panel's Tag is
        /// "tableId;rowsPerPage"), for the user to fill in.
        /// </summary>
        public static void CreateEmptyDataSource(WizardTable wizardTable, PanelControl tablePanel, GridView gridView)
        {
            int rowsPerPage = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
            while (wizardTable.Table.Rows.Count < rowsPerPage)
            {
                wizardTable.Table.Rows.Add();
            }
        }

        /// <summary>
        /// Before a pick list opens from a drop-down button: shows the affiliation records in the list's grid and
        /// gives the button and the wizard-parameter ids its Tag names ("81;82;...") that a chosen record fills.
        /// </summary>
        public static void ShowDropDownControl(object sender, EventArgs e, GridView gridView, GridControl gridControl, Certificate certificate, out DropDownButton activeDropDownButton, out string[] fields)
        {
            activeDropDownButton = sender as DropDownButton;
            fields = ShowAffiliations(sender, gridControl);
        }

        /// <summary>
        /// As above, for a pick list opened from a combo box's button.
        /// </summary>
        public static void ShowDropDownControl(object sender, EventArgs e, GridView gridView, GridControl gridControl, Certificate certificate, out ComboBoxEdit activeComboBoxEdit, out string[] fields)
        {
            activeComboBoxEdit = sender as ComboBoxEdit;
            fields = ShowAffiliations(sender, gridControl);
        }

        /// <summary>
        /// Puts into each of the page's editors whose Tag is one of the fields (wizard-parameter ids) the record's
        /// value of the structure parameter that wizard parameter shows.
        /// </summary>
        public static void fillControlWithAffiliationFromFileRow(Manager.Database.StructureDefinition.Parameters.GenericValueParameter record, string[] fields, ReportPageInfo reportPageInfo, Control.ControlCollection controls)
        {
            var certificate = reportPageInfo.IReport.CertificateDefinition;
            foreach (string field in fields)
            {
                var structureParameterId = int.TryParse(field, out int id) ? certificate.WizardParameters.GetById(id)?.StructureParameterId : null;
                if (structureParameterId == null || !record.Values.TryGetValue(structureParameterId.Value, out string value))
                {
                    continue;
                }
                foreach (var editor in Descendants(controls).OfType<BaseEdit>().Where(x => x.Tag as string == field))
                {
                    editor.EditValue = value;
                }
            }
        }

        private static string[] ShowAffiliations(object sender, GridControl gridControl)
        {
            if (gridControl.BindingContext == null)
            {
                gridControl.BindingContext = new BindingContext();
            }
            gridControl.DataSource = Manager.Database.AffiliationFromFile.AffiliationObjectCollection.AffObjectColl.ToList();
            return ((sender as Control)?.Tag as string ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static IEnumerable<Control> Descendants(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                yield return control;
                foreach (var inner in Descendants(control.Controls))
                {
                    yield return inner;
                }
            }
        }

        private static IEnumerable<StoredValue> NumericResults(IEnumerable<RowDataValueObject> rows)
        {
            return rows.Where(x => !string.IsNullOrEmpty(x.ResultValue)).Select(x => new StoredValue(x.ResultValue)).Where(x => x.IsFloat);
        }

        /// <summary>
        /// The value for the wizard parameter into its column of the row (added when missing).
        /// </summary>
        private static void SetRowValue(DataRow row, WizardParameter wizardParameter, string value)
        {
            string column = wizardParameter.Id.ToString();
            if (!row.Table.Columns.Contains(column))
            {
                row.Table.Columns.Add(column);
            }
            row[column] = DataConverter.ConvertStoredValue(wizardParameter, value);
        }
    }
}
