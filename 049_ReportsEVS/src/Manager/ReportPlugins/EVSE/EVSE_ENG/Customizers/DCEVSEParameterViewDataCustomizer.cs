using System;
using System.Linq;
using System.Data;

namespace Manager.ReportPlugins.EVSE.EVSE_ENG.Customizers
{
    /// <summary>
    /// Customizer for DC charging parameter measurements (MID 322).
    /// Adds an empty line after selected result lines in the Results column.
    /// </summary>
    public class DCEVSEParameterViewDataCustomizer: IMeasurementViewDataCustomizer
    {
        private const int DC_EVSE_PARAMETERS_MID = 322;
        private const string RESULTS_COLUMN = "Results";
        private const string OBJECT_ID_COLUMN = "ObjectID";
        /// <summary>
        /// These are line prefixes, matched with culture-sensitive StartsWith, so any line
        /// beginning with them gets a blank line after it.
        /// </summary>
        private static readonly string[] ResultsWithSpacing = new string[] { "Uevse (max)", "Ievse (max)" };

        /// <summary>
        /// Determines if this customizer applies to the given data row.
        /// </summary>
        /// <param name="parentRow">The parent row containing measurement data.</param>
        /// <returns>True if the parent row's object ID is the DC parameters MID, otherwise false.</returns>
        public bool AppliesTo(DataRow parentRow)
        {
            if (parentRow?.Table.Columns.Contains(OBJECT_ID_COLUMN) != true)
                return false;

            var objectIdValue = parentRow[OBJECT_ID_COLUMN];
            if (objectIdValue == null || objectIdValue == DBNull.Value)
                return false;

            return int.TryParse(objectIdValue.ToString(), out int midValue)
                && midValue == DC_EVSE_PARAMETERS_MID;
        }

        /// <summary>
        /// Customizes the Results field by adding an empty line after selected result lines.
        /// </summary>
        /// <param name="originalText">The original text value from the database.</param>
        /// <param name="columnName">Name of the column being customized.</param>
        /// <param name="row">Data row for child measurements.</param>
        /// <param name="parentRow">Data row for the main measurement.</param>
        /// <returns>The customized text for display.</returns>
        public string CustomizeViewData(string originalText, string columnName, DataRow row, DataRow parentRow)
        {
            if (columnName != RESULTS_COLUMN) return originalText;

            return AddSpacingAfterLines(originalText, ResultsWithSpacing);
        }

        /// <summary>
        /// Adds an empty line after specific result lines.
        /// </summary>
        /// <param name="text">The original text.</param>
        /// <param name="patterns">Array of line prefixes to identify lines that need spacing.</param>
        /// <returns>Text with empty lines added after matching patterns.</returns>
        private string AddSpacingAfterLines(string text, string[] patterns)
        {
            if (string.IsNullOrEmpty(text) || patterns == null || patterns.Length == 0)
                return text;
            
            // Only Environment.NewLine splits lines; text using bare "\n" stays one line and only
            // its start is checked.
            var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            
            var builder = lines.Select(line =>
            {
                return patterns.Any(line.StartsWith) ? line + Environment.NewLine : line;
            }).Aggregate(new System.Text.StringBuilder(), (current, line) => current.AppendLine(line));

            // Trimming drops the line break AppendLine added after the last line, plus the blank
            // line if the last line matched. Example: "Uevse (max) 500 V", "Ievse (max) 200 A", "P
            // 100 kW" becomes the same lines with one blank line after each of the first two.
            return builder.ToString().TrimEnd('\r', '\n');
        }
    }

}
