using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Util;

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
        /// Stored value of a further parameter of the measurement asked for; null when not asked for or missing.
        /// </summary>
        public string AditionalParameterValue { get; set; }
    }

    /// <summary>
    /// Reads measurement values of a report object's node.
    /// </summary>
    public static class WizardDataHelper
    {
        /// <summary>
        /// One entry per measurement of the node (its own and those of its autotests) with the given definition id,
        /// carrying the value of the parameter and of the result asked for (null ids are not read).
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId)
        {
            return GetRowDataValueObject(data, functionId, parameterId, resultId, null);
        }

        /// <summary>
        /// As above, each entry also carrying the value of a further parameter of its measurement.
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId, int? aditionalParameterId)
        {
            var list = new List<RowDataValueObject>();
            foreach (var measurement in Measurements(data).Where(x => x.iTVD.ObjectID == functionId))
            {
                var element = measurement.iTVD.Element;
                var row = new RowDataValueObject { MeasurementId = measurement.Id, FunctionId = functionId, ParameterId = parameterId, ResultId = resultId };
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
                if (aditionalParameterId.HasValue)
                {
                    row.AditionalParameterValue = StoredText(element, MStructure.MeasurementParameters, MStructure.MeasurementParameter, aditionalParameterId.Value);
                }
                list.Add(row);
            }
            return list;
        }

        /// <summary>
        /// Adds the value of a wizard parameter to the report object's values.
        /// </summary>
        public static void addStoredData(InterLayer.Wizard.WizardParameters.WizardParameter wizardParameter, WData.Interfaces.IWizardObject wizardObject, string value)
        {
            wizardObject.WizardObjectData.WizardStoredData.Add(new StoredData(wizardParameter.Id, value));
        }

        /// <summary>
        /// The entry with the worst result under the rule (the rule fails it against every other result taken as the
        /// limit: under a below-limit rule the largest, under an above-limit rule the smallest); entries whose result
        /// is no number are passed over. An empty entry when none has a number.
        /// </summary>
        public static RowDataValueObject CompareResults(IEnumerable<RowDataValueObject> rows, Manager.Database.Rules.Interface.IStatusRule rule)
        {
            RowDataValueObject worst = null;
            foreach (var row in rows.Where(x => new StoredValue(x.ResultValue).IsFloat))
            {
                if (worst == null || rule.GetStatus(worst.ResultValue, row.ResultValue).Status == InterLayer.Common.Statuses.GeneralStatus.Fail)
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
        /// The stored text of the item with that id (a value with several attribute values gives its first).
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
