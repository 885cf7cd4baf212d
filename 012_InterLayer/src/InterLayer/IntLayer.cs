/*
 * Holds the suite's definition lists as static, get-only collections that are created once and
 * refilled in place, so references that other code keeps stay valid across reloads. LoadFromXml
 * reads, one after another, the XML files named by AppConfigInstance.XmlAppConfig into those
 * collections and ends with the certificates. LoadAndLockLanguage then gives the translatable
 * lists a language pack and records that language in LockedLanguage, which caption lookups such as
 * YesNoBool.Caption read. LoadFromXml resets LockedLanguage to null, so LoadAndLockLanguage has to
 * run again after every load. Problems that do not stop a load collect in a list that each load
 * starts empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using InterLayer.LanguageSupport;

namespace InterLayer.InterLayer
{
    /// <summary>
    /// The data definitions of the suite, loaded once at start (LoadFromXml) and read everywhere:
    /// languages, regions, units, data types, parameters, measurements, inspections, fuses,
    /// structure objects and instruments. LoadAndLockLanguage loads a language pack and makes its
    /// texts the captions.
    /// </summary>
    public static partial class IntLayer
    {
        /// <summary>
        /// Holds the load messages. StartUpErrorList hands out this same list, read-only, so its
        /// readers also see messages added later.
        /// </summary>
        private static readonly List<string> startUpErrors = new List<string>();

        /// <summary>
        /// Set from the version file's Version attribute on each LoadFromXml. The public setter
        /// lets other code overwrite it in between.
        /// </summary>
        public static string DatabaseVersion { get; set; }

        /// <summary>
        /// Null from the start of each LoadFromXml until LoadAndLockLanguage finishes. Captions
        /// read in that window get no language from here.
        /// </summary>
        public static Language LockedLanguage { get; private set; }

        /// <summary>
        /// Filled first in LoadFromXml, ahead of every other list.
        /// </summary>
        public static Languages Languages { get; } = new Languages();

        public static global::InterLayer.BaseClasses.Regions.DataBaseRegions DbRegions { get; } = new global::InterLayer.BaseClasses.Regions.DataBaseRegions();

        public static global::InterLayer.Common.UnitsAndPrefixes.Units Units { get; } = new global::InterLayer.Common.UnitsAndPrefixes.Units();

        public static global::InterLayer.Common.UnitsAndPrefixes.UnitPrefixes UnitPrefixes { get; } = new global::InterLayer.Common.UnitsAndPrefixes.UnitPrefixes();

        /// <summary>
        /// LoadAndLockLanguage gives this list no language pack, yet its predefined values'
        /// captions are read with LockedLanguage, as YesNoBool.Caption does.
        /// </summary>
        public static global::InterLayer.Common.GlobalParameterDataTypes ParameterDataTypes { get; } = new global::InterLayer.Common.GlobalParameterDataTypes();

        public static global::InterLayer.Common.GlobalParameterDataTypes ReservedParameterDataTypes { get; } = new global::InterLayer.Common.GlobalParameterDataTypes();

        public static global::InterLayer.Common.ReservedWords ReservedWordsInTranslation { get; } = new global::InterLayer.Common.ReservedWords();

        public static global::InterLayer.BaseClasses.Formulas.DataDisplayFormulas Formulas { get; } = new global::InterLayer.BaseClasses.Formulas.DataDisplayFormulas();

        public static global::InterLayer.AreaGroups.AreaGroups AreaGroups { get; } = new global::InterLayer.AreaGroups.AreaGroups();

        public static global::InterLayer.DBParameters.DataSets.StructureParameters.StructureParameters StructureParameters { get; } = new global::InterLayer.DBParameters.DataSets.StructureParameters.StructureParameters();

        public static global::InterLayer.DBParameters.DataSets.ProfileParameters.ProfileParameters ProfileParameters { get; } = new global::InterLayer.DBParameters.DataSets.ProfileParameters.ProfileParameters();

        public static global::InterLayer.OptionalItems.Parameters.ExtendedParameters ExtendedParameters { get; } = new global::InterLayer.OptionalItems.Parameters.ExtendedParameters();

        public static global::InterLayer.Measurements.DataSets.Parameter.MeasurementParameters MeasurementParameters { get; } = new global::InterLayer.Measurements.DataSets.Parameter.MeasurementParameters();

        public static global::InterLayer.Measurements.DataSets.Result.MeasurementResults MeasurementResults { get; } = new global::InterLayer.Measurements.DataSets.Result.MeasurementResults();

        public static global::InterLayer.Measurements.DataSets.Limits.MeasurementResultLimits MeasurementResultLimits { get; } = new global::InterLayer.Measurements.DataSets.Limits.MeasurementResultLimits();

        public static global::InterLayer.Measurements.DataSets.Graphs.MeasurementGraphStreams MeasurementGraphStreams { get; } = new global::InterLayer.Measurements.DataSets.Graphs.MeasurementGraphStreams();

        public static global::InterLayer.Measurements.DataSets.Graphs.MeasurementGraphs MeasurementGraphs { get; } = new global::InterLayer.Measurements.DataSets.Graphs.MeasurementGraphs();

        public static global::InterLayer.Measurements.DataSets.Measurement.Measurements Measurements { get; } = new global::InterLayer.Measurements.DataSets.Measurement.Measurements();

        public static global::InterLayer.Measurements.DataSets.Inspections.Inspections Inspections { get; } = new global::InterLayer.Measurements.DataSets.Inspections.Inspections();

        public static global::InterLayer.Fuses.FuseTypes FuseTypes { get; } = new global::InterLayer.Fuses.FuseTypes();

        public static global::InterLayer.DBParameters.DataSets.StructureObjects.StructureObjects StructureObjects { get; } = new global::InterLayer.DBParameters.DataSets.StructureObjects.StructureObjects();

        public static global::InterLayer.Instruments.InstrumentProfiles InstrumentProfiles { get; } = new global::InterLayer.Instruments.InstrumentProfiles();

        public static global::InterLayer.Instruments.Instruments Instruments { get; } = new global::InterLayer.Instruments.Instruments();

        public static global::InterLayer.ParameterMappings.ParameterMappings ParameterMappings { get; } = new global::InterLayer.ParameterMappings.ParameterMappings();

        public static global::InterLayer.Support.ReservedAttributes.ReservedAttributes ReservedAttributes { get; } = new global::InterLayer.Support.ReservedAttributes.ReservedAttributes();

        /// <summary>
        /// Problems met while loading that did not stop it.
        /// </summary>
        public static IReadOnlyList<string> StartUpErrorList => startUpErrors;

        /// <summary>
        /// Appends without checking for duplicates. The Clear at the start of LoadFromXml drops
        /// anything added before a load.
        /// </summary>
        public static void AddToStartUpErrorList(string message)
        {
            startUpErrors.Add(message);
        }

        /// <summary>
        /// Loads every list from the files AppConfigInstance.XmlAppConfig names, referenced lists
        /// first. Reserved words, parameter mappings and reserved attributes are loaded when their
        /// files exist.
        /// </summary>
        public static void LoadFromXml()
        {
            // Read once into a local, so replacing AppConfigInstance.XmlAppConfig while a load
            // runs does not change which files this load reads.
            var config = AppConfigInstance.XmlAppConfig;
            // Messages from a previous load are dropped here, so StartUpErrorList describes only
            // this load.
            startUpErrors.Clear();
            // Reset because a fresh load starts with no language recorded; LoadAndLockLanguage
            // sets it again.
            LockedLanguage = null;
            // The explicit string conversion gives null when the Version attribute is absent. A
            // missing file, here or for any required list below, makes XElement.Load throw and
            // ends the load at that step. Lists before it are already refilled and lists after it
            // keep their previous content.
            DatabaseVersion = (string)XElement.Load(config.Common.XMLVersionFile).Attribute("Version");
            Languages.LoadFromXml(XElement.Load(config.Common.XMLLanguagesFile));
            DbRegions.LoadFromXml(XElement.Load(config.Common.XMLRegionsFile));
            Units.LoadFromXml(XElement.Load(config.Common.XMLUnitsFile));
            UnitPrefixes.LoadFromXml(XElement.Load(config.Common.XMLUnitPrefixesFile));
            ParameterDataTypes.LoadFromXml(XElement.Load(config.Common.XMLParameterDataTypesFile));
            Formulas.LoadFromXml(XElement.Load(config.Common.XMLFormulasFile));
            AreaGroups.LoadFromXml(XElement.Load(config.Common.XMLAreaGroupsFile));
            // Emptied before the optional load, so an absent file leaves no words from an earlier
            // load. File.Exists also returns false for a null or empty path, which simply skips
            // loading.
            ReservedWordsInTranslation.Clear();
            if (File.Exists(config.Common.XMLReservedWordsFile))
            {
                ReservedWordsInTranslation.LoadFromXml(XElement.Load(config.Common.XMLReservedWordsFile));
            }
            StructureParameters.LoadFromXml(XElement.Load(config.DBParameters.XMLStructureParametersFile));
            ProfileParameters.LoadFromXml(XElement.Load(config.DBParameters.XMLProfileParametersFile));
            ExtendedParameters.LoadFromXml(XElement.Load(config.DBParameters.XMLExtendedParametersFile));
            // The measurement parts (parameters, results, limits, graph streams and graphs) are
            // read before Measurements and Inspections, and InstrumentProfiles before Instruments.
            // A new list belongs after the lists it refers to.
            MeasurementParameters.LoadFromXml(XElement.Load(config.Measurements.XMLFunctionsParametersFilePath));
            // Emptied first, so a repeated LoadFromXml does not keep results from the previous
            // load.
            MeasurementResults.Clear();
            MeasurementResults.LoadFromXml(XElement.Load(config.Measurements.XMLFunctionsResultsFilePath));
            MeasurementResultLimits.LoadFromXml(XElement.Load(config.Measurements.XMLFunctionsLimitsFilePath));
            MeasurementGraphStreams.LoadFromXml(XElement.Load(config.Measurements.XMLGraphStreamsFilePath));
            MeasurementGraphs.LoadFromXml(XElement.Load(config.Measurements.XMLGraphsFilePath));
            Measurements.LoadFromXml(XElement.Load(config.Measurements.XMLFunctionsFilePath));
            Inspections.LoadFromXml(XElement.Load(config.Measurements.XMLInspectionsFilePath));
            FuseTypes.LoadFromXml(XElement.Load(config.Measurements.XMLFuseTypesFilePath));
            StructureObjects.LoadFromXml(XElement.Load(config.DBParameters.XMLStructureObjectsFile));
            InstrumentProfiles.LoadFromXml(XElement.Load(config.Instruments.XMLInstrumentProfilesFile));
            Instruments.LoadFromXml(XElement.Load(config.Instruments.XMLInstrumentsFile));
            // ParameterMappings and ReservedAttributes follow the reserved-words pattern. Each is
            // cleared and then loaded only if its file exists, so an absent file leaves it empty.
            ParameterMappings.Clear();
            if (File.Exists(config.GeneralSupport.XMLParameterMappingsFile))
            {
                ParameterMappings.LoadFromXml(XElement.Load(config.GeneralSupport.XMLParameterMappingsFile));
            }
            ReservedAttributes.Clear();
            if (File.Exists(config.GeneralSupport.XMLReservedAttributesFile))
            {
                ReservedAttributes.LoadFromXml(XElement.Load(config.GeneralSupport.XMLReservedAttributesFile));
            }
            // The certificates are read last, after every other list, from config.Certificates.
            LoadCertificatesFromXml(config.Certificates);
        }

        /// <summary>
        /// Loads the language's pack into every list that has translations and makes the language
        /// the one Caption/Description show.
        /// </summary>
        public static void LoadAndLockLanguage(Language language)
        {
            // Twelve lists take the pack here. Languages, Units, UnitPrefixes, both data-type
            // lists, Formulas, the graph lists, FuseTypes, InstrumentProfiles, Instruments,
            // ParameterMappings and ReservedAttributes are not touched.
            DbRegions.LoadTranslatedLanguage(language);
            AreaGroups.LoadTranslatedLanguage(language);
            ReservedWordsInTranslation.LoadTranslatedLanguage(language);
            StructureParameters.LoadTranslatedLanguage(language);
            ProfileParameters.LoadTranslatedLanguage(language);
            ExtendedParameters.LoadTranslatedLanguage(language);
            MeasurementParameters.LoadTranslatedLanguage(language);
            MeasurementResults.LoadTranslatedLanguage(language);
            MeasurementResultLimits.LoadTranslatedLanguage(language);
            Measurements.LoadTranslatedLanguage(language);
            Inspections.LoadTranslatedLanguage(language);
            StructureObjects.LoadTranslatedLanguage(language);
            // Set only after every list has taken the pack. If a call above throws, LockedLanguage
            // keeps its previous value, while the lists before that call already hold the new
            // texts.
            LockedLanguage = language;
        }
    }
}
