using System.IO;

namespace InterLayer.AppConfiguration.BusinessLogic
{
    /// <summary>
    /// Where the definition XML files are. Every file defaults to its name in BaseStructuresFolder;
    /// any of them can be pointed elsewhere.
    /// </summary>
    public class XmlAppConfig
    {
        public XmlAppConfig()
        {
            Common = new CommonXmlConfig(this);
            Measurements = new MeasurementsXmlConfig(this);
            DBParameters = new DBParametersXmlConfig(this);
            Instruments = new InstrumentsXmlConfig(this);
            GeneralSupport = new GeneralSupport.GeneralSupportXmlConfig(this);
            Certificates = new CertificatesXmlConfig(this);
        }

        public string BaseStructuresFolder { get; set; }

        public CommonXmlConfig Common { get; }

        public MeasurementsXmlConfig Measurements { get; }

        public DBParametersXmlConfig DBParameters { get; }

        public InstrumentsXmlConfig Instruments { get; }

        public GeneralSupport.GeneralSupportXmlConfig GeneralSupport { get; }

        public CertificatesXmlConfig Certificates { get; }

        internal string InBase(string set, string fileName)
        {
            return set ?? Path.Combine(BaseStructuresFolder ?? string.Empty, fileName);
        }
    }

    public abstract class XmlConfigSection
    {
        protected readonly XmlAppConfig Root;

        protected XmlConfigSection(XmlAppConfig root)
        {
            Root = root;
        }
    }

    public class CommonXmlConfig : XmlConfigSection
    {
        private string _version, _languages, _regions, _units, _unitPrefixes, _dataTypes, _formulas, _areaGroups, _reservedWords;

        public CommonXmlConfig(XmlAppConfig root) : base(root)
        {
        }

        public string XMLVersionFile { get => Root.InBase(_version, "Version.xml"); set => _version = value; }

        public string XMLLanguagesFile { get => Root.InBase(_languages, "Languages.xml"); set => _languages = value; }

        public string XMLRegionsFile { get => Root.InBase(_regions, "Regions.xml"); set => _regions = value; }

        public string XMLUnitsFile { get => Root.InBase(_units, "Units.xml"); set => _units = value; }

        public string XMLUnitPrefixesFile { get => Root.InBase(_unitPrefixes, "UnitPrefixes.xml"); set => _unitPrefixes = value; }

        public string XMLParameterDataTypesFile { get => Root.InBase(_dataTypes, "ParameterDataTypes.xml"); set => _dataTypes = value; }

        public string XMLFormulasFile { get => Root.InBase(_formulas, "Formulas.xml"); set => _formulas = value; }

        public string XMLAreaGroupsFile { get => Root.InBase(_areaGroups, "AreaGroups.xml"); set => _areaGroups = value; }

        public string XMLReservedWordsFile { get => Root.InBase(_reservedWords, "ReservedWords.xml"); set => _reservedWords = value; }
    }

    public class MeasurementsXmlConfig : XmlConfigSection
    {
        private string _measurements, _parameters, _results, _limits, _graphs, _streams, _inspections, _fuses;

        public MeasurementsXmlConfig(XmlAppConfig root) : base(root)
        {
        }

        public string XMLFunctionsFilePath { get => Root.InBase(_measurements, "Measurements.xml"); set => _measurements = value; }

        public string XMLFunctionsParametersFilePath { get => Root.InBase(_parameters, "MeasurementParameters.xml"); set => _parameters = value; }

        public string XMLFunctionsResultsFilePath { get => Root.InBase(_results, "MeasurementResults.xml"); set => _results = value; }

        public string XMLFunctionsLimitsFilePath { get => Root.InBase(_limits, "MeasurementResultLimits.xml"); set => _limits = value; }

        public string XMLGraphsFilePath { get => Root.InBase(_graphs, "MeasurementGraphs.xml"); set => _graphs = value; }

        public string XMLGraphStreamsFilePath { get => Root.InBase(_streams, "MeasurementGraphStreams.xml"); set => _streams = value; }

        public string XMLInspectionsFilePath { get => Root.InBase(_inspections, "Inspections.xml"); set => _inspections = value; }

        public string XMLFuseTypesFilePath { get => Root.InBase(_fuses, "FuseTypes.xml"); set => _fuses = value; }
    }

    public class DBParametersXmlConfig : XmlConfigSection
    {
        private string _structureParameters, _structureObjects, _profileParameters, _extendedParameters;

        public DBParametersXmlConfig(XmlAppConfig root) : base(root)
        {
        }

        public string XMLStructureParametersFile { get => Root.InBase(_structureParameters, "StructureParameters.xml"); set => _structureParameters = value; }

        public string XMLStructureObjectsFile { get => Root.InBase(_structureObjects, "StructureObjects.xml"); set => _structureObjects = value; }

        public string XMLProfileParametersFile { get => Root.InBase(_profileParameters, "ProfileParameters.xml"); set => _profileParameters = value; }

        public string XMLExtendedParametersFile { get => Root.InBase(_extendedParameters, "ExtendedParameters.xml"); set => _extendedParameters = value; }
    }

    public class InstrumentsXmlConfig : XmlConfigSection
    {
        private string _instruments, _profiles;

        public InstrumentsXmlConfig(XmlAppConfig root) : base(root)
        {
        }

        public string XMLInstrumentsFile { get => Root.InBase(_instruments, "Instruments.xml"); set => _instruments = value; }

        public string XMLInstrumentProfilesFile { get => Root.InBase(_profiles, "InstrumentProfiles.xml"); set => _profiles = value; }
    }
}

namespace InterLayer.AppConfiguration.GeneralSupport
{
    using global::InterLayer.AppConfiguration.BusinessLogic;

    public class GeneralSupportXmlConfig : XmlConfigSection
    {
        private string _reservedAttributes, _parameterMappings;

        public GeneralSupportXmlConfig(XmlAppConfig root) : base(root)
        {
        }

        public string XMLReservedAttributesFile { get => Root.InBase(_reservedAttributes, "ReservedAttributes.xml"); set => _reservedAttributes = value; }

        public string XMLParameterMappingsFile { get => Root.InBase(_parameterMappings, "ParameterMappings.xml"); set => _parameterMappings = value; }
    }
}

namespace InterLayer.AppConfiguration.DataBaseAppConfig
{
    using SqlLitePhyInterface;

    public enum DataBaseSchemaPasswordManaging
    {
        None,
        Integrated
    }

    /// <summary>
    /// How the definition databases are opened.
    /// </summary>
    public class DataBaseAppConfiguration
    {
        public DataBaseSchemaPasswordManaging PasswordManaging { get; set; } = DataBaseSchemaPasswordManaging.None;

        public string GeneralDataBasePassword { get; set; }

        public string LanguageDataBasePassword { get; set; }

        public string GetPassword(SqliteDataBaseType dataBaseType)
        {
            return dataBaseType == SqliteDataBaseType.LanguageTranslationDataBase ? LanguageDataBasePassword : GeneralDataBasePassword;
        }
    }
}
