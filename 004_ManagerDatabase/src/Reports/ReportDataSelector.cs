using System;
using System.Linq;
using Manager.AppUtility;
using Manager.Database.GUIDataHelper;
using Manager.Util;

namespace Manager.Database.Reports
{
    /// <summary>
    /// Reads one measurement node of a structure object for a report: its date and its values, with the
    /// subresults and limits only where asked for.
    /// </summary>
    public class ReportDataSelector
    {
        /// <summary>
        /// The measurement parameter that holds a measurement's date and time.
        /// </summary>
        private const int DateTimeParameterId = 1;

        private readonly RecursiveTreeViewData node;
        private readonly bool includeSubresults;
        private readonly bool includeLimits;

        public ReportDataSelector(ReportStructureObjectData structureObject, RecursiveTreeViewData node, bool includeSubresults, bool includeLimits)
        {
            this.node = node;
            this.includeSubresults = includeSubresults;
            this.includeLimits = includeLimits;
        }

        /// <summary>
        /// The measurement's date and time; null where it stores none.
        /// </summary>
        public DateTime? GetDateTime()
        {
            var value = node.iTVD.Element?.Element(MStructure.MeasurementParameters.StringValue)?.Elements(MStructure.MeasurementParameter.StringValue)
                .FirstOrDefault(x => (string)x.Attribute(MStructure.Id.StringValue) == DateTimeParameterId.ToString())?.Element(MStructure.Value.StringValue)?.Value;
            return MDateTime.TryParsePADFXDateTime(value, out DateTime date) ? date : (DateTime?)null;
        }

        /// <summary>
        /// The measurement's values as they are shown, in the program's scope and language.
        /// </summary>
        public ObjectFunctionViewData CreateReportMeasurementObject()
        {
            var measurement = new ObjectFunctionViewData(node.iTVD.ObjectID, Constants.CurrentRegion, Constants.CurrentLanguage);
            measurement.LoadXMLData(node.iTVD);
            measurement.Values.RemoveAll(x => (x.CategoryIndex == DataHelper.CategoryIndex.SubResults && !includeSubresults)
                || (x.CategoryIndex == DataHelper.CategoryIndex.Limits && !includeLimits));
            return measurement;
        }
    }
}
