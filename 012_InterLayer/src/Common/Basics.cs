/*
 * Builds the definition entities from XML elements on top of CoreEntity and CoreEntities:
 * languages, parameter values that may open a child parameter, data types with their predefined
 * values, reserved words, units and prefixes, display formulas and area groups. Each collection's
 * LoadFromXml hands LoadItemsFromXml a container tag, an item tag and the entity constructor.
 * SimpleNode can also be built from a data row. Its child link is resolved later through the
 * IntLayer stores, and so is UnitAndPrefix.CreateFromUnitId, so those lookups only find something
 * once the stores they read have been loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Core;

namespace InterLayer.LanguageSupport
{
    /// <summary>
    /// A language of the definitions; its pack (translated texts) is in
    /// LanguageSupport/{LanguagePackFolder}/{LanguageCodeForFiles}_*.xml.
    /// </summary>
    [Serializable]
    public class Language : CoreEntity<Language>
    {
        public Language(XElement element) : base(element)
        {
            LanguageCode = (string)element.Attribute("LanguageCode");
            // The file code and the pack folder both fall back to LanguageCode. For example, an
            // element with only LanguageCode="de" gives pack folder "de" and file prefix "de".
            LanguageCodeForFiles = (string)element.Attribute("LanguageCodeForFiles") ?? LanguageCode;
            LanguagePackFolder = (string)element.Attribute("LanguagePackFolder") ?? LanguageCode;
            IsTranslatable = XmlValues.Bool(element, "IsTranslatable", true);
        }

        public string LanguageCode { get; set; }

        public string LanguageCodeForFiles { get; set; }

        public string LanguagePackFolder { get; set; }

        public bool IsTranslatable { get; set; }
    }

    [Serializable]
    public class Languages : CoreEntities<Language, Languages>
    {
        public Language GetByCode(string code)
        {
            // Matches the code ignoring case and returns the first match. It returns null when no
            // language has that code; a null code matches only a language whose LanguageCode is
            // also null.
            return this.FirstOrDefault(a => string.Equals(a.LanguageCode, code, StringComparison.OrdinalIgnoreCase));
        }

        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "Languages", "Language", a => new Language(a));
        }
    }
}

namespace InterLayer.Common.CommonSimpleNodes
{
    using global::InterLayer.LanguageSupport;

    /// <summary>
    /// What kind of parameter (or fuse table) a value opens (DataParameterChild).
    /// </summary>
    public enum ParameterChildType
    {
        /// <summary>
        /// The numbers matter because the data-row constructor casts the ChildType column straight
        /// to this enum, so stored values 0 to 3 map to these members.
        /// </summary>
        None = 0,
        DataBaseParameter = 1,
        MeasurementParameter = 2,
        FuseType = 3
    }

    /// <summary>
    /// One value of a parameter; choosing it may open a further (child) parameter.
    /// </summary>
    [Serializable]
    public class SimpleNode : CoreEntity<SimpleNode>
    {
        public SimpleNode(XElement element) : base(element)
        {
            // Only a Child element marks a value that opens something; without one the type stays
            // None and the id stays null.
            var child = element.Element("Child");
            if (child != null)
            {
                // Type is parsed by member name or number, so a Child element with no Type or an
                // unknown name throws while loading.
                DataParameterChildType = (ParameterChildType)Enum.Parse(typeof(ParameterChildType), (string)child.Attribute("Type"));
                DataParameterChildsId = XmlValues.Int(child, "Id");
            }
        }

        public SimpleNode(System.Data.DataRow row) : base(row)
        {
            DataParameterChildType = (ParameterChildType)DbValues.Int(row, "ChildType");
            // The ChildId column is read only when the type is not None. A row with ChildType 0
            // therefore has a null id, whatever ChildId holds.
            DataParameterChildsId = DataParameterChildType == ParameterChildType.None ? (int?)null : DbValues.Int(row, "ChildId");
        }

        public ParameterChildType DataParameterChildType { get; set; }

        public int? DataParameterChildsId { get; set; }

        /// <summary>
        /// The parameter this value opens, looked up in the store.
        /// </summary>
        public object DataParameterChild
        {
            get
            {
                // A null id wins over the type, so a value without an id never resolves a child.
                if (DataParameterChildsId == null)
                {
                    return null;
                }
                // The result's type follows DataParameterChildType: a structure parameter, a
                // measurement parameter or a fuse type, each taken from its IntLayer store. None
                // or an undefined number gives null, so callers must test the type of the returned
                // object.
                switch (DataParameterChildType)
                {
                    case ParameterChildType.DataBaseParameter:
                        return IntLayer.StructureParameters.GetById(DataParameterChildsId.Value);
                    case ParameterChildType.MeasurementParameter:
                        return IntLayer.MeasurementParameters.GetById(DataParameterChildsId.Value);
                    case ParameterChildType.FuseType:
                        return IntLayer.FuseTypes.GetById(DataParameterChildsId.Value);
                    default:
                        return null;
                }
            }
        }

        public XElement ToXml()
        {
            var element = new XElement("Value");
            WriteBaseXml(element);
            // The Child element is written only for a real child type. Type is written as the enum
            // name, which the XML constructor parses back.
            if (DataParameterChildType != ParameterChildType.None)
            {
                element.Add(new XElement("Child", new XAttribute("Type", DataParameterChildType), new XAttribute("Id", DataParameterChildsId)));
            }
            return element;
        }
    }

    [Serializable]
    public class SimpleNodes : CoreEntities<SimpleNode, SimpleNodes>
    {
    }
}

namespace InterLayer.Common
{
    /// <summary>
    /// What a data type is used for.
    /// </summary>
    [Serializable]
    public class GlobalParameterDataTypeProperties
    {
        public bool IsGeneralDataType { get; set; }

        public bool IsAxesDataType { get; set; }

        public bool IsStreamDataType { get; set; }

        public bool IsLanguageTranslatable { get; set; }

        public bool IsInspectionTestDataType { get; set; }
    }

    /// <summary>
    /// A data type of parameter values (number, text, list ...) with its predefined values.
    /// </summary>
    [Serializable]
    public class GlobalParameterDataType : CoreEntity<GlobalParameterDataType>
    {
        public GlobalParameterDataType(XElement element) : base(element)
        {
            // Each flag comes from the attribute of the same name on the data-type element.
            BoolProperties = new GlobalParameterDataTypeProperties
            {
                IsGeneralDataType = XmlValues.Bool(element, "IsGeneralDataType"),
                IsAxesDataType = XmlValues.Bool(element, "IsAxesDataType"),
                IsStreamDataType = XmlValues.Bool(element, "IsStreamDataType"),
                IsLanguageTranslatable = XmlValues.Bool(element, "IsLanguageTranslatable"),
                IsInspectionTestDataType = XmlValues.Bool(element, "IsInspectionTestDataType")
            };
            var values = element.Element("PredefinedValues");
            if (values != null)
            {
                // Predefined values are read only from PredefinedValue children of a
                // PredefinedValues element; without that element the list stays empty.
                PredefinedValues.AddRange(values.Elements("PredefinedValue").Select(a => new GlobalParameterDataTypePredefinedValue(a)));
            }
        }

        public GlobalParameterDataTypeProperties BoolProperties { get; set; }

        public List<GlobalParameterDataTypePredefinedValue> PredefinedValues { get; } = new List<GlobalParameterDataTypePredefinedValue>();
    }

    [Serializable]
    public class GlobalParameterDataTypePredefinedValue : CoreEntity<GlobalParameterDataTypePredefinedValue>
    {
        public GlobalParameterDataTypePredefinedValue(XElement element) : base(element)
        {
            EnumValue = XmlValues.Int(element, "EnumValue");
        }

        public int EnumValue { get; set; }
    }

    [Serializable]
    public class GlobalParameterDataTypes : CoreEntities<GlobalParameterDataType, GlobalParameterDataTypes>
    {
        /// <summary>
        /// The predefined values of all types (their ids are unique across types).
        /// </summary>
        public IEnumerable<GlobalParameterDataTypePredefinedValue> PredefinedValues => this.SelectMany(a => a.PredefinedValues);

        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "ParameterDataTypes", "ParameterDataType", a => new GlobalParameterDataType(a));
        }
    }

    /// <summary>
    /// A word that translations keep as it is.
    /// </summary>
    [Serializable]
    public class ReservedWord : CoreEntity<ReservedWord>
    {
        public ReservedWord(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class ReservedWords : CoreEntities<ReservedWord, ReservedWords>
    {
        protected override string TranslationFileTag => "ReservedWords";

        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "ReservedWords", "ReservedWord", a => new ReservedWord(a));
        }
    }
}

namespace InterLayer.Common.UnitsAndPrefixes
{
    [Serializable]
    public class Unit : CoreEntity<Unit>
    {
        public Unit(XElement element) : base(element)
        {
            CodedValue = (string)element.Attribute("CodedValue");
            // DisplayValue is never null, so DisplayUnitAndPrefix can append it directly;
            // CodedValue may stay null.
            DisplayValue = (string)element.Attribute("DisplayValue") ?? string.Empty;
        }

        public string CodedValue { get; set; }

        public string DisplayValue { get; set; }
    }

    [Serializable]
    public class UnitPrefix : CoreEntity<UnitPrefix>
    {
        public UnitPrefix(XElement element) : base(element)
        {
            CodedValue = (string)element.Attribute("CodedValue");
            // A prefix without a Factor attribute counts as factor 1, which makes it a candidate
            // for the no-prefix choice in CreateFromUnitId.
            Factor = element.Attribute("Factor") == null ? 1 : XmlValues.Double(element, "Factor");
        }

        public string CodedValue { get; set; }

        public double Factor { get; set; }
    }

    [Serializable]
    public class Units : CoreEntities<Unit, Units>
    {
        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "Units", "Unit", a => new Unit(a));
        }
    }

    [Serializable]
    public class UnitPrefixes : CoreEntities<UnitPrefix, UnitPrefixes>
    {
        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "UnitPrefixes", "UnitPrefix", a => new UnitPrefix(a));
        }
    }

    /// <summary>
    /// The unit of a parameter and the prefix its values are shown with.
    /// </summary>
    [Serializable]
    public class UnitAndPrefix
    {
        /// <summary>
        /// Either argument may be null; DisplayUnitAndPrefix then treats the missing part as empty
        /// text.
        /// </summary>
        public UnitAndPrefix(Unit unit, UnitPrefix defaultPrefix)
        {
            Unit = unit;
            DefaultPrefix = defaultPrefix;
        }

        public Unit Unit { get; set; }

        public UnitPrefix DefaultPrefix { get; set; }

        /// <summary>
        /// Prefix and unit as shown, e.g. "kΩ".
        /// </summary>
        public string DisplayUnitAndPrefix => (DefaultPrefix?.CodedValue ?? string.Empty) + (Unit?.DisplayValue ?? string.Empty);

        /// <summary>
        /// The unit of that id of the definitions without prefix (the prefix of factor 1).
        /// </summary>
        public static UnitAndPrefix CreateFromUnitId(int unitId)
        {
            // Takes the first prefix whose Factor is exactly 1. If none has that factor,
            // DefaultPrefix is null and DisplayUnitAndPrefix shows the unit's display value alone.
            // For example, a unit shown as "V" paired with a factor-1 prefix whose coded value is
            // empty displays "V".
            return new UnitAndPrefix(global::InterLayer.InterLayer.IntLayer.Units.GetById(unitId),
                global::InterLayer.InterLayer.IntLayer.UnitPrefixes.FirstOrDefault(a => a.Factor == 1));
        }
    }
}

namespace InterLayer.BaseClasses.Formulas
{
    /// <summary>
    /// A script computing a displayed value; the script file (FormulaFile attribute) is in
    /// {BaseStructuresFolder}/Formulas.
    /// </summary>
    [Serializable]
    public class DataDisplayFormula : CoreEntity<DataDisplayFormula>
    {
        public DataDisplayFormula(XElement element) : base(element)
        {
            // Without a FormulaFile attribute, FormulaFile stays null, which GetFormulaFileContent
            // turns into a null script.
            var file = (string)element.Attribute("FormulaFile");
            if (file != null)
            {
                // A null BaseStructuresFolder is replaced by an empty string, which makes the path
                // the relative Formulas/{file}. Whether the file exists is not checked here.
                FormulaFile = new FileInfo(Path.Combine(AppConfigInstance.XmlAppConfig.BaseStructuresFolder ?? string.Empty, "Formulas", file));
            }
            RunInProduction = XmlValues.Bool(element, "RunInProduction");
        }

        public FileInfo FormulaFile { get; set; }

        public bool RunInProduction { get; set; }

        /// <summary>
        /// The script, or null when the formula has no file or the file is missing.
        /// </summary>
        public string GetFormulaFileContent()
        {
            // Reads the whole script as text on every call. A formula without a file, or whose
            // file is absent, gives null rather than an exception.
            return FormulaFile != null && FormulaFile.Exists ? File.ReadAllText(FormulaFile.FullName) : null;
        }
    }

    /// <summary>
    /// The formulas of one parameter, result or limit.
    /// </summary>
    [Serializable]
    public class BaseObjectFormulas : List<DataDisplayFormula>
    {
    }

    [Serializable]
    public class DataDisplayFormulas : CoreEntities<DataDisplayFormula, DataDisplayFormulas>
    {
        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "Formulas", "Formula", a => new DataDisplayFormula(a));
        }
    }
}

namespace InterLayer.AreaGroups
{
    /// <summary>
    /// A group of measurements and structure objects by area of use.
    /// </summary>
    [Serializable]
    public class AreaGroup : CoreEntity<AreaGroup>
    {
        public AreaGroup(XElement element) : base(element)
        {
        }
    }

    [Serializable]
    public class AreaGroups : CoreEntities<AreaGroup, AreaGroups>
    {
        protected override string TranslationFileTag => "AreaGroups";

        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "AreaGroups", "AreaGroup", a => new AreaGroup(a));
        }
    }
}
