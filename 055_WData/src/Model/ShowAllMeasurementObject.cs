using System.Collections.Generic;
using System.Linq;
using InterLayer.Wizard.WizardParameters;

namespace WData
{
    /// <summary>
    /// The values of each single measurement of a table row's node, kept for the extra rows a report adds when all
    /// measurements are shown: one row per measurement and index.
    /// </summary>
    public class ShowAllMeasurementObject
    {
        public List<TableMeasurementObject> TableCellData { get; } = new List<TableMeasurementObject>();

        public void AddValue(WizardParameter wizardParameter, string measurementId, string value, int index = 1)
        {
            TableCellData.Add(new TableMeasurementObject { Columnid = wizardParameter.Id, Mid = measurementId, Value = value, Index = index });
        }

        /// <summary>
        /// Each measurement's result, in the wizard parameter's unit.
        /// </summary>
        public void AddResultValues(WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            foreach (var row in rows.Where(x => !string.IsNullOrEmpty(x.ResultValue)))
            {
                AddValue(wizardParameter, row.treeViewData.Id, DataConverter.ConvertStoredValue(wizardParameter, row.ResultValue));
            }
        }

        /// <summary>
        /// Each measurement's result and additional result, in their wizard parameters' units, as "a / b".
        /// </summary>
        public void AddResultValues(WizardParameter wizardParameter, WizardParameter resultParameter, WizardParameter additionalResultParameter, IEnumerable<RowDataValueObject> rows)
        {
            foreach (var row in rows.Where(x => !string.IsNullOrEmpty(x.ResultValue) || !string.IsNullOrEmpty(x.AdditionalResultValue)))
            {
                string first = DataConverter.ConvertStoredValue(resultParameter, row.ResultValue);
                string second = DataConverter.ConvertStoredValue(additionalResultParameter, row.AdditionalResultValue);
                AddValue(wizardParameter, row.treeViewData.Id, (string.IsNullOrEmpty(first) ? "--" : first) + " / " + (string.IsNullOrEmpty(second) ? "--" : second));
            }
        }

        /// <summary>
        /// Each measurement's parameter value.
        /// </summary>
        public void AddParameterValues(WizardParameter wizardParameter, IEnumerable<RowDataValueObject> rows)
        {
            foreach (var row in rows.Where(x => !string.IsNullOrEmpty(x.ParameterNameValuePair?.Value)))
            {
                AddValue(wizardParameter, row.treeViewData.Id, DataConverter.ConvertStoredValue(wizardParameter, row.ParameterNameValuePair.Value));
            }
        }
    }

    /// <summary>
    /// One cell of a measurement's extra row: the table column (wizard-parameter id), the measurement and the row index.
    /// </summary>
    public class TableMeasurementObject
    {
        public int Columnid { get; set; }

        public string Mid { get; set; }

        public int Index { get; set; }

        public string Value { get; set; }
    }
}
