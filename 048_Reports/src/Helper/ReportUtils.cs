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
using WData.Interfaces;
using Reports.Helper;
using InterLayer.Common.Statuses;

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
        /// Adds to the table a column for each editor of the row template whose Tag names one (a wizard-parameter id).
        /// </summary>
        public static void CreateColumns(IReportPlugin report, CertificatePage page, WizardTable wizardTable, PanelControl rowPanel, GridControl gridControl, GridView gridView, Certificate certificate)
        {
            foreach (string name in rowPanel.Controls.Cast<Control>().Select(x => x.Tag as string).Where(x => !string.IsNullOrEmpty(x)))
            {
                if (!wizardTable.Table.Columns.Contains(name))
                {
                    wizardTable.Table.Columns.Add(name);
                }
            }
        }

        /// <summary>
        /// Adds empty rows until the table fills a page of the table panel ("tableId;rowsPerPage").
        /// </summary>
        public static void CreateEmptyDataSource(WizardTable wizardTable, PanelControl tablePanel, GridView gridView)
        {
            int rowsPerPage = Convert.ToInt32(tablePanel.Tag.ToString().Split(';')[1]);
            while (wizardTable.Table.Rows.Count < rowsPerPage)
            {
                wizardTable.Table.Rows.Add(wizardTable.Table.NewRow());
            }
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
        /// The result of the measurement with the worst status (a fail before a pass before one without status; the
        /// first of equals), in the wizard parameter's unit, into the row's column of that parameter; the column is
        /// made when missing, and stays as it is when no measurement has the result.
        /// </summary>
        public static void AddWorstResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var worst = Worst(rows);
            SetCell(row, wizardParameter, worst == null ? null : DataConverter.ConvertStoredValue(wizardParameter, worst.ResultValue));
        }

        /// <summary>
        /// As AddWorstResult, the worst measurement's result and its additional result, each in the unit of its own
        /// wizard parameter, joined by the separator ("--" for a missing part).
        /// </summary>
        public static void AddWorstResultWithAdditionResult(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows, WizardParameter resultParameter, WizardParameter additionalResultParameter, string separator)
        {
            var worst = Worst(rows.Where(x => !string.IsNullOrEmpty(x.ResultValue) || !string.IsNullOrEmpty(x.AdditionalResultValue)));
            SetCell(row, wizardParameter, worst == null ? null : CombinedText(worst, resultParameter, additionalResultParameter, separator));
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
            SetCell(row, wizardParameter, best == null ? null : DataConverter.ConvertStoredValue(wizardParameter, best.ResultValue));
        }

        /// <summary>
        /// The worst (largest) limit of the measurements into the row's column of the wizard parameter.
        /// </summary>
        public static void AddWorstLimitValue(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            var limits = rows.Where(x => !string.IsNullOrEmpty(x.LimitValue)).Select(x => new StoredValue(x.LimitValue)).ToList();
            var worst = limits.Where(x => x.IsFloat).OrderByDescending(x => x.ToBaseNumberValue()).FirstOrDefault() ?? limits.FirstOrDefault();
            SetCell(row, wizardParameter, worst == null ? null : DataConverter.ConvertStoredValue(wizardParameter, worst.ToString()));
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
            SetCell(row, wizardParameter, OverallStatus(rows)?.ToString());
        }

        /// <summary>
        /// The distinct parameter values of the measurements, joined by ", ", into the row's column of the wizard
        /// parameter.
        /// </summary>
        public static void AddRowParameterValue(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            string text = ParameterValues(wizardParameter, rows);
            SetCell(row, wizardParameter, string.IsNullOrEmpty(text) ? null : text);
        }

        /// <summary>
        /// As AddRowParameterValue, with the text put before the values ("--" when there is none).
        /// </summary>
        public static void AddRowParameterValueWithAddText(DataRow row, WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows, string addText)
        {
            string text = ParameterValues(wizardParameter, rows);
            SetCell(row, wizardParameter, addText + (string.IsNullOrEmpty(text) ? "--" : text));
        }

        private static string ParameterValues(WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            return string.Join(", ", rows.Select(x => x.ParameterNameValuePair?.Value).Where(x => !string.IsNullOrEmpty(x))
                .Select(x => DataConverter.ConvertStoredValue(wizardParameter, x)).Distinct());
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
            switch (row.treeViewData?.Status)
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

        private static void SetCell(DataRow row, WizardParameter wizardParameter, string text)
        {
            string column = wizardParameter.Id.ToString();
            if (!row.Table.Columns.Contains(column))
            {
                row.Table.Columns.Add(column);
            }
            if (text != null)
            {
                row[column] = text;
            }
        }
    }
}
