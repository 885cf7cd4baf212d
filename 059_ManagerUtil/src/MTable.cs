using System.Data;

namespace Manager.Util
{
    /// <summary>
    /// Report tables that also list every single measurement: each row says whether it is a node's summary row (1)
    /// or one measurement's row (2) in the hidden column "RowSourceType" (the PDF shades the summary rows).
    /// </summary>
    public static class MTable
    {
        public const string RowSourceTypeColumnName = "RowSourceType";

        /// <summary>
        /// Marks the row with its source type when all measurements are shown; otherwise the table stays as it is.
        /// </summary>
        public static void SetRowSourceType(DataRow row, int sourceType, bool showAllMeasurements)
        {
            if (!showAllMeasurements)
            {
                return;
            }
            if (!row.Table.Columns.Contains(RowSourceTypeColumnName))
            {
                row.Table.Columns.Add(RowSourceTypeColumnName, typeof(int)).ExtendedProperties.Add("Visible", false);
            }
            row[RowSourceTypeColumnName] = sourceType;
        }

        /// <summary>
        /// Adds a node's summary row to the table.
        /// </summary>
        public static DataRow AddRowWithSourceTypeRow(this DataTable table, bool showAllMeasurements)
        {
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            SetRowSourceType(row, 1, showAllMeasurements);
            return row;
        }
    }
}
