using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using InterLayer.BaseClasses.Formulas;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.Statuses;
using InterLayer.InterLayer;
using InterLayer.LanguageSupport;
using InterLayer.Measurements.DataSets.Measurement;
using InterLayer.Measurements.DataSets.Result;
using InterLayer.Parameters;
using Manager.AppUtility;
using Manager.Database.Autotests;
using Manager.Database.DataSets;
using Manager.Database.Interfaces;
using Manager.Database.StructureDefinition;
using Manager.Util;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// The values of one measurement as they are shown: a view value for each parameter, result and limit of
    /// the measurement's definition (in that order, each limit right after its result), filled from a Measurement
    /// element of a data file.
    /// </summary>
    [Serializable]
    public class ObjectFunctionViewData
    {
        [NonSerialized]
        private XElement measurementElement;

        public ObjectFunctionViewData(int measurementDefinitionId, SimpleRegion region, Language language = null)
            : this(IntLayer.Measurements.GetById(measurementDefinitionId), region, language)
        {
        }

        /// <summary>
        /// The measurement of an autotest step: its values in a new Measurement element of the definition.
        /// </summary>
        public ObjectFunctionViewData(int measurementDefinitionId, SimpleRegion region, IATStep step)
            : this(IntLayer.Measurements.GetById(measurementDefinitionId), region, null)
        {
            Step = step;
            LoadXMLData(new XElement(MStructure.Measurement.StringValue, new XElement(MStructure.ObjectID.StringValue, measurementDefinitionId)));
        }

        /// <summary>
        /// The values of the measurement node, loaded from its element.
        /// </summary>
        public ObjectFunctionViewData(MeasurementInterlayerObject measurement, SimpleRegion region)
            : this(measurement.Definition, region, null)
        {
            LoadXMLData(measurement.TreeVieeDataInfo);
        }

        private ObjectFunctionViewData(Measurement definition, SimpleRegion region, Language language)
        {
            Region = region;
            Language = language;
            Values = new MvvCollection<IMeasurementViewValue>(region);
            FunctionDefinition = definition;
            if (FunctionDefinition != null)
            {
                foreach (var parameter in FunctionDefinition.Parameters.Where(x => x != null))
                {
                    Add(new MvvParameter(this, region) { ObjectDefinition = parameter, CategoryIndex = DataHelper.CategoryIndex.Parameters }, parameter);
                }
                AddResults(FunctionDefinition.Results, FunctionDefinition.ResultLimits, DataHelper.CategoryIndex.Results);
                AddResults(FunctionDefinition.SubResults, FunctionDefinition.SubResultLimits, DataHelper.CategoryIndex.SubResults);
            }
        }

        /// <summary>
        /// The measurement's definition; null when the definitions have no measurement of that id.
        /// </summary>
        public Measurement FunctionDefinition { get; }

        public SimpleRegion Region { get; }

        public Language Language { get; }

        public MvvCollection<IMeasurementViewValue> Values { get; }

        public SelectionFromFileAttributesObject SelFromFileObj { get; set; }

        /// <summary>
        /// The measurement's status as the element gives it, or as InterpretAll rates it.
        /// </summary>
        public GeneralStatusWraper Status { get; set; }

        /// <summary>
        /// The status UpdateValues makes the measurement's.
        /// </summary>
        public GeneralStatusWraper TempStatus { get; set; }

        /// <summary>
        /// The autotest step the measurement belongs to; null for a measurement of a data file.
        /// </summary>
        public IATStep Step { get; }

        /// <summary>
        /// Its values were changed in an editor since they were loaded.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// The element the values were loaded from and are written to.
        /// </summary>
        public XElement MeasurementElement => measurementElement;

        /// <summary>
        /// Loads the values again from the element they were loaded from.
        /// </summary>
        public void LoadXMLData()
        {
            LoadXMLData(measurementElement);
        }

        /// <summary>
        /// Gives each parameter without a value its default in the region (when asked), then makes the temp values
        /// the values and writes them into the element.
        /// </summary>
        public void RefreshAllValues(bool setDefaults)
        {
            if (setDefaults)
            {
                foreach (MvvParameter parameter in Values.OfType<MvvParameter>().Where(x => x.Value == null))
                {
                    parameter.TempValue = parameter.GetDefaultValue()?.KeyStringName;
                }
            }
            UpdateValues();
        }

        public void LoadXMLData(ITreeViewData measurement)
        {
            LoadXMLData(measurement.Element);
        }

        /// <summary>
        /// Takes the values of the element's parameters, results and limits (by definition id) as value and
        /// temp value, then rates each result against its limits. Values the element lacks stay null.
        /// </summary>
        public void LoadXMLData(XElement measurementElement)
        {
            this.measurementElement = measurementElement;
            Status = InterlayerUtils.GetGeneralStatus(measurementElement.Element(MStructure.Status.StringValue));
            ReadValues(measurementElement, MStructure.MeasurementParameters, MStructure.MeasurementParameter, Values.OfType<MvvParameter>());
            ReadValues(measurementElement, MStructure.MeasurementResults, MStructure.MeasurementResult, Values.OfType<MvvResult>());
            ReadValues(measurementElement, MStructure.MeasurementLimits, MStructure.MeasurementLimit, Values.OfType<MvvLimit>());
            foreach (MvvResult result in Values.OfType<MvvResult>())
            {
                result.SetTempStatus();
                result.Status = result.TempStatus;
            }
        }

        /// <summary>
        /// Runs the formulas of the measurement and of its values, each line "Name = expression" over the names
        /// of the values (numbers in their unit without prefix), into the temp value of the value named (in its
        /// default prefix); then rates the results again and makes the worst of their statuses the measurement's
        /// Status. A line naming a value without number is left out.
        /// </summary>
        public void InterpretAll()
        {
            var views = Values.OfType<IDefinitionView>().ToList();
            var formulas = (FunctionDefinition?.Formulas ?? Enumerable.Empty<DataDisplayFormula>())
                .Concat(views.SelectMany(x => x.Formulas ?? Enumerable.Empty<DataDisplayFormula>()))
                .Where(x => x != null)
                .GroupBy(x => x.Id).Select(x => x.First());
            foreach (DataDisplayFormula formula in formulas)
            {
                string content = formula.GetFormulaFileContent();
                if (content == null)
                {
                    continue;
                }
                foreach (string line in content.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Interpret(line, views);
                }
            }
            GeneralStatusWraper status = null;
            foreach (MvvResult result in Values.OfType<MvvResult>())
            {
                result.SetTempStatus();
                status = CommonData.CompareWith(status, result.TempStatus);
            }
            Status = status ?? new GeneralStatusWraper(GeneralStatus.Nothing);
        }

        private static void Interpret(string line, List<IDefinitionView> views)
        {
            int assignment = line.IndexOf('=');
            if (assignment <= 0)
            {
                return;
            }
            IDefinitionView target = views.FirstOrDefault(x => x.Name == line.Substring(0, assignment).Trim());
            if (target == null)
            {
                return;
            }
            bool known = true;
            string expression = Regex.Replace(line.Substring(assignment + 1), @"(?<![0-9.])[A-Za-z_][A-Za-z0-9_]*", name =>
            {
                StoredValue value = views.Where(x => x.Name == name.Value && x.TempValue != null)
                    .Select(x => new StoredValue(x.TempValue.ValueToString(null))).FirstOrDefault(x => x.IsFloat);
                known &= value != null;
                return value == null ? "0" : "(" + value.ToBaseNumberValue().ToString(CultureInfo.InvariantCulture) + ")";
            });
            if (!known)
            {
                return;
            }
            try
            {
                decimal result = Convert.ToDecimal(new DataTable().Compute(expression, null), CultureInfo.InvariantCulture);
                string unit = target.UnitAndPrefix?.Unit?.CodedValue;
                string baseValue = result.ToString(CultureInfo.InvariantCulture) + (string.IsNullOrEmpty(unit) ? string.Empty : " " + unit);
                target.TempValue = new StoredValue(baseValue).ConvertToNewPrefix(target.UnitAndPrefix).ToString();
            }
            catch (Exception e) when (e is EvaluateException || e is SyntaxErrorException || e is OverflowException || e is DivideByZeroException || e is InvalidCastException)
            {
                MLogger.WriteError("Formula line not computed: " + line, e);
            }
        }

        /// <summary>
        /// Makes the temp values and statuses the values and statuses, and writes them into the element the data
        /// was loaded from (values in their stored form, the measurement's status as its number).
        /// </summary>
        public void UpdateValues()
        {
            foreach (IDefinitionView view in Values.OfType<IDefinitionView>())
            {
                view.Value = view.TempValue;
                view.Status = view.TempStatus;
            }
            if (TempStatus != null)
            {
                Status = TempStatus;
            }
            if (measurementElement == null)
            {
                return;
            }
            if (Status != null)
            {
                measurementElement.SetElementValue(MStructure.Status.StringValue, (int)Status.Status);
            }
            WriteValues(MStructure.MeasurementParameters, MStructure.MeasurementParameter, Values.OfType<MvvParameter>());
            WriteValues(MStructure.MeasurementResults, MStructure.MeasurementResult, Values.OfType<MvvResult>());
            WriteValues(MStructure.MeasurementLimits, MStructure.MeasurementLimit, Values.OfType<MvvLimit>());
        }

        private void WriteValues(MStructure listName, MStructure itemName, IEnumerable<IDefinitionView> views)
        {
            foreach (IDefinitionView view in views.Where(x => x.Value != null))
            {
                XElement list = measurementElement.Element(listName.StringValue);
                if (list == null)
                {
                    list = new XElement(listName.StringValue);
                    measurementElement.Add(list);
                }
                string id = view.ObjectDefinitionId.ToString(CultureInfo.InvariantCulture);
                XElement item = list.Elements(itemName.StringValue).FirstOrDefault(x => (string)x.Attribute(MStructure.Id.StringValue) == id);
                if (item == null)
                {
                    item = new XElement(itemName.StringValue, new XAttribute(MStructure.Id.StringValue, id));
                    list.Add(item);
                }
                item.SetElementValue(MStructure.Value.StringValue, view.Value.ValueToString(view.ValueType));
            }
        }

        private static void ReadValues(XElement measurementElement, MStructure listName, MStructure itemName, IEnumerable<IDefinitionView> values)
        {
            var views = values.ToList();
            foreach (XElement item in measurementElement.Elements(listName.StringValue).Elements(itemName.StringValue))
            {
                if (!int.TryParse((string)item.Attribute(MStructure.Id.StringValue), out int id))
                {
                    continue;
                }
                string value = (string)item.Element(MStructure.Value.StringValue);
                foreach (IDefinitionView view in views.Where(x => x.ObjectDefinitionId == id))
                {
                    view.Value = value;
                    view.TempValue = value;
                }
            }
        }

        private void AddResults(List<MeasurementResult> results, List<MeasurementResultLimitPair> limits, DataHelper.CategoryIndex categoryIndex)
        {
            foreach (MeasurementResult result in results.Where(x => x != null))
            {
                var mvvResult = new MvvResult(this, Region) { ObjectDefinition = result, CategoryIndex = categoryIndex };
                Add(mvvResult, result);
                foreach (MeasurementResultLimitPair pair in limits.Where(x => x.ResultLimit != null && x.Result == result))
                {
                    var mvvLimit = new MvvLimit(this, Region) { ObjectDefinition = pair, CategoryIndex = DataHelper.CategoryIndex.Limits };
                    Add(mvvLimit, pair.ResultLimit);
                    mvvResult.Limits.Add(mvvLimit);
                }
            }
        }

        // A value is available where its definition is valid in the region (no regions: everywhere) and shown
        // where it is also visible by definition.
        private void Add<TView, TDefinition>(MvvObject<TView> value, ParameterBase<TDefinition> definition)
            where TView : MvvObject<TView>
            where TDefinition : ParameterBase<TDefinition>
        {
            value.Name = definition.Name;
            value.Editable = definition.PcEditableLocal;
            value.Available = definition.InRegions.Count == 0 || definition.InRegions.ContainsRegion(Region);
            value.Visible = value.Available && value.VisibleByDefintion;
            Values.Add(value);
        }
    }
}
