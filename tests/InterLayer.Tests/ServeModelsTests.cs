/*
 * Exercises the asynchronous SDK data provider once the definitions are loaded and the InterLayer
 * cache provider is installed as DataProviderAsync.Default. Models are fetched by integer Id or by
 * string GuId, lists by type, by parent and by region, and translations by language index. Several
 * tests make the same request twice and use Assert.Same, which holds only when the second call
 * returns the very object of the first. Because the default provider is a static shared by all
 * tests, each test constructor sets it again before use. The last test covers a partly matched Id
 * list and a model type the provider cannot serve.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync;
using Ion.Sdk.Ddr;
using Ion.Sdk.Ddr.Exceptions;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.FuseModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using Ion.Sdk.Ddr.Models.StructureObjectsModels;
using Xunit;

namespace InterLayer.Tests
{
    /// <summary>
    /// Job 2: the SDK provider serves the store's definitions as models and translations, and
    /// answers repeated requests from its cache.
    /// </summary>
    public class ServeModelsTests
    {
        /// <summary>
        /// Language indexes for the translation calls; the expected captions show 0 yields English
        /// and 1 German.
        /// </summary>
        private const int English = 0;
        private const int German = 1;

        public ServeModelsTests()
        {
            Definitions.Load();
            // Set before every test because Provider reads this static default on each use.
            DataProviderAsync.Default = InterLayerDataCacheProviderAsync.Instance;
        }

        private static DataProviderAsync Provider => DataProviderAsync.Default;

        [Fact]
        public async Task GetModel_ServesTheDefinitionAndTheSecondCallFromTheCache()
        {
            var first = await Provider.GetModel<MeasurementInfo>(1);
            var second = await Provider.GetModel<MeasurementInfo>(1);

            Assert.Same(first, second);
            Assert.Equal("Zloop", first.Name);
            // Sequence equality checks order too, so the Ids must come in the order 1, 6, 2 and
            // not sorted.
            Assert.Equal(new[] { 1, 6, 2 }, first.ParameterInfoIds);
            Assert.Equal(new[] { 3 }, first.SubParameterInfoIds);
            Assert.Equal(new[] { 1 }, first.FormulaInfoIds);
            var limit = Assert.Single(first.ResultLimitWithComparerInfoList);
            Assert.Equal((1, 1, "<="), (limit.LimitInfoId, limit.ResultInfoId, limit.Comparer));
            Assert.Equal(1000, first.RegionInfoList.Single().Id);
        }

        [Fact]
        public async Task GetModelByGuid_FindsTheStructureObjectParameterPositionAgain()
        {
            // Structure-object parameter positions are keyed by a string GuId; per the assertion
            // below, '2-1' matches SoId 2 and ParamId 1.
            var first = await Provider.GetModel<SoGenericGroupParametersPosIdx>("2-1");
            var second = await Provider.GetModel<SoGenericGroupParametersPosIdx>("2-1");
            var group = await Provider.GetModel<SoGenericGroupInfo>("SPG-GENERAL");

            Assert.Same(first, second);
            Assert.Equal((2, 1, 0, "SPG-GENERAL"), (first.SoId, first.ParamId, first.PossIdx, first.GroupGuid));
            Assert.Equal("General data", group.Caption);
            // A one-item GuId list returns that one model, checked by its GuId.
            Assert.Equal(new[] { "2-1" }, (await Provider.GetModelsFromGuIds<SoGenericGroupParametersPosIdx>(new List<string> { "2-1" })).Select(a => a.GuId));
            var all = await Provider.GetAllGuIdModels<SoGenericGroupInfo>();
            var allAgain = await Provider.GetAllGuIdModels<SoGenericGroupInfo>();
            // The whole GuId list repeats as well: both calls yield the same single group
            // instance.
            Assert.Same(all.Single(), allAgain.Single());
        }

        [Fact]
        public async Task ListsChildrenAndRegions_ComeFromTheDataSet()
        {
            var units = await Provider.GetAllModels<UnitInfo>();
            // Fuses are listed under parent 2, and their values are strings compared in list
            // order.
            var fuses = await Provider.GetChildListFromParent<FuseInfo>(2);
            var masters = await Provider.GetMasterRegions();
            var children = await Provider.GetChildRegions(1000);
            var axes = await Provider.GetChildListFromParent<MeasurementGraphStreamAxisInfo>(1);

            Assert.Equal(new[] { "None", "Volt", "Ampere", "Ohm", "Second", "Percent", "DegreeCelsius" }, units.Select(a => a.Name));
            Assert.Equal(new[] { "2.73", "2.19" }, fuses.Select(a => a.Value));
            // The master regions come in list order, which is not by Id: 7000 sits between 1000
            // and 2000.
            Assert.Equal(new[] { 1000, 7000, 2000, 3000, 5000, 8000 }, masters.Select(a => a.Id));
            // Child regions of 1000 are told apart by MaskValue, a uint, hence the uint array.
            Assert.Equal(new uint[] { 1, 2 }, children.Select(a => a.MaskValue));
            Assert.All(children, a => Assert.Equal(1000, a.MasterRegionInfoId));
            // Each axis is compared as an (object type, object id) pair, in list order.
            Assert.Equal(new[] { (2, 4), (1, 5), (3, 2) }, axes.Select(a => (a.AssociatedObjectTypeId, a.AssociatedObjectId)));
        }

        [Fact]
        public async Task Inspections_AreVisibleUnlessObsoleteAndTypedByTheirDataType()
        {
            var cables = await Provider.GetModel<MeasurementInspectionInfo>(2);
            var labels = await Provider.GetModel<MeasurementInspectionInfo>(4);
            // Predefined value 3 is fetched through the model's own async helper and cast to the
            // data-type-specific subclass to read EnumValue.
            var fail = await cables.GetPredefinedValueInfoAsync(3);

            Assert.True(cables.IsVisible);
            Assert.False(labels.IsVisible);
            Assert.Equal((1, 10, 1), (cables.MeasurementInspectionTypeId, cables.DataTypeId, cables.ParentInspectionInfoId.Value));
            Assert.Equal(2, ((MeasurementInspectionDataTypePredefinedValueInfo)fail).EnumValue);
        }

        [Fact]
        public async Task GraphsOfAMeasurement_AreFoundThroughTheirStreams()
        {
            var voltage = await Provider.GetModel<MeasurementInfo>(2);

            var withStream = await voltage.GetGraphInfoListWithStreamAsync(1);
            var withoutStream = await voltage.GetGraphInfoListWithStreamAsync(2);

            Assert.Equal(new[] { "VoltageGraph" }, withStream.Select(a => a.Name));
            Assert.Empty(withoutStream);
        }

        [Fact]
        public async Task Translations_ComeInEachLanguageAndRepeatFromTheCache()
        {
            var german = await Provider.GetBaseTranModel<MeasurementInfo>(German, 1);
            var germanAgain = await Provider.GetBaseTranModel<MeasurementInfo>(German, 1);
            var english = await Provider.GetBaseTranModel<MeasurementInfo>(English, 1);
            // Attribute translations take two Ids after the language index, here 3 and 4.
            var valueGerman = await Provider.GetAttributeTranModel<StructureParameterValueInfo>(German, 3, 4);
            var valueGermanAgain = await Provider.GetAttributeTranModel<StructureParameterValueInfo>(German, 3, 4);
            var valueEnglish = await Provider.GetAttributeTranModel<StructureParameterValueInfo>(English, 3, 4);
            var untranslated = await Provider.GetBaseTranModel<StructureParameterInfo>(German, 1);

            Assert.Equal("Schleifenimpedanz", german.Caption);
            Assert.Same(german, germanAgain);
            Assert.Equal("Loop impedance", english.Caption);
            Assert.Equal("IT (isoliert)", valueGerman.Caption);
            Assert.Same(valueGerman, valueGermanAgain);
            Assert.Equal("IT (isolated)", valueEnglish.Caption);
            Assert.Equal("Name", untranslated.Caption);
        }

        [Fact]
        public async Task PartlyFoundIdsAndUnservedTypes_GiveAnEmptyListAndAWrappedError()
        {
            // Id 99 is not found, and the expected result is an empty list rather than the one
            // unit that was found, so a partly matched request yields nothing.
            var partial = await Provider.GetModelsFromIds<UnitInfo>(new List<int> { 1, 99 });
            // A type with no repository does not come back as null: the error arrives wrapped in
            // AsyncCacheLoadException, and its message is checked on InnerException.
            var error = await Assert.ThrowsAsync<AsyncCacheLoadException>(() => Provider.GetModel<MeasurementParameterValueInfo>(1));

            Assert.Empty(partial);
            Assert.Contains("No repository found", error.InnerException.Message);
        }
    }
}
