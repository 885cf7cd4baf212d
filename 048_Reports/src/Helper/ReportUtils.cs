using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using InterLayer.Certificates;
using InterLayer.Common.Statuses;
using InterLayer.Wizard.WizardParameters;
using Manager.Database.Rules;
using Manager.Database.Rules.Interface;
using Manager.Util;
using Reports.Components;
using Reports.Helper;
using Reports.Interfaces;
using WData;
using WData.Interfaces;

namespace Reports
{
    public static class ReportUtils
    {
        /// <summary>
        /// Writes the worst result value of the rows into the row's column of the wizard parameter (made when missing),
        /// in the parameter's unit: worst as the measurement's limit of that result rates it (a value that must stay
        /// above its limit is worst when lowest), else the highest. Nothing when no row has a value.
        /// </summary>
        public static void AddWorstResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var list = rows.ToList();
            var worst = list.CompareResults(RuleOfResult(list.FirstOrDefault(x => x.ResultValue != null)));
            if (worst.ResultValue != null)
            {
                SetRowValue(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, worst.ResultValue));
            }
        }

        /// <summary>
        /// Writes the strictest limit of the rows into the row's column of the wizard parameter (made when missing): the
        /// lowest of limits a value must stay below, the highest of those it must stay above.
        /// </summary>
        public static void AddWorstLimitValue(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var limits = rows.Where(x => !string.IsNullOrEmpty(x.LimitValue)).ToList();
            if (limits.Count == 0)
            {
                return;
            }
            var rule = RuleOfResult(limits[0]);
            var asResults = limits.Select(x => new RowDataValueObject { ResultValue = x.LimitValue, Status = x.Status });
            // The strictest limit is the one the rule of its result rates best: the opposite rule picks it as worst.
            var strictest = asResults.CompareResults(rule is AboveLimitStatusRule ? (IStatusRule)new BelowLimitStatusRule() : new AboveLimitStatusRule());
            SetRowValue(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, strictest.ResultValue));
        }

        /// <summary>
        /// Writes the different non-empty parameter values of the rows (joined by ", ") into the row's column of the
        /// wizard parameter (made when missing); nothing when the rows have none.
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
        /// A fuse type without the leading standard's "BS" ("BS 88-3" gives "88-3").
        /// </summary>
        public static string Remove_BS_FromFuse(string fuse)
        {
            return fuse == null ? null : Regex.Replace(fuse, @"^\s*BS\s*", string.Empty);
        }

        /// <summary>
        /// Adds to the table one text column per editor of the row template (named by the editor's Tag).
        /// </summary>
        public static void CreateColumnsInDataTable(IReportPlugin report, CertificatePage page, WizardTable wizardTable, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            foreach (var name in rowPanel.Controls.Cast<Control>().Select(x => x.Tag as string).Where(x => !string.IsNullOrEmpty(x)))
            {
                if (!wizardTable.Table.Columns.Contains(name))
                {
                    wizardTable.Table.Columns.Add(name);
                }
            }
        }

        /// <summary>
        /// Fills the table with as many empty rows as the table panel's Tag "tableId;rowsPerPage" gives.
        /// </summary>
        public static void CreateEmptyDataSource(WizardTable wizardTable, PanelControl tablePanel, GridView gridView)
        {
            int rows = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
            for (int i = 0; i < rows; i++)
            {
                wizardTable.Table.Rows.Add(wizardTable.Table.NewRow());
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

        /// <summary>
        /// The value into the row's column of the wizard parameter (made when missing); a null value leaves the cell.
        /// </summary>
        private static void SetRowValue(DataRow row, WizardParameter wizardParameter, string value)
        {
            string column = wizardParameter.Id.ToString();
            if (!row.Table.Columns.Contains(column))
            {
                row.Table.Columns.Add(column);
            }
            if (value != null)
            {
                row[column] = value;
            }
        }

        /// <summary>
        /// The rule of the limit the row's measurement definition checks its result with; BelowLimitStatusRule (the
        /// highest value is worst) when it has none.
        /// </summary>
        private static IStatusRule RuleOfResult(RowDataValueObject row)
        {
            string comparer = row == null ? null : InterLayer.InterLayer.IntLayer.Measurements.GetById(row.FunctionId)?.ResultLimits
                .FirstOrDefault(x => x.Result?.Id == row.ResultId)?.Comparer;
            switch (comparer?.Trim())
            {
                case ">":
                case ">=":
                    return new AboveLimitStatusRule();
                default:
                    return new BelowLimitStatusRule();
            }
        }

        /// <summary>
        /// Stores the different non-empty parameter values of the rows (in their order, joined by ", ") under the wizard
        /// parameter; nothing when the rows have none.
        /// </summary>
        public static void AddParameterValue(IWizardObject wizardObject, int wizardParameterId, IEnumerable<RowDataValueObject> rows)
        {
            var values = rows.Select(x => x.ParameterNameValuePair?.Value).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
            if (values.Count > 0)
            {
                wizardObject.WizardObjectData.WizardStoredData.Add(new StoredData(wizardParameterId, string.Join(", ", values)));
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

            bool byKey = startIndex > 0 && wizardTable.Table.Columns.Contains(WizardTable.AutoIncrementColumnName);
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
                if (!byKey)
                {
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
                }
            };
            // A later page's share is shown through a view of the rows by their key (the grid under Mono cannot
            // start with hidden rows nor hide the row at the binding's position); edits still go into the table.
            gridControl.DataSource = byKey ? (object)new DataView(wizardTable.Table) { RowFilter = $"[{WizardTable.AutoIncrementColumnName}] > {startIndex} AND [{WizardTable.AutoIncrementColumnName}] <= {startIndex + rowsPerPage}" } : wizardTable.Table;
        }

        /// <summary>
        /// Writes the largest result (compared in base units) into the row's column of that wizard parameter.
        /// </summary>
        public static void AddMaxResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var max = NumericResults(rows).OrderByDescending(x => x.ToBaseNumberValue()).FirstOrDefault();
            if (max != null)
            {
                SetRowValue(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, max.ToString()));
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
                SetRowValue(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, min.ToString()));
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
        /// As above, for a pick list opened from a combo box's button.
        /// </summary>
        public static void ShowDropDownControl(object sender, EventArgs e, GridView gridView, GridControl gridControl, Certificate certificate, out ComboBoxEdit activeComboBoxEdit, out string[] fields)
        {
            activeComboBoxEdit = sender as ComboBoxEdit;
            fields = ShowAffiliations(sender, gridControl);
        }

        private static IEnumerable<StoredValue> NumericResults(IEnumerable<RowDataValueObject> rows)
        {
            return rows.Where(x => !string.IsNullOrEmpty(x.ResultValue)).Select(x => new StoredValue(x.ResultValue)).Where(x => x.IsFloat);
        }

        /// <summary>
        /// Adds to the table a column for each editor of the row template whose Tag names one (a wizard-parameter id).
        /// </summary>
        public static void CreateColumns(IReportPlugin report, CertificatePage page, WizardTable wizardTable, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            CreateColumnsInDataTable(report, page, wizardTable, rowPanel, gridControl, gridView, certificate);
        }

        /// <summary>
        /// Shows the page's share of the table from startIndex for editing (as createAndFillTableForEdit); returns
        /// where the next page's share starts.
        /// </summary>
        public static int createAndFillTable(IReportPlugin report, CertificatePage page, WizardTable wizardTable, int startIndex, PanelControl tablePanel, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            createAndFillTableForEdit(report, page, wizardTable, startIndex, tablePanel, rowPanel, gridControl, gridView, certificate);
            return startIndex + Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
        }

        public static int fillTable(WizardTable wizardTable, int startIndex, PanelControl tablePanel, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            return createAndFillTable(null, null, wizardTable, startIndex, tablePanel, rowPanel, gridControl, gridView, certificate);
        }

        /// <summary>
        /// As AddWorstResult, the worst measurement's result and its additional result, each in the unit of its own
        /// wizard parameter, joined by the separator ("--" for a missing part).
        /// </summary>
        public static void AddWorstResultWithAdditionResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows, WizardParameter resultParameter, WizardParameter additionalResultParameter, string separator)
        {
            var worst = Worst(rows.Where(x => !string.IsNullOrEmpty(x.ResultValue) || !string.IsNullOrEmpty(x.AdditionalResultValue)));
            SetRowValue(row, wizardParameter, worst == null ? null : CombinedText(worst, resultParameter, additionalResultParameter, separator));
        }

        /// <summary>
        /// The result and the additional result of a measurement, each in its wizard parameter's unit, joined by the
        /// separator; a missing part is "--".
        /// </summary>
        public static string CombinedText(RowDataValueObject value, WizardParameter resultParameter, WizardParameter additionalResultParameter, string separator)
        {
            string first = DataConverter.ConvertStoredValue(resultParameter, value.ResultValue);
            string second = DataConverter.ConvertStoredValue(additionalResultParameter, value.AdditionalResultValue);
            return (string.IsNullOrEmpty(first) ? "--" : first) + separator + (string.IsNullOrEmpty(second) ? "--" : second);
        }

        /// <summary>
        /// The result of the measurement with the best status (a pass before one without status before a fail; the
        /// first of equals) into the row's column of the wizard parameter.
        /// </summary>
        public static void AddBestResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var best = rows.Where(x => !string.IsNullOrEmpty(x.ResultValue)).OrderBy(x => StatusRank(x) == 0 ? 1 : 2 - StatusRank(x)).FirstOrDefault();
            SetRowValue(row, wizardParameter, best == null ? null : DataConverter.ConvertStoredValue(wizardParameter, best.ResultValue));
        }

        /// <summary>
        /// The overall status of the measurements (Fail when one failed, else Pass when one passed) stored on the report
        /// object under the wizard parameter id; nothing is stored (and the given value returned) when none has a status.
        /// </summary>
        public static StoredData AddPFStatusToWizardObject(IWizardObject wizardObject, StoredData storedData, List<RowDataValueObject> rows, int wizardParameterId)
        {
            GeneralStatus? status = OverallStatus(rows);
            if (status == null)
            {
                return storedData;
            }
            storedData = new StoredData(wizardParameterId, status.Value.ToString());
            wizardObject.WizardObjectData.WizardStoredData.Add(storedData);
            return storedData;
        }

        /// <summary>
        /// The overall status of the measurements (as AddPFStatusToWizardObject) into the row's column of the wizard
        /// parameter.
        /// </summary>
        public static void AddPFStatusToTableColumn(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            SetRowValue(row, wizardParameter, OverallStatus(rows)?.ToString());
        }

        private static RowDataValueObject Worst(IEnumerable<RowDataValueObject> rows)
        {
            return rows.Where(x => !string.IsNullOrEmpty(x.ResultValue) || !string.IsNullOrEmpty(x.AdditionalResultValue))
                .OrderByDescending(StatusRank).FirstOrDefault();
        }

        /// <summary>
        /// 2 for a failed measurement, 1 for a passed one, 0 for one without status.
        /// </summary>
        private static int StatusRank(RowDataValueObject row)
        {
            switch (row.Status)
            {
                case GeneralStatus.Fail:
                    return 2;
                case GeneralStatus.Pass:
                    return 1;
                default:
                    return 0;
            }
        }

        private static GeneralStatus? OverallStatus(IEnumerable<RowDataValueObject> rows)
        {
            int rank = rows.Select(StatusRank).DefaultIfEmpty(0).Max();
            return rank == 2 ? GeneralStatus.Fail : rank == 1 ? GeneralStatus.Pass : (GeneralStatus?)null;
        }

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
        /// As AddWorstResult, and the further parameter of the worst measurement into the second wizard parameter's
        /// column.
        /// </summary>
        public static void AddWorstResultAndAnotherResult(DataRow row, WizardParameter wizardParameter, WizardParameter anotherWizardParameter, IEnumerable<RowDataValueObject> results)
        {
            var list = results.ToList();
            var worst = list.CompareResults(RuleOfResult(list.FirstOrDefault(x => x.ResultValue != null)));
            if (worst.ResultValue != null)
            {
                SetRowValue(row, wizardParameter, DataConverter.ConvertStoredValue(wizardParameter, worst.ResultValue));
                SetRowValue(row, anotherWizardParameter, DataConverter.ConvertStoredValue(anotherWizardParameter, worst.AditionalParameterValue));
            }
        }

        /// <summary>
        /// Numbers the row (from 1, in the order of its table; a row not yet in the table gets the next number) in the
        /// wizard parameter's column.
        /// </summary>
        public static void SetTableRowNumber(DataRow row, WizardParameter wizardParameter)
        {
            int index = row.Table.Rows.IndexOf(row);
            SetRowValue(row, wizardParameter, ((index >= 0 ? index : row.Table.Rows.Count) + 1).ToString());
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
    }
}
