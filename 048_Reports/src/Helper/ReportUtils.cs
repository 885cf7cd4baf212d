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
using Reports.Components;
using Reports.Interfaces;
using WData;

namespace Reports.Helper
{
    public static class ReportUtils
    {
        /// <summary>
        /// Shows an appliance report's appliances with their measurements in the page's grid, one after the other:
        /// for each appliance a row with the texts of the appliance template's editors (each editor's Tag
        /// "column;row;position" names the appliance column and the grid column it goes to), then for each of its
        /// measurements (the rows of the data set's relation) a row with its name (with its parameters and comment
        /// below), results, limits and status: the measurement columns are named by the ids of the certificate's
        /// wizard parameters "Name", "Results", "Limits", "Status", "Parameters" and "Comment".
        /// </summary>
        public static void CreateAndFillMasterDetailTable(IReportPlugin report, CertificatePage page, DataSet dataset, Control container, Control applianceTemplate, GridControl gridControl, GridView masterView, GridView detailView, Certificate certificate)
        {
            var table = new DataTable("Appliances");
            string[] captions = { string.Empty, "Results", "Limits", "Status" };
            foreach (string caption in captions)
            {
                table.Columns.Add(new DataColumn("C" + table.Columns.Count) { Caption = ResourceDealer.Properties.Resources.ResourceManager.GetString(caption) ?? caption });
            }
            var applianceEditors = applianceTemplate.Controls.Cast<Control>().Where(x => x.Tag is string).ToList();
            var appliances = dataset.Tables["Appliances"];
            var relation = dataset.Relations.Count > 0 ? dataset.Relations[0] : null;
            foreach (DataRow appliance in appliances.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted))
            {
                var row = table.NewRow();
                foreach (var editor in applianceEditors)
                {
                    string[] tag = ((string)editor.Tag).Split(';');
                    if (tag.Length > 2 && appliances.Columns.Contains(tag[0]) && int.TryParse(tag[2], out int position) && position < table.Columns.Count)
                    {
                        row[position] = appliance[tag[0]].ToString().Replace("<b>", string.Empty).Replace("</b>", string.Empty);
                    }
                }
                table.Rows.Add(row);
                foreach (DataRow measurement in relation == null ? new DataRow[0] : appliance.GetChildRows(relation))
                {
                    string name = string.Join(Environment.NewLine, new[] { "Name", "Parameters", "Comment" }.Select(x => MeasurementValue(measurement, certificate, x)).Where(x => !string.IsNullOrEmpty(x)));
                    table.Rows.Add(name.TrimEnd(), MeasurementValue(measurement, certificate, "Results"), MeasurementValue(measurement, certificate, "Limits"), MeasurementValue(measurement, certificate, "Status"));
                }
            }
            if (gridControl.BindingContext == null)
            {
                gridControl.BindingContext = new BindingContext();
            }
            masterView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridControl.DataSource = table;
        }

        private static string MeasurementValue(DataRow measurement, Certificate certificate, string wizardParameterName)
        {
            string column = certificate?.WizardParameters.GetByName(wizardParameterName)?.Id.ToString();
            return column != null && measurement.Table.Columns.Contains(column) ? measurement[column].ToString().Trim() : string.Empty;
        }

        /// <summary>
        /// The kept rows listed under the relation for the given row (its appliance or measurement), as one table.
        /// </summary>
        public static DataTable GetDetailData(List<DataRowDataKeeper> dataKeeper, string relationName, DataRow dataRow)
        {
            string applianceId = dataRow.Table.Columns.Contains("applianceid") ? dataRow["applianceid"]?.ToString() : null;
            string measurementId = dataRow.Table.Columns.Contains("mid") ? dataRow["mid"]?.ToString() : null;
            var rows = dataKeeper.Where(x => x.RelationName == relationName && x.Row != null
                && ((measurementId != null && x.MeasurementId == measurementId) || (measurementId == null && applianceId != null && x.ApplianceId == applianceId))).Select(x => x.Row).ToList();
            var table = rows.Count > 0 ? rows[0].Table.Clone() : new DataTable();
            foreach (var row in rows)
            {
                table.ImportRow(row);
            }
            return table;
        }

        /// <summary>
        /// Expands the master row and the details under it.
        /// </summary>
        public static void RecursExpand(GridView view, int rowHandle)
        {
            view.SetMasterRowExpanded(rowHandle, true);
        }

        /// <summary>
        /// Writes the worst of the measurements' results into the row's column of the wizard parameter (made when
        /// missing), in its unit: worst as the limit of the result in the measurement's definition judges (e.g. the
        /// largest where the value must stay below the limit); with no limit the first result. Nothing when no result
        /// is given.
        /// </summary>
        public static void AddWorstResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> results)
        {
            var worst = Worst(results);
            if (worst != null)
            {
                SetColumn(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, worst.ResultValue));
            }
        }

        /// <summary>
        /// As AddWorstResult, and the further parameter of the worst measurement into the second wizard parameter's
        /// column.
        /// </summary>
        public static void AddWorstResultAndAnotherResult(DataRow row, WizardParameter wizardParameter, WizardParameter anotherWizardParameter, IEnumerable<RowDataValueObject> results)
        {
            var worst = Worst(results);
            if (worst != null)
            {
                SetColumn(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, worst.ResultValue));
                SetColumn(row, anotherWizardParameter, DataConverter.ConvertStoredValue(anotherWizardParameter, worst.AditionalParameterValue));
            }
        }

        /// <summary>
        /// Numbers the row (from 1, in the order of its table; a row not yet in the table gets the next number) in the
        /// wizard parameter's column.
        /// </summary>
        public static void SetTableRowNumber(DataRow row, WizardParameter wizardParameter)
        {
            int index = row.Table.Rows.IndexOf(row);
            SetColumn(row, wizardParameter, ((index >= 0 ? index : row.Table.Rows.Count) + 1).ToString());
        }

        private static RowDataValueObject Worst(IEnumerable<RowDataValueObject> results)
        {
            var list = results.Where(x => !string.IsNullOrEmpty(x.ResultValue)).ToList();
            if (list.Count == 0)
            {
                return null;
            }
            var first = list[0];
            var comparer = InterLayer.InterLayer.IntLayer.Measurements.GetById(first.FunctionId)?.ResultLimits.FirstOrDefault(x => x.Result?.Id == first.ResultId)?.Comparer;
            if (comparer == null)
            {
                return first;
            }
            var worst = WizardDataHelper.CompareResults(list, Manager.Database.Rules.StatusRules.ParseComparer(comparer));
            return worst.ResultValue == null ? first : worst;
        }

        private static void SetColumn(DataRow row, WizardParameter wizardParameter, string value)
        {
            string column = wizardParameter.Id.ToString();
            if (!row.Table.Columns.Contains(column))
            {
                row.Table.Columns.Add(column);
            }
            row[column] = value;
        }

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
