using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using InterLayer.Wizard.WizardParameters;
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
        /// The measurement node.
        /// </summary>
        public Manager.Database.Interfaces.ITreeViewData treeViewData { get; set; }

        public int? AdditionalResultId { get; set; }

        /// <summary>
        /// Stored value of a second result of the same measurement, shown beside the first.
        /// </summary>
        public string AdditionalResultValue { get; set; }

        public int? LimitId { get; set; }

        /// <summary>
        /// Stored value of the limit asked for; null when the measurement does not have it.
        /// </summary>
        public string LimitValue { get; set; }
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
                row.treeViewData = measurement.iTVD;
                list.Add(row);
            }
            return list;
        }

        /// <summary>
        /// As GetRowDataValueObject; the instruments of the measurements found are added to the list (once each).
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId, Instruments instruments)
        {
            return GetRowDataValueObject(data, functionId, parameterId, resultId, null, instruments, null);
        }

        /// <summary>
        /// As GetRowDataValueObject, also with a second result of each measurement.
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId, int? additionalResultId, Instruments instruments)
        {
            return GetRowDataValueObject(data, functionId, parameterId, resultId, additionalResultId, instruments, null);
        }

        /// <summary>
        /// As GetRowDataValueObject, also with a second result and a limit of each measurement.
        /// </summary>
        public static List<RowDataValueObject> GetRowDataValueObject(RecursiveTreeViewData data, int functionId, int? parameterId, int? resultId, int? additionalResultId, Instruments instruments, int? limitId)
        {
            var list = GetRowDataValueObject(data, functionId, parameterId, resultId);
            foreach (var row in list)
            {
                var element = row.treeViewData.Element;
                if (additionalResultId.HasValue)
                {
                    row.AdditionalResultId = additionalResultId;
                    row.AdditionalResultValue = StoredText(element, MStructure.MeasurementResults, MStructure.MeasurementResult, additionalResultId.Value);
                }
                if (limitId.HasValue)
                {
                    row.LimitId = limitId;
                    row.LimitValue = StoredText(element, MStructure.MeasurementLimits, MStructure.MeasurementLimit, limitId.Value);
                }
                if (instruments != null)
                {
                    foreach (var instrument in row.treeViewData.GetInstrumentInfo() ?? new Instruments())
                    {
                        if (!instruments.Contains(instrument, new InstrumentComparer()))
                        {
                            instruments.Add(instrument);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The entry whose result the rule rates as passing against the others (e.g. the lowest value with
        /// BelowLimitStatusRule); an empty entry when none has a result.
        /// </summary>
        public static RowDataValueObject CompareResults(IEnumerable<RowDataValueObject> rows, Manager.Database.Rules.Interface.IStatusRule rule)
        {
            RowDataValueObject chosen = null;
            foreach (var row in rows.Where(x => !string.IsNullOrEmpty(x.ResultValue)))
            {
                if (chosen == null || rule.GetStatus(chosen.ResultValue, row.ResultValue).Status == InterLayer.Common.Statuses.GeneralStatus.Pass)
                {
                    chosen = row;
                }
            }
            return chosen ?? rows.FirstOrDefault() ?? new RowDataValueObject();
        }

        /// <summary>
        /// Stores the value under the wizard parameter on the report object.
        /// </summary>
        public static void addStoredData(WizardParameter wizardParameter, IWizardObject wizardObject, object value)
        {
            wizardObject.WizardObjectData.WizardStoredData.Add(new StoredData(wizardParameter.Id, DataConverter.ConvertStoredValue(wizardParameter, value)));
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
