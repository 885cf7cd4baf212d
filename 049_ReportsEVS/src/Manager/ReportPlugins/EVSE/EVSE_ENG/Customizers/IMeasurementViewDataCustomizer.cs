namespace Manager.ReportPlugins.EVSE.EVSE_ENG.Customizers
{
    using System.Data;

    /// <summary>
    /// Interface for customizing measurement view data during dataset export operations.
    /// Implementations can modify the column text derived from row data before it is exported.
    /// </summary>
    public interface IMeasurementViewDataCustomizer
    {
        /// <summary>
        /// Determines if this customizer is applicable for the given data row.
        /// </summary>
        /// <param name="parentRow">The parent row containing measurement data.</param>
        /// <returns>True if this customizer should be applied to the row, otherwise false.</returns>
        bool AppliesTo(DataRow parentRow);

        /// <summary>
        /// Customizes the value of a specific column in the export dataset.
        /// </summary>
        /// <param name="originalText">The original text value from the database.</param>
        /// <param name="columnName">Name of the column being customized.</param>
        /// <param name="row">Data row for the measurement being exported.</param>
        /// <param name="parentRow">Data row for the parent measurement of the object being exported.</param>
        /// <returns>The customized text value to be exported.</returns>
        string CustomizeViewData(string originalText, string columnName, DataRow row, DataRow parentRow);
    }
}
