using System.Data.SQLite;
using System.IO;
using System.Linq;
using InterLayer.InterLayer;
using InterLayer.Measurements.DataSets.Result;
using InterLayer.ParameterMappings;
using Xunit;

namespace InterLayer.Tests
{
    /// <summary>
    /// Job 1: the store loads the data set from XML, and lists load from SQLite files.
    /// </summary>
    public class LoadDefinitionsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the store is reloaded before every test.
        /// </summary>
        public LoadDefinitionsTests()
        {
            Definitions.Load();
        }

        [Fact]
        public void LoadFromXml_FillsEveryListWithResolvedReferences()
        {
            Assert.Equal("1.0.0", IntLayer.DatabaseVersion);
            Assert.Equal(new[] { "en", "de" }, IntLayer.Languages.Select(a => a.LanguageCode));
            var dealerRegion = IntLayer.DbRegions.GetById(7000).ChildRegions.GetById(1).GetSimpleRegion();
            // A child region reduces to a SimpleRegion with the master's Id and the child's mask,
            // here 7000 and 1.
            Assert.Equal((7000, 1L), (dealerRegion.Id, dealerRegion.ChildMaskValue));

            var zloop = IntLayer.Measurements.GetById(1);
            Assert.Equal(new[] { "Z", "Ipsc" }, zloop.Results.Select(a => a.Name));
            Assert.Equal("Zlim", zloop.ResultLimits.Single().ResultLimit.Name);
            Assert.Equal("<=", zloop.ResultLimits.Single().Comparer);
            Assert.Equal("kA", IntLayer.MeasurementResults.GetById(2).UnitAndPrefix.DisplayUnitAndPrefix);

            var itValue = IntLayer.StructureParameters.GetById(3).Values.GetById(4);
            Assert.Same(IntLayer.StructureParameters.GetById(4), itValue.DataParameterChild);
            Assert.Same(IntLayer.MeasurementParameters.GetById(4), IntLayer.MeasurementParameters.GetById(5).ParameterPointer);
            // Object 3 has two parents, and their order is kept.
            Assert.Equal(new[] { 2, 3 }, IntLayer.StructureObjects.GetById(3).Parents.Select(a => a.BaseObject.Id));
            Assert.Equal(new[] { "ATAA" }, IntLayer.Instruments.GetById(1).Profiles.Select(a => a.ProfileCode));
            Assert.Equal(2, IntLayer.ParameterMappings.Count);
            // The shipped set loads without a single startup error. The count in the mapping test
            // relies on this.
            Assert.Empty(IntLayer.StartUpErrorList);
        }

        [Fact]
        public void LoadAndLockLanguage_ShowsThePackTextsAndKeepsBaseForTheRest()
        {
            // Locking German switches the Caption properties to the pack texts where they exist.
            IntLayer.LoadAndLockLanguage(IntLayer.Languages.GetByCode("de"));

            Assert.Equal("Schleifenimpedanz", IntLayer.Measurements.GetById(1).Caption);
            Assert.Equal("Bestanden", IntLayer.MeasurementResults.GetById(5).Values.GetById(7).Caption);
            Assert.Equal("Industrie", IntLayer.DbRegions.GetById(1000).ChildRegions.GetById(1002).Caption);
            Assert.Equal("Allgemeine Daten", IntLayer.StructureParameters.GenericNamedGroups.Single().GetCaption(IntLayer.LockedLanguage));
            // No German text for the structure parameter "Name": the base caption stays.
            Assert.Equal("Name", IntLayer.StructureParameters.GetById(1).Caption);
        }

        [Fact]
        public void ParameterMappingsFromXml_SkipEntriesWhoseParametersOrAttributesAreUnknown()
        {
            var file = Path.Combine(Definitions.TempFolder(), "ParameterMappings.xml");
            // Map 1 keeps B16->B but loses D16->B, whose structure attribute is unknown. Map 2
            // points at structure parameter 99, which does not exist, so it is dropped whole.
            File.WriteAllText(file, @"<ParameterMappingObjects><ParameterMappings>
  <ParameterMap Id='1'><Name>Known</Name><Caption>c</Caption><StructureParameterId>6</StructureParameterId><MeasurementParameterId>2</MeasurementParameterId>
    <AttributeMaps><AttributeMap SPrAttName='B16' MPrAttName='B' /><AttributeMap SPrAttName='D16' MPrAttName='B' /></AttributeMaps></ParameterMap>
  <ParameterMap Id='2'><Name>Unknown</Name><Caption>c</Caption><StructureParameterId>99</StructureParameterId><MeasurementParameterId>2</MeasurementParameterId><AttributeMaps /></ParameterMap>
</ParameterMappings></ParameterMappingObjects>");
            var mappings = new ParameterMappings.ParameterMappings();

            mappings.LoadFromXml(System.Xml.Linq.XElement.Load(file));

            var mapping = Assert.Single(mappings);
            Assert.Equal("B16->B", string.Join(",", mapping.AttributeMaps.Select(a => a.SpAttribute + "->" + a.MpAttribute)));
            // Each skipped entry adds one error to the store's shared list, giving 2 here.
            Assert.Equal(2, IntLayer.StartUpErrorList.Count);
        }

        [Fact]
        public void MeasurementResultsFromSqLite_AttachOnlyTheirOwnValuesAndFormulas()
        {
            var path = Path.Combine(Definitions.TempFolder(), "general.db");
            // Only family 802 rows become values and only family 801 rows become formulas. Value 3
            // of family 803 and the family 800 formula link of result 11 are left out. The NULL
            // caption falls back to the name. '1000:1' places result 10 in region 1000. Value 2's
            // child 3 resolves to measurement parameter 3.
            Execute(path,
                "CREATE TABLE HeaderDatas (HeaderType TEXT, InterLayerVersion TEXT)",
                "INSERT INTO HeaderDatas VALUES ('MeasurementResult', '7')",
                "CREATE TABLE MeasurementResults (Id INTEGER, Name TEXT, Caption TEXT, ValueDataTypeId INTEGER, UnitId INTEGER, UnitPrefixId INTEGER, Regions TEXT)",
                "INSERT INTO MeasurementResults VALUES (10, 'Riso', 'Insulation resistance', 7, 3, 3, '1000:1')",
                "INSERT INTO MeasurementResults VALUES (11, 'State', NULL, 8, 0, 0, NULL)",
                "CREATE TABLE AttributeValues (FamilyId INTEGER, ParentId INTEGER, Id INTEGER, Name TEXT, IsDefault INTEGER, ChildType INTEGER, ChildId INTEGER)",
                "INSERT INTO AttributeValues VALUES (802, 11, 1, 'Ok', 1, 0, NULL)",
                "INSERT INTO AttributeValues VALUES (802, 11, 2, 'Bad', 0, 2, 3)",
                "INSERT INTO AttributeValues VALUES (803, 10, 3, 'OtherFamily', 0, 0, NULL)",
                "CREATE TABLE CustomFormulasConnections (FamilyId INTEGER, EntityId INTEGER, FormulaId INTEGER)",
                "INSERT INTO CustomFormulasConnections VALUES (801, 10, 2)",
                "INSERT INTO CustomFormulasConnections VALUES (800, 11, 1)");
            var results = new MeasurementResults();

            results.LoadFromSqLite(path);

            Assert.Equal("7", results.ObjectHeaderDataValues.InterLayerVersion);
            var riso = results.GetById(10);
            Assert.Equal("MΩ", riso.UnitAndPrefix.DisplayUnitAndPrefix);
            Assert.Empty(riso.Values);
            Assert.Equal(new[] { "ZRatio" }, riso.Formulas.Select(a => a.Name));
            Assert.Equal(1000, riso.InRegions.Single().Id);
            var state = results.GetById(11);
            Assert.Equal("State", state.CaptionBase);
            Assert.Equal(new[] { "Ok", "Bad" }, state.Values.Select(a => a.Name));
            Assert.Equal("Ok", state.DefaultValues.Single().Name);
            Assert.Same(IntLayer.MeasurementParameters.GetById(3), state.Values.GetById(2).DataParameterChild);
            Assert.Empty(state.Formulas);
        }

        [Fact]
        public void ParameterMappingsFromSqLite_GroupRowsByParameterPairAndSkipNoPairRows()
        {
            var path = Path.Combine(Definitions.TempFolder(), "general.db");
            // Rows 1 and 2 share the parameter pair 6/2, so they merge into one mapping that keeps
            // the first row's Id and Name. Row 3's '-1' attributes give a mapping without
            // attribute maps.
            Execute(path,
                "CREATE TABLE ParametersMappings (MappingId INTEGER, SoParamId INTEGER, MsParamId INTEGER, Name TEXT, Caption TEXT, SoParamAtt TEXT, MsParamAtt TEXT)",
                "INSERT INTO ParametersMappings VALUES (1, 6, 2, 'Protection', 'P', 'B16', 'B')",
                "INSERT INTO ParametersMappings VALUES (2, 6, 2, 'Ignored', 'I', 'C16', 'gG')",
                "INSERT INTO ParametersMappings VALUES (3, 5, 5, 'Voltage', 'V', '-1', '-1')");
            var mappings = new ParameterMappings.ParameterMappings();

            mappings.LoadFromSqLite(path);

            Assert.Equal(new[] { 1, 3 }, mappings.Select(a => a.Id));
            Assert.Equal("Protection", mappings[0].Name);
            Assert.Equal(new[] { "B16", "C16" }, mappings[0].AttributeMaps.Select(a => a.SpAttribute));
            Assert.Empty(mappings[1].AttributeMaps);
            Assert.Same(IntLayer.MeasurementParameters.GetById(5), mappings[1].MeasurementParameter);
        }

        [Fact]
        public void TranslationsFromLanguageDataBase_MatchResultsAndGroupsOfThatLanguage()
        {
            var path = Path.Combine(Definitions.TempFolder(), "language.db");
            // Only rows with German's LangId (1) and type MeasurementResult apply. The English row
            // and the MeasurementParameter row are ignored, so result 4 has no German caption and
            // gets null, not the base text.
            Execute(path,
                "CREATE TABLE GeneralNamedGroups (LangId INTEGER, GroupTypeId TEXT, GroupGuId TEXT, Caption TEXT, Description TEXT)",
                "INSERT INTO GeneralNamedGroups VALUES (1, 'MeasurementResult', 'MRG-LOOP', 'Schleife', 'd')",
                "CREATE TABLE BaseObjects (LangId INTEGER, Type TEXT, Id INTEGER, Caption TEXT, Description TEXT)",
                "INSERT INTO BaseObjects VALUES (1, 'MeasurementResult', 3, 'Widerstand (DB)', 'R')",
                "INSERT INTO BaseObjects VALUES (0, 'MeasurementResult', 4, 'English row', '')",
                "INSERT INTO BaseObjects VALUES (1, 'MeasurementParameter', 4, 'Other type', '')");
            var german = IntLayer.Languages.GetByCode("de");

            IntLayer.MeasurementResults.LoadTranslatedLanguageFromDataBase(german, path);

            Assert.Equal("Widerstand (DB)", IntLayer.MeasurementResults.GetById(3).GetCaption(german));
            Assert.Null(IntLayer.MeasurementResults.GetById(4).GetCaption(german));
            Assert.Equal("Schleife", IntLayer.MeasurementResults.GenericNamedGroups.Single().GetCaption(german));
        }

        /// <summary>
        /// Opening creates the SQLite file if it is missing. Each statement runs on its own.
        /// </summary>
        private static void Execute(string path, params string[] statements)
        {
            using (var connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                foreach (var sql in statements)
                {
                    using (var command = new SQLiteCommand(sql, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
