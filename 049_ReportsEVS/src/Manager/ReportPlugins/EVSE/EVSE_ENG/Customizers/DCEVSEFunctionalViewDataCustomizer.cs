using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Manager.Database.Graphs;
using Manager.Util;

namespace Manager.ReportPlugins.EVSE.EVSE_ENG.Customizers
{
    /// <summary>
    /// Customizer for DC charging Functional measurements (MID 305).
    /// Appends the measurement's states (from the structure XML)
    /// to the Results column.
    /// </summary>
    public class DCEVSEFunctionalViewDataCustomizer : IMeasurementViewDataCustomizer
    {
        private const int DC_EVSE_FUNCTIONAL_MID = 305;
        private const string RESULTS_COLUMN = "Results";
        private const string OBJECT_ID_COLUMN = "ObjectID";
        
        private readonly Dictionary<string, string> statesCache = new Dictionary<string, string>();
        private readonly XElement structureXml;
        
        /// <summary>
        /// Constructs the customizer with access to structure XML for state extraction.
        /// </summary>
        /// <param name="structureXml">The structure XElement used to find states for measurements.</param>
        public DCEVSEFunctionalViewDataCustomizer(XElement structureXml)
        {
            this.structureXml = structureXml;
        }
        
        /// <summary>
        /// Determines if this customizer applies to the given data row.
        /// </summary>
        /// <param name="parentRow">The parent row containing measurement data.</param>
        /// <returns>True if the parent row's object ID is the DC functional MID, otherwise false.</returns>
        public bool AppliesTo(DataRow parentRow)
        {
            // A null parentRow makes the chain null, which is not true, so it returns false just
            // like a missing column.
            if (parentRow?.Table.Columns.Contains(OBJECT_ID_COLUMN) != true)
                return false;

            var objectIdValue = parentRow[OBJECT_ID_COLUMN];
            if (objectIdValue == null || objectIdValue == DBNull.Value)
                return false;

            // Parsing the text form accepts both numeric and string ObjectID columns; non-numeric
            // values never match.
            return int.TryParse(objectIdValue.ToString(), out int midValue) 
                && midValue == DC_EVSE_FUNCTIONAL_MID;
        }
        
        /// <summary>
        /// Customizes the Results field by appending the states below the measurement results.
        /// </summary>
        /// <param name="originalText">The original text value from the database.</param>
        /// <param name="columnName">Name of the column being customized.</param>
        /// <param name="row">Data row for child measurements.</param>
        /// <param name="parentRow">Data row for the main measurement.</param>
        /// <returns>The customized text for display.</returns>
        public string CustomizeViewData(string originalText, string columnName, DataRow row, DataRow parentRow)
        {
            if (columnName != RESULTS_COLUMN)
                return originalText;
            
            // The lookup id comes from the "mid" column, not ObjectID; the DataRow indexer throws
            // if that column is absent, and DBNull becomes an empty string, leaving the text
            // unchanged.
            string measurementId = parentRow["mid"]?.ToString();
            if (string.IsNullOrEmpty(measurementId))
                return originalText;
            
            string statesText = GetStatesText(measurementId);
            
            if (!string.IsNullOrEmpty(statesText))
            {
                // Example: "Passed" with states A and B gives "Passed", then the header line, then
                // "  • A" and "  • B", each on its own line.
                return originalText + "\r\n" + statesText;
            }
            
            return originalText;
        }
        
        /// <summary>
        /// Gets formatted states text for a measurement ID by searching structure XML.
        /// </summary>
        /// <param name="measurementId">The measurement ID to find states for.</param>
        /// <returns>Formatted states text with header or empty string if no states found.</returns>
        private string GetStatesText(string measurementId)
        {
            if (string.IsNullOrEmpty(measurementId))
                return string.Empty;

            // Only lookups that found the measurement are cached, including an empty result for
            // one without states; ids that are missing or throw are searched again on every call.
            if (statesCache.TryGetValue(measurementId, out string cachedStates))
                return cachedStates;

            if (structureXml == null)
                return string.Empty;

            try
            {
                XElement measurementXml = FindMeasurementInXml(measurementId);
                if (measurementXml == null)
                    return string.Empty;

                string statesText = ExtractStatesFromGraphXml(measurementXml);
                statesCache[measurementId] = statesText;
                return statesText;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so one bad structure does not stop the export;
                // the row just gets no states.
                MLogger.WriteError($"Error extracting states for measurement {measurementId}", ex, true);
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Finds a measurement element in the structure XML by its ID attribute.
        /// </summary>
        /// <param name="measurementId">The measurement ID to find (e.g. "305").</param>
        /// <returns>XElement for the found measurement element, or null if not found.</returns>
        private XElement FindMeasurementInXml(string measurementId)
        {
            if (structureXml == null)
                return null;

            try
            {
                // Measurements elements are searched at any depth, but Measurement elements only
                // as their direct children; the Id match is an exact string compare, and the first
                // match wins if an id repeats.
                var measurementElement = structureXml.Descendants(MStructure.Measurements.StringValue)
                    .SelectMany(mc => mc.Elements(MStructure.Measurement.StringValue))
                    .FirstOrDefault(m => m.Attribute(MStructure.Id.StringValue)?.Value == measurementId);
                
                return measurementElement;
            }
            catch (Exception ex)
            {
                MLogger.WriteError($"Error searching for measurement {measurementId} in XML", ex, true);
                return null;
            }
        }
        
        /// <summary>
        /// Extracts state information from a measurement element in the structure XML.
        /// </summary>
        /// <param name="measurementXml">The measurement XElement containing state definitions.</param>
        /// <returns>Formatted string with states list, or empty string if no states found.</returns>
        private string ExtractStatesFromGraphXml(XElement measurementXml)
        {
            if (measurementXml == null)
                return string.Empty;

            try
            {
                // Use the existing GraphHelper method to extract states
                List<string> stateDescriptions = GraphHelper.ExtractStatesFromXml(measurementXml);
                
                // No states means no header either, so the Results text stays unchanged.
                if (stateDescriptions.Count > 0)
                {
                    StringBuilder result = new StringBuilder();
                    result.AppendLine("═══ States ═══");
                    
                    IEnumerable<string> formattedStates = stateDescriptions.Select(s => "  • " + s);
                    // Append, not AppendLine, so there is no trailing line break after the last
                    // state.
                    result.Append(string.Join(Environment.NewLine, formattedStates));

                    return result.ToString();
                }
                
                return string.Empty;
            }
            catch (Exception ex)
            {
                MLogger.WriteError($"Error extracting states from graph XML", ex, true);
                return string.Empty;
            }
        }
    }
}
