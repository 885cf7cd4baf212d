/*
 * Holds what every kind of parameter shares, filled either from an XML element or from a database
 * row plus related rows. Both constructors end in SetReferences, which resolves data type, unit,
 * prefix and formulas through the IntLayer lists, so those must be loaded first. The pointer to a
 * global parameter is stored as an id while an item is built. ParameterList.ResolvePointers turns
 * that id into an object once the whole list is loaded. WriteParameterXml writes the attributes in
 * the same form the XML constructor reads back. The translation methods carry the value texts
 * along with the parameter's own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using InterLayer.BaseClasses.Formulas;
using InterLayer.Common;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.Core;
using InterLayer.LanguageSupport;

namespace InterLayer.Parameters
{
    /// <summary>
    /// What structure, profile, optional and measurement parameters, results and limits share: a
    /// data type, a unit with prefix, selectable values (some default), formulas, an optional
    /// pointer to a global parameter, and where it is visible/editable on the PC and the instrument.
    /// </summary>
    [Serializable]
    public abstract class ParameterBase<T> : CoreEntity<T> where T : ParameterBase<T>
    {
        /// <summary>
        /// A parameter made from id and name alone uses the name as both caption and key string.
        /// </summary>
        protected ParameterBase(int id, string name) : base(id, name)
        {
            CaptionBase = name;
            KeyStringName = name;
        }

        /// <summary>
        /// Attributes ValueDataType, Unit, Prefix (ids), Pointer, the flags, and the Formulas and
        /// Values elements; referenced types, units, prefixes and formulas must be loaded.
        /// </summary>
        protected ParameterBase(XElement element) : base(element)
        {
            // Flags that are not tied to visibility default to false when the attribute is absent.
            IsGlobal = XmlValues.Bool(element, "IsGlobal");
            IsLockedForChange = XmlValues.Bool(element, "IsLockedForChange");
            AllowCustomValues = XmlValues.Bool(element, "AllowCustomValues");
            AllowCustomDropDownValues = XmlValues.Bool(element, "AllowCustomDropDownValues");
            // The visibility and edit flags default to true because SetFlag writes them only when
            // false. A true flag is omitted on save and comes back as true.
            PcVisibleInSettings = XmlValues.Bool(element, "PcVisibleInSettings", true);
            PcEditableInSettings = XmlValues.Bool(element, "PcEditableInSettings", true);
            PcVisibleLocal = XmlValues.Bool(element, "PcVisibleLocal", true);
            PcEditableLocal = XmlValues.Bool(element, "PcEditableLocal", true);
            InstrumentVisibleInSettings = XmlValues.Bool(element, "InstrumentVisibleInSettings", true);
            InstrumentEditableInSettings = XmlValues.Bool(element, "InstrumentEditableInSettings", true);
            InstrumentVisibleLocal = XmlValues.Bool(element, "InstrumentVisibleLocal", true);
            InstrumentEditableLocal = XmlValues.Bool(element, "InstrumentEditableLocal", true);
            // Only the id is kept, because the pointed-at global parameter may come later in the
            // same list.
            ParameterPointerId = XmlValues.NullableInt(element, "Pointer");
            SetReferences(XmlValues.Int(element, "ValueDataType"), XmlValues.Int(element, "Unit"), XmlValues.Int(element, "Prefix"),
                XmlValues.Ids(element, "Formulas", "Formula"));
            var values = element.Element("Values");
            if (values != null)
            {
                foreach (var valueElement in values.Elements("Value"))
                {
                    var value = new SimpleNode(valueElement);
                    Values.Add(value);
                    // The same SimpleNode object goes into both Values and DefaultValues, so every
                    // default is also one of the values.
                    if (XmlValues.Bool(valueElement, "Default"))
                    {
                        DefaultValues.Add(value);
                    }
                }
            }
        }

        /// <summary>
        /// Columns ValueDataTypeId, UnitId, UnitPrefixId, PointerId and the flags; values rows
        /// (with IsDefault) and formula rows (FormulaId) arrive in related.
        /// </summary>
        protected ParameterBase(DataRow row, Dictionary<OnInitFinishedParameterEnum, IEnumerable<DataRow>> related) : base(row)
        {
            // Unlike the XML path, the database row supplies every flag column, so no defaults are
            // applied here.
            IsGlobal = DbValues.Bool(row, "IsGlobal");
            IsLockedForChange = DbValues.Bool(row, "IsLockedForChange");
            AllowCustomValues = DbValues.Bool(row, "AllowCustomValues");
            AllowCustomDropDownValues = DbValues.Bool(row, "AllowCustomDropDownValues");
            PcVisibleInSettings = DbValues.Bool(row, "PcVisibleInSettings");
            PcEditableInSettings = DbValues.Bool(row, "PcEditableInSettings");
            PcVisibleLocal = DbValues.Bool(row, "PcVisibleLocal");
            PcEditableLocal = DbValues.Bool(row, "PcEditableLocal");
            InstrumentVisibleInSettings = DbValues.Bool(row, "InstrumentVisibleInSettings");
            InstrumentEditableInSettings = DbValues.Bool(row, "InstrumentEditableInSettings");
            InstrumentVisibleLocal = DbValues.Bool(row, "InstrumentVisibleLocal");
            InstrumentEditableLocal = DbValues.Bool(row, "InstrumentEditableLocal");
            var pointer = DbValues.String(row, "PointerId");
            // The PointerId column is read as text, so null means no pointer; any other content
            // must be numeric for Convert.ToInt32.
            ParameterPointerId = pointer == null ? (int?)null : Convert.ToInt32(pointer);
            // A parameter with no formula rows in related gets an empty id list rather than
            // failing.
            var formulaIds = related.TryGetValue(OnInitFinishedParameterEnum.Formulas, out var formulas)
                ? formulas.Select(a => DbValues.Int(a, "FormulaId")).ToList()
                : new List<int>();
            SetReferences(DbValues.Int(row, "ValueDataTypeId"), DbValues.Int(row, "UnitId"), DbValues.Int(row, "UnitPrefixId"), formulaIds);
            if (related.TryGetValue(OnInitFinishedParameterEnum.Values, out var values))
            {
                foreach (var valueRow in values)
                {
                    var value = new SimpleNode(valueRow);
                    Values.Add(value);
                    // Default values come from the IsDefault column of each value row, the
                    // database counterpart of the Default attribute in XML.
                    if (DbValues.Bool(valueRow, "IsDefault"))
                    {
                        DefaultValues.Add(value);
                    }
                }
            }
        }

        private void SetReferences(int dataTypeId, int unitId, int prefixId, List<int> formulaIds)
        {
            ValueDataType = IntLayer.ParameterDataTypes.GetById(dataTypeId);
            UnitAndPrefix = new UnitAndPrefix(IntLayer.Units.GetById(unitId), IntLayer.UnitPrefixes.GetById(prefixId));
            // Formula ids that look up to null are dropped, so the parameter keeps only formulas
            // that exist, and only those are written back on save.
            Formulas.AddRange(formulaIds.Select(a => IntLayer.Formulas.GetById(a)).Where(a => a != null));
        }

        public bool IsGlobal { get; set; }

        public bool IsLockedForChange { get; set; }

        public GlobalParameterDataType ValueDataType { get; set; }

        public UnitAndPrefix UnitAndPrefix { get; set; }

        public bool AllowCustomValues { get; set; }

        public bool AllowCustomDropDownValues { get; set; }

        public SimpleNodes Values { get; } = new SimpleNodes();

        public SimpleNodes DefaultValues { get; } = new SimpleNodes();

        public BaseObjectFormulas Formulas { get; } = new BaseObjectFormulas();

        public int? ParameterPointerId { get; set; }

        /// <summary>
        /// The global parameter this one points at; set once the whole list is loaded.
        /// </summary>
        public T ParameterPointer { get; set; }

        public bool PcVisibleInSettings { get; set; }

        public bool PcEditableInSettings { get; set; }

        public bool PcVisibleLocal { get; set; }

        public bool PcEditableLocal { get; set; }

        public bool InstrumentVisibleInSettings { get; set; }

        public bool InstrumentEditableInSettings { get; set; }

        public bool InstrumentVisibleLocal { get; set; }

        public bool InstrumentEditableLocal { get; set; }

        protected void WriteParameterXml(XElement element)
        {
            WriteBaseXml(element);
            XmlValues.Set(element, "ValueDataType", ValueDataType?.Id);
            XmlValues.Set(element, "Unit", UnitAndPrefix?.Unit?.Id);
            XmlValues.Set(element, "Prefix", UnitAndPrefix?.DefaultPrefix?.Id);
            // Prefers the resolved pointer's id and falls back to the stored id, so a pointer that
            // was never resolved still survives a save.
            XmlValues.Set(element, "Pointer", ParameterPointer?.Id ?? ParameterPointerId);
            XmlValues.Set(element, "IsGlobal", IsGlobal);
            XmlValues.Set(element, "IsLockedForChange", IsLockedForChange);
            XmlValues.Set(element, "AllowCustomValues", AllowCustomValues);
            XmlValues.Set(element, "AllowCustomDropDownValues", AllowCustomDropDownValues);
            SetFlag(element, "PcVisibleInSettings", PcVisibleInSettings);
            SetFlag(element, "PcEditableInSettings", PcEditableInSettings);
            SetFlag(element, "PcVisibleLocal", PcVisibleLocal);
            SetFlag(element, "PcEditableLocal", PcEditableLocal);
            SetFlag(element, "InstrumentVisibleInSettings", InstrumentVisibleInSettings);
            SetFlag(element, "InstrumentEditableInSettings", InstrumentEditableInSettings);
            SetFlag(element, "InstrumentVisibleLocal", InstrumentVisibleLocal);
            SetFlag(element, "InstrumentEditableLocal", InstrumentEditableLocal);
            // Empty formula and value lists write no element; the XML constructor reads a missing
            // element as an empty list.
            if (Formulas.Count > 0)
            {
                element.Add(new XElement("Formulas", Formulas.Select(a => new XElement("Formula", new XAttribute("Id", a.Id)))));
            }
            if (Values.Count > 0)
            {
                element.Add(new XElement("Values", Values.Select(a =>
                {
                    var value = a.ToXml();
                    // The Default attribute is set on each written value from DefaultValues,
                    // matching what the XML constructor reads.
                    XmlValues.Set(value, "Default", DefaultValues.Contains(a));
                    return value;
                })));
            }
        }

        // Flags that default to true are written only when false.
        private static void SetFlag(XElement element, string name, bool value)
        {
            if (!value)
            {
                element.Add(new XAttribute(name, "false"));
            }
        }

        /// <summary>
        /// Also the texts of the values.
        /// </summary>
        public override XElement TranslateWithAttributes(Language language, string elementName)
        {
            // Returns null when neither the parameter nor any of its values has translated text,
            // so callers can leave untranslated parameters out.
            var element = new XElement(elementName, new XAttribute("Id", Id));
            AddTranslatedTexts(element, language);
            var values = new XElement("Values", Values.Select(a => a.TranslateWithAttributes(language, "Value")).Where(a => a != null));
            if (values.HasElements)
            {
                element.Add(values);
            }
            return element.HasElements ? element : null;
        }

        public override void LoadTranslatedElement(Language language, XElement node)
        {
            base.LoadTranslatedElement(language, node);
            var values = node.Element("Values");
            if (values != null)
            {
                foreach (var value in values.Elements("Value"))
                {
                    // Translations for value ids this parameter does not have are ignored.
                    Values.GetById(XmlValues.Int(value, "Id"))?.LoadTranslatedElement(language, value);
                }
            }
        }
    }

    /// <summary>
    /// List of parameters: points ParameterPointer at the loaded global parameters.
    /// </summary>
    [Serializable]
    public abstract class ParameterList<TItem, TList> : CoreEntities<TItem, TList>
        where TItem : ParameterBase<TItem>
        where TList : ParameterList<TItem, TList>
    {
        /// <summary>
        /// Looks pointers up in this same list, so a pointer into another list or to a missing id
        /// is not found here; ParameterPointerId is kept either way.
        /// </summary>
        protected void ResolvePointers()
        {
            foreach (var item in this.Where(a => a.ParameterPointerId != null))
            {
                item.ParameterPointer = GetById(item.ParameterPointerId.Value);
            }
        }

        protected void LoadParametersFromXml(XElement element, string listName, string itemName, Func<XElement, TItem> create)
        {
            LoadItemsFromXml(element, listName, itemName, create);
            // Runs after every item is loaded, so pointers to items that come later in the file
            // still resolve.
            ResolvePointers();
        }
    }
}
