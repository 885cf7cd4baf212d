/*
 * Checks that measurement results and reserved attributes come back equal after a write to XML and
 * a read back. Each save test points a configured file path at a temp folder, calls the store's
 * save, parses the written file into a fresh collection and compares it with the loaded store. The
 * tests change paths on the global app config before saving, so each path is set before its save
 * runs. A further test edits the pIndex attribute of GroupGuId elements in memory to show that it,
 * and not document order, sets the order after loading.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InterLayer.InterLayer;
using InterLayer.Measurements.DataSets.Result;
using InterLayer.Support.ReservedAttributes;
using Xunit;

namespace InterLayer.Tests
{
    /// <summary>
    /// Job 3: measurement results and reserved attributes save and load back equal.
    /// </summary>
    public class SaveAndReloadTests
    {
        public SaveAndReloadTests()
        {
            // xUnit creates a new instance for each test, so the definitions are loaded before
            // every test body.
            Definitions.Load();
        }

        [Fact]
        public void MeasurementResults_SaveAndLoadBackEqualWithGroupsAndOrder()
        {
            var target = Path.Combine(Definitions.TempFolder(), "MeasurementResults.xml");
            // The save below takes its destination from this setting, and the file is loaded back
            // from the same path.
            AppConfigInstance.XmlAppConfig.Measurements.XMLFunctionsResultsFilePath = target;

            var errors = IntLayer.MeasurementResults.SaveList();
            var reloaded = new MeasurementResults();
            reloaded.LoadFromXml(XElement.Load(target));

            Assert.Empty(errors);
            // Describe flattens each result into one string, so a difference in any compared
            // field, or in the order of results, shows as a mismatched entry.
            Assert.Equal(Describe(IntLayer.MeasurementResults), Describe(reloaded));
            Assert.Equal(new[] { "Z", "Ipsc" }, reloaded.GenericNamedGroups.Single().Select(a => a.Name));
            // Assert.Same checks reference identity: the group of result 2 must be the very group
            // object held by the reloaded collection, not an equal copy.
            Assert.Same(reloaded.GenericNamedGroups.Single(), reloaded.GetById(2).GenericGroup);
            Assert.Equal(new[] { "Pass", "Fail" }, reloaded.GetById(5).Values.Select(a => a.Name));
        }

        [Fact]
        public void MeasurementResults_GroupPositionDecidesTheOrderOnLoad()
        {
            var element = IntLayer.MeasurementResults.ToXml();
            foreach (var group in element.Descendants("GroupGuId"))
            {
                // Every GroupGuId gets pIndex 0 except the one whose parent has Id 1, which gets
                // 1, so result 1 is expected after result 2 in the loaded order.
                group.SetAttributeValue("pIndex", group.Parent.Attribute("Id").Value == "1" ? 1 : 0);
            }
            var reloaded = new MeasurementResults();

            reloaded.LoadFromXml(element);

            Assert.Equal(new[] { 2, 1, 3, 4, 5 }, reloaded.Select(a => a.Id).Take(5));
        }

        [Fact]
        public void MeasurementResultTranslations_SaveToTheLanguagePackAndLoadBack()
        {
            var german = IntLayer.Languages.GetByCode("de");
            IntLayer.MeasurementResults.LoadTranslatedLanguage(german);
            // SaveTranslatedLanguage writes under this folder, while the structure XML itself is
            // read back from Definitions.Folder.
            AppConfigInstance.XmlAppConfig.BaseStructuresFolder = Definitions.TempFolder();

            Assert.True(IntLayer.MeasurementResults.SaveTranslatedLanguage(german));
            var reloaded = new MeasurementResults();
            reloaded.LoadFromXml(XElement.Load(Path.Combine(Definitions.Folder, "MeasurementResults.xml")));
            Assert.True(reloaded.LoadTranslatedLanguage(german));

            Assert.Equal("Kurzschlussstrom", reloaded.GetById(2).GetCaption(german));
            Assert.Equal("Nicht bestanden", reloaded.GetById(5).Values.GetById(8).GetCaption(german));
            Assert.Equal("Schleifenimpedanz", reloaded.GenericNamedGroups.Single().GetCaption(german));
            Assert.False(reloaded.LoadTranslatedLanguage(IntLayer.Languages.GetByCode("en")));
        }

        [Fact]
        public void ReservedAttributes_SaveAndLoadBackEqual()
        {
            var target = Path.Combine(Definitions.TempFolder(), "ReservedAttributes.xml");
            AppConfigInstance.XmlAppConfig.GeneralSupport.XMLReservedAttributesFile = target;

            var errors = IntLayer.ReservedAttributes.SaveList();
            var reloaded = new ReservedAttributes();
            reloaded.LoadFromXml(XElement.Load(target));

            Assert.Empty(errors);
            // Each attribute is compared through a tuple of four fields, in order, because the
            // reloaded attributes are different instances.
            Assert.Equal(IntLayer.ReservedAttributes.Select(a => (a.Id, a.Attribute, a.Example, a.Notes)), reloaded.Select(a => (a.Id, a.Attribute, a.Example, a.Notes)));
            Assert.Equal("Any value", reloaded.GetById(2).Notes);
        }

        /// <summary>
        /// Formats each result as one pipe-joined line; formulas are listed by Id and values by Id
        /// with '*' added for those in DefaultValues, e.g. values 7 and 8 with 7 default give
        /// '7*,8'.
        /// </summary>
        private static string[] Describe(MeasurementResults results)
        {
            return results.Select(a => string.Join("|", a.Id, a.Name, a.CaptionBase, a.groupGuIdCode, a.ValueDataType.Id, a.UnitAndPrefix.DisplayUnitAndPrefix,
                a.PcEditableInSettings, string.Join(",", a.Formulas.Select(f => f.Id)), string.Join(",", a.Values.Select(v => v.Id + (a.DefaultValues.Contains(v) ? "*" : ""))))).ToArray();
        }
    }
}
