/*
 * Writes a project file in code, a zip holding one DataSource.padf XML entry, and reads it back
 * two ways: through the legacy channel's workspace download, and through PadfxHandler's loading
 * path, whose result then feeds an STC calculation. WriteProject's optional argument lets one test
 * change only the cell temperature correction. Load sets the global configuration and the data
 * provider before each load, so the unit prefixes resolve.
 */
using System.Globalization;
using System.IO.Compression;
using System.Xml.Linq;
using InterLayer.AppConfiguration.BusinessLogic;
using InterLayer.DdrLoaderAsync;
using InterLayer.InterLayer;
using Ion.Sdk.Ddr;
using Ion.Sdk.Idi;
using Ion.Sdk.Legacy.aPatImport;
using Ion.Tools.IonLogger;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.Results;
using PvPostProcModule.Models.Core;
using PvPostProcModule.Models.PadfxDataModels;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Services.PadfxHandling;
using PvPostProcModule.Services.ServiceStc;
using Xunit;

namespace Pv.Tests
{
    /// <summary>
    /// A project file (.padfx) read by the SDK: through the legacy channel and through the post-processing's loading path.
    /// </summary>
    public class PadfxTests
    {
        /// <summary>
        /// Project → Array 1 → String 1 (written child first) with one IU-curve measurement on String 1: a string of
        /// 10 SW300 modules, 50 points of I = 7.84·(1 − e^((U − 380)/19)) from 0 V to 380 V, the cell temperature
        /// correction as given.
        /// </summary>
        private static string WriteProject(string tCellCorrection = "2 degC")
        {
            var points = new XElement("Points");
            for (var i = 0; i < 50; i++)
            {
                // i runs from 0 to 49, so the 50 voltages span 0 V to 380 V inclusive; i = 49
                // gives u = 380 and a current of 0, written as "380 V;0 A".
                var u = 380.0 * i / 49;
                var current = Math.Round(7.84 * (1 - Math.Exp((u - 380) / 19)), 4);
                // Invariant culture and the R format keep a dot as the decimal separator and
                // enough digits to read the same double back.
                points.Add(new XElement("Point", string.Format(CultureInfo.InvariantCulture, "{0:R} V;{1:R} A", u, current)));
            }

            // The load test gets 463, 498 and 504 back as short name, supplier and module type,
            // and 39, 40, 42 and 522 as α, β, Rs and bifaciality factor.
            var module = new XElement("GenericValue", new XAttribute("GenericValueType", "KeyValuesArray"),
                Value(463, "SW300"), Value(504, "SW-300"), Value(498, "Sun Works"), Value(33, "300 W"), Value(34, "32.5 V"),
                Value(35, "9.23 A"), Value(36, "40 V"), Value(37, "9.8 A"), Value(38, "45 degC"), Value(39, "5 mA/degC"),
                Value(40, "-0.12 V/degC"), Value(41, "-0.4 Percent/degC"), Value(42, "0.35 Ohm"), Value(522, "0.7"));
            var measurement = new XElement("Measurement", new XAttribute("Id", "M-IU"),
                new XElement("ObjectID", 12), new XElement("Name", "IU curve"), new XElement("Status", 1),
                new XElement("MeasurementParameters",
                    Entry("MeasurementParameter", 1, "05.03.2024 14:07:09"),
                    new XElement("MeasurementParameter", new XAttribute("Id", 32), module),
                    Entry("MeasurementParameter", 45, "100 W/m2"), Entry("MeasurementParameter", 49, "10"),
                    Entry("MeasurementParameter", 50, "1"), Entry("MeasurementParameter", 455, tCellCorrection)),
                new XElement("MeasurementResults",
                    Entry("MeasurementResult", 73, "380 V"), Entry("MeasurementResult", 74, "7.84 A"), Entry("MeasurementResult", 75, "310 V"),
                    Entry("MeasurementResult", 76, "7740 mA"), Entry("MeasurementResult", 77, "2.4 kW"), Entry("MeasurementResult", 67, "870 W/m2"),
                    Entry("MeasurementResult", 68, "45 degC"), Entry("MeasurementResult", 834, "800 W/m2"), Entry("MeasurementResult", 835, "100 W/m2")),
                new XElement("Graphs", new XElement("Graph", new XElement("GraphID", 42),
                    new XElement("Streams", new XElement("Stream", new XAttribute("Id", 1), points)))));

            // Children come before parents in the file, so readers must link ParentID to Id rather
            // than rely on order. "-1" marks the root, whose Parent is null after download.
            var document = new XDocument(new XElement("Database", new XAttribute("Id", "0"),
                new XElement("Header", new XElement("RegionId", 7000), new XElement("ChildRegionId", 7001), new XElement("FileCreator", "PC")),
                new XElement("Data",
                    StructureObject("SO-3", 2, "String 1", "SO-2", measurement),
                    StructureObject("SO-1", 0, "Project", "-1"),
                    StructureObject("SO-2", 1, "Array 1", "SO-1"))));

            var path = Modules.TempFile("project.padfx");
            // The inner using closes the entry stream before the archive is disposed, and disposal
            // is when the zip writes its directory.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var entry = zip.CreateEntry("DataSource.padf").Open())
            {
                document.Save(entry);
            }
            return path;
        }

        /// <summary>
        /// A null measurement adds nothing, which leaves an empty Measurements element.
        /// </summary>
        private static XElement StructureObject(string id, int objectId, string name, string parentId, XElement measurement = null)
        {
            return new XElement("StructureObject", new XAttribute("Id", id), new XElement("ObjectID", objectId),
                new XElement("Name", name), new XElement("ParentID", parentId), new XElement("Measurements", measurement));
        }

        private static XElement Entry(string name, int id, string value) => new XElement(name, new XAttribute("Id", id), new XElement("Value", value));

        private static XElement Value(int attributeId, string value) => new XElement("Value", new XAttribute("AttributeID", attributeId), value);

        [Fact]
        public async Task Legacy_channel_downloads_the_structure_objects_of_a_project_file()
        {
            var workspace = await new APatLegacyChannel(new FileInfo(WriteProject())).DownloadWorkspace();

            // Flatten lists parents first, whatever the order in the file.
            var all = workspace.StructureObjects.Flatten().ToList();
            Assert.Equal(new[] { "Project", "Array 1", "String 1" }, all.Select(o => o.Name));
            Assert.Null(all[0].Parent);
            Assert.Equal(("Array 1", "Project"), (all[2].Parent.Name, all[2].Parent.Parent.Name));
            // The project's AllMeasurements stays empty although String 1 below it has one, so it
            // does not gather the measurements of descendants.
            Assert.Empty(all[0].AllMeasurements);
            // Guid is the Measurement element's Id attribute.
            Assert.Equal("M-IU", Assert.Single(all[2].AllMeasurements).Guid);
        }

        /// <summary>
        /// The project's IU curve through the post-processing's loading path.
        /// </summary>
        private static async Task<Result<PadfxData>> Load(string projectFile)
        {
            // The host's part: the unit prefixes come from the data definitions shipped with 012.
            AppConfigInstance.XmlAppConfig = new XmlAppConfig { BaseStructuresFolder = Path.Combine(AppContext.BaseDirectory, "InterLayerData", "Definitions") };
            IntLayer.LoadFromXml();
            DataProviderAsync.Default = InterLayerDataCacheProviderAsync.Instance;
            // The two ids are the ones WriteProject writes for String 1 and its measurement.
            var entry = new EntryData { FileInfo = new FileInfo(projectFile), StructureObjectIuCurveId = "SO-3", MeasurementIuCurveId = "M-IU" };
            var handler = new PadfxHandler();

            // SetCurrentPadfx must accept the entry before LoadCurrentPadfxAsync reads it.
            Assert.True(handler.SetCurrentPadfx(entry, Logger.Create(IonLoggerConfig.CreateEmptyConfig("Pv.Tests"))));
            return await handler.LoadCurrentPadfxAsync();
        }

        [Fact]
        public async Task Loading_path_reads_the_iu_curve_and_the_stc_conversion_computes_from_it()
        {
            var padfx = await Load(WriteProject());

            Assert.True(padfx.IsSuccess);
            var iuCurve = padfx.Value.IuCurve;
            Assert.True(padfx.Value.Status.IsIuCurveMoReadable);
            Assert.Null(padfx.Value.Panel);
            // The test object is the path of names from the root down, joined by backslashes.
            Assert.Equal(("Project\\Array 1\\String 1", "05.03.2024", "14:07:09"), (iuCurve.MeasurementInfo.TestObject, iuCurve.MeasurementInfo.Date, iuCurve.MeasurementInfo.Time));
            // "7740 mA" and "2.4 kW" scaled by the prefixes milli and kilo.
            Assert.Equal((380.0, 7.74, 2400.0), (iuCurve.MeasurementData.UocM, iuCurve.MeasurementData.ImppM, iuCurve.MeasurementData.PmppM));
            Assert.Equal(50, iuCurve.MeasurementData.MeasDataList.UList.Count);
            Assert.Equal(("SW300", "Sun Works", "SW-300"), (iuCurve.PvModule.ShortName.Value, iuCurve.PvModule.Supplier.Value, iuCurve.PvModule.ModuleType.Value));

            var stcData = new StcData { IuCurveData = iuCurve };
            // Both passes write into stcData; the chart pass runs after the main one.
            CalculationStc.Calculate(stcData);
            CalculationChartStc.Calculate(stcData);

            // As for the same curve entered by hand: G = 800 + 0.7·100, T = 45 + 2, α = 5 mA/°C, the datasheet's Rs.
            var used = stcData.UsedValues;
            Assert.Equal((870.0, 47.0, 5.0, -0.12, 0.7, 0.35, 10, 1),
                (used.Irradiance, used.ModuleTemp, used.AlfaAbs, used.BetaAbs, used.Bf, used.Rs, used.NumberOfModules, used.NumberOfStrings));
            // FF = Pmpp / (Uoc · Isc) = 2400 / (380 · 7.84) = 2400 / 2979.2 ≈ 0.805585392, with
            // Isc taken from the "7.84 A" result.
            Assert.Equal(0.805585392, iuCurve.MeasurementData.Ff, 9);
            Assert.Equal(8.910345, stcData.ChartStc.StcDataList.IList[1], 6);
        }

        [Fact]
        public async Task A_cell_temperature_correction_with_decimals_is_read_as_whole_degrees()
        {
            var padfx = await Load(WriteProject("2.5 degC"));

            Assert.True(padfx.IsSuccess);
            // "2.5 degC" gives 2; the fraction is not kept.
            Assert.Equal(2, padfx.Value.IuCurve.MeasurementConditions.TCellCorrection);
        }
    }
}
