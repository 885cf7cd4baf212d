using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Common.Statuses;
using InterLayer.Wizard.WizardParameters;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Rules.Interface;
using Manager.Util;
using WData.Interfaces;

namespace WData
{
    /// <summary>
    /// One measurement's value of a parameter and/or a result, as a report reads it.
    /// </summary>
    public class RowDataValueObject
    {
        /// <summary>
        /// The measurement node's id.
        /// </summary>
        public string MeasurementId { get; set; }

        public int FunctionId { get; set; }

        public int? ParameterId { get; set; }

        /// <summary>
        /// Name and stored value of the parameter; null when the measurement does not have it.
        /// </summary>
        public NameValuePair ParameterNameValuePair { get; set; }

        public int? ResultId { get; set; }

        /// <summary>
        /// Stored value of the result (e.g. "0.25 Ohm"); null when the measurement does not have it.
        /// </summary>
        public string ResultValue { get; set; }

        /// <summary>
        /// The measurement's status.
        /// </summary>
        public GeneralStatus Status { get; set; }

        public int? LimitId { get; set; }

        /// <summary>
        /// Stored value of the limit (e.g. "1.44 Ohm"); null when the measurement does not have it.
        /// </summary>
        public string LimitValue { get; set; }

        /// <summary>
        /// The measurement node.
        /// </summary>
        public Manager.Database.Interfaces.ITreeViewData treeViewData { get; set; }

        /// <summary>
        /// Stored value of a further parameter of the same measurement; null when not asked for or not stored.
        /// </summary>
        public string AditionalParameterValue { get; set; }

        public int? AdditionalResultId { get; set; }

        /// <summary>
        /// Stored value of a second result of the same measurement, shown beside the first.
        /// </summary>
        public string AdditionalResultValue { get; set; }
    }

    /// <summary>
    /// Reads measurement values of a report object's node.
    /// </summary>
    public static class WizardDataHelper
    {
        /// <summary>
        /// One entry per measurement of the node (its own and those of its autotests) with the given definition id,
        /// carrying the value of the parameter and of the result asked for (null ids are not read). With instruments,
        /// the instruments of those measurements are added to it (once each).
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(this RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId = null,
            Instruments instruments = null)
        {
            return GetRowDataValueObject(data, functionId, parameterId, resultId, null, instruments, null);
        }

        /// <summary>
        /// As above (without instruments), each entry also carrying the value of a further parameter of its measurement.
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(this RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId, int? aditionalParameterId)
        {
            var list = data.GetRowDataValueObject(functionId, parameterId, resultId);
            if (aditionalParameterId.HasValue)
            {
                foreach (var row in list)
                {
                    row.AditionalParameterValue = StoredText(row.treeViewData.Element, MStructure.MeasurementParameters, MStructure.MeasurementParameter, aditionalParameterId.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// As the first, each entry also carrying the value of a second result of the measurement and, with limitId,
        /// the limit of that id.
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(this RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId, int? additionalResultId,
            Instruments instruments, int? limitId = null)
        {
            var list = new List<RowDataValueObject>();
            foreach (var measurement in Measurements(data).Where(x => x.iTVD.ObjectID == functionId))
            {
                var element = measurement.iTVD.Element;
                var row = new RowDataValueObject { MeasurementId = measurement.Id, FunctionId = functionId, ParameterId = parameterId, ResultId = resultId, Status = measurement.iTVD.Status ?? GeneralStatus.Nothing, LimitId = limitId, AdditionalResultId = additionalResultId, treeViewData = measurement.iTVD };
                if (parameterId.HasValue)
                {
                    var value = StoredText(element, MStructure.MeasurementParameters, MStructure.MeasurementParameter, parameterId.Value);
                    if (value != null)
                    {
                        var definition = InterLayer.InterLayer.IntLayer.MeasurementParameters.GetById(parameterId.Value);
                        row.ParameterNameValuePair = new NameValuePair(definition?.Name, value);
                    }
                }
                if (resultId.HasValue)
                {
                    row.ResultValue = StoredText(element, MStructure.MeasurementResults, MStructure.MeasurementResult, resultId.Value);
                }
                if (additionalResultId.HasValue)
                {
                    row.AdditionalResultValue = StoredText(element, MStructure.MeasurementResults, MStructure.MeasurementResult, additionalResultId.Value);
                }
                if (limitId.HasValue)
                {
                    row.LimitValue = StoredText(element, MStructure.MeasurementLimits, MStructure.MeasurementLimit, limitId.Value);
                }
                if (instruments != null)
                {
                    foreach (var instrument in measurement.iTVD.GetInstrumentInfo() ?? new Instruments())
                    {
                        if (!instruments.Contains(instrument))
                        {
                            instruments.Add(instrument);
                        }
                    }
                }
                list.Add(row);
            }
            return list;
        }

        /// <summary>
        /// The worst of the rows that have a result value: a row replaces the one kept so far when the rule fails its
        /// value against the kept value (BelowLimitStatusRule keeps the highest value, AboveLimitStatusRule the lowest);
        /// values that are no numbers are weighed by the measurements' status (a failed one is worse). An empty row
        /// when no row has a value.
        /// </summary>
        public static RowDataValueObject CompareResults(this IEnumerable<RowDataValueObject> rows, IStatusRule rule)
        {
            RowDataValueObject worst = null;
            foreach (var row in rows.Where(x => x.ResultValue != null))
            {
                if (worst == null)
                {
                    worst = row;
                    continue;
                }
                GeneralStatus status = rule.GetStatus(worst.ResultValue, row.ResultValue).Status;
                if (status == GeneralStatus.Fail || (status == GeneralStatus.Nothing && row.Status == GeneralStatus.Fail && worst.Status != GeneralStatus.Fail))
                {
                    worst = row;
                }
            }
            return worst ?? new RowDataValueObject();
        }

        /// <summary>
        /// Whether the node has a measurement (of its own or in its autotests) with that definition id.
        /// </summary>
        public static bool FunctionExists(RecursiveTreeViewData data, int functionId)
        {
            return Measurements(data).Any(x => x.iTVD.ObjectID == functionId);
        }

        /// <summary>
        /// Stores the value under the wizard parameter in the object's values.
        /// </summary>
        public static void addStoredData(WizardParameter wizardParameter, IWizardObject wizardObject, object value)
        {
            wizardObject.WizardObjectData.WizardStoredData.Add(new StoredData(wizardParameter.Id, DataConverter.ConvertStoredValue(wizardParameter, value)));
        }

        private static IEnumerable<RecursiveTreeViewData> Measurements(RecursiveTreeViewData data)
        {
            foreach (var child in data.Children)
            {
                if (child.iTVD is TVDMeasurement)
                {
                    yield return child;
                }
                else if (child.iTVD is TVDAutotest)
                {
                    foreach (var measurement in child.Children.Where(x => x.iTVD is TVDMeasurement))
                    {
                        yield return measurement;
                    }
                }
            }
        }

        /// <summary>
        /// The stored text of the item with that id (of a value with several attribute values, its first).
        /// </summary>
        private static string StoredText(XElement measurement, MStructure listName, MStructure itemName, int id)
        {
            var item = measurement?.Element(listName.StringValue)?.Elements(itemName.StringValue)
                .FirstOrDefault(x => (string)x.Attribute(MStructure.Id.StringValue) == id.ToString());
            if (item == null)
            {
                return null;
            }
            return (string)item.Element(MStructure.Value.StringValue) ?? (string)item.Descendants(MStructure.Value.StringValue).FirstOrDefault();
        }
    }
}
