/*
 * Holds the header values the report list shows and reads them from a report XDocument.
 * ReportXDocumentHelper looks up each value as a child element of the document's root, by name. A
 * missing root or element gives null, except that the culture falls back to the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Manager.Database.StructureHelper
{
    /// <summary>
    /// What the report list shows of an XML report stored in a project file.
    /// </summary>
    public class ReportHeaderInformation
    {
        public ReportHeaderInformation(string entryName, DateTime? creationDate, string structureObjectId, string reportName, string reportId, CultureInfo culture)
        {
            EntryName = entryName;
            CreationDate = creationDate;
            StructureObjectId = structureObjectId;
            ReportName = reportName;
            ReportId = reportId;
            Culture = culture;
        }

        public string EntryName { get; }

        public DateTime? CreationDate { get; }

        public string StructureObjectId { get; }

        public string ReportName { get; }

        public string ReportId { get; }

        public CultureInfo Culture { get; }
    }

    public class ReportInfoCollection : List<ReportHeaderInformation>
    {
    }

    /// <summary>
    /// Reads the header values of an XML report: elements of the report's root named after the value.
    /// </summary>
    public static class ReportXDocumentHelper
    {
        /// <summary>
        /// The date is parsed with the invariant culture and no styles. A missing or unparsable
        /// value gives null instead of an exception.
        /// </summary>
        public static DateTime? getCreationDate(XDocument report) =>
            DateTime.TryParse(Value(report, "CreationDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : (DateTime?)null;

        public static string GetReportCreatorStructureObjectId(XDocument report) => Value(report, "StructureObjectId");

        public static string GetReportName(XDocument report) => Value(report, "ReportName");

        public static string GetReportId(XDocument report) => Value(report, "ReportId");

        public static CultureInfo GetCulture(XDocument report)
        {
            string name = Value(report, "Culture");
            // A missing or empty name gives the invariant culture. A name that .NET doesn't know
            // makes the CultureInfo constructor throw CultureNotFoundException.
            return string.IsNullOrEmpty(name) ? CultureInfo.InvariantCulture : new CultureInfo(name);
        }

        /// <summary>
        /// The explicit string cast of a missing element gives null.
        /// </summary>
        private static string Value(XDocument report, string name) => (string)report.Root?.Element(name);
    }
}
