/*
 * Runs the BS 7671 certificates (minor works, condition reports in two layouts, installation
 * certificate) on one generated project and checks pages, shown values, wizard tables and exported
 * PDF text. The project is a .padfx zip holding a site, a board with two supply loop tests, and
 * two final circuits. Each circuit's values are built from a digit k, so every figure is known in
 * advance. Each template zip is paired with the plug-in of its certificate id, and ReportMaker
 * makes the pages inside UiThread.Run. The refusal tests expect a WizardDataException with a given
 * error type, and WithLimit appends a limits block to a measurement element.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Manager.Database.Parser;
using Microsoft.Extensions.Configuration;
using MlRep.Reader;
using Reports;
using Reports.Components;
using WData.Exceptions;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// The BS 7671 certificates (plug-ins on the family base Reports.BS7671) made from a project as the project
    /// window's "Report" makes them: pages and PDF.
    /// </summary>
    public class ReportsBS7671Tests
    {
        static ReportsBS7671Tests()
        {
            // The configuration is read first because LoadDefinitions takes it; this runs once,
            // before the class's first test.
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// Every measurement gets parameter 1, the fixed date and time, ahead of its own
        /// parameters; results are passed as written.
        /// </summary>
        private static XElement Measurement(string id, int objectId, (int Id, string Value)[] parameters, params (int Id, string Value)[] results) =>
            Node("Measurement", id, objectId, "M" + id,
                Values("MeasurementParameters", "MeasurementParameter", new[] { (1, "05.03.2024 14:07:09") }.Concat(parameters).ToArray()),
                Values("MeasurementResults", "MeasurementResult", results));

        /// <summary>
        /// A shared empty parameter list for measurements that need only the date.
        /// </summary>
        private static readonly (int, string)[] None = new (int, string)[0];

        /// <summary>
        /// A final circuit (9) with two continuity tests, two insulation tests, an RCD test and a loop test with its
        /// limit; k varies the values.
        /// </summary>
        private static XElement Circuit(string id, string parent, string name, int k) =>
            Node("StructureObject", id, 9, name, new XElement("ParentID", parent),
                Values("Parameters", "Parameter", (1, name), (6, "B16")),
                new XElement("Measurements",
                    Measurement(id + "m1", 58, None, (97, $"0.2{k} Ohm"), (99, $"0.3{k} Ohm"), (101, $"0.4{k} Ohm"), (105, $"0.4{k} Ohm")),
                    Measurement(id + "m2", 58, None, (105, $"0.5{k} Ohm")),
                    Measurement(id + "m3", 171, None, (12, $"2{k}0 MOhm")),
                    Measurement(id + "m4", 171, None, (12, $"1{k}0 MOhm")),
                    Measurement(id + "m5", 14, None, (116, $"1{k} ms"), (120, $"{k} ms")),
                    Measurement(id + "m6", 15, new[] { (108, "B"), (28, "16 A") }, (205, $"0.8{k} Ohm")).WithLimit(14, $"1.{k} Ohm")));

        /// <summary>
        /// A project (1) with an installation (2, TN-C-S, two loop tests at its origin) holding the kitchen circuit
        /// (values 7) and the lighting circuit (values 3).
        /// </summary>
        private static string WriteProject() => WriteProject(
            Node("StructureObject", "p1", 1, "Site", new XElement("ParentID", -1), Values("Parameters", "Parameter", (1, "Site"), (2, "Workshop extension"))),
            Node("StructureObject", "o1", 2, "Board DB1", new XElement("ParentID", "p1"), Values("Parameters", "Parameter", (1, "Board DB1"), (3, "TN-C-S")),
                new XElement("Measurements",
                    Measurement("o1m1", 15, None, (34, "1.6 kA"), (205, "0.35 Ohm")),
                    Measurement("o1m2", 15, None, (34, "2.1 kA"), (205, "0.28 Ohm")))),
            Circuit("c1", "o1", "Kitchen ring", 7),
            Circuit("c2", "o1", "Lighting", 3));

        /// <summary>
        /// Wraps the given nodes in a Database with the fixed header and stores them as
        /// DataSource.padf in a new zip, in a temporary folder of its own; the writer closes before
        /// the archive, so the entry is complete.
        /// </summary>
        private static string WriteProject(params XElement[] nodes)
        {
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data", nodes));
            string folder = Path.Combine(Path.GetTempPath(), "bs7671-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "circuits.padfx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            return path;
        }

        /// <summary>
        /// The template of that file name paired with the plug-in of its certificate, from the folders copied beside
        /// the tests.
        /// </summary>
        private static MlReport Template(string zipName, int certificateId)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The ?. passes over plug-ins that have no certificate definition instead of throwing;
            // Single still throws unless exactly one matches.
            var plugin = new ReportPluginManager(Path.Combine(folder, ReportPluginManager.ReportsFolderName)).ReportPlugins.Single(x => x.CertificateDefinition?.Id == certificateId);
            string file = Path.Combine(folder, "ReportVariations", zipName);
            using (var stream = File.OpenRead(file))
            using (var entity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream))
            {
                return new MlReport(entity, file) { IReport = plugin };
            }
        }

        /// <summary>
        /// The text of the combo whose Tag is the wizard parameter id as a string; Single throws if
        /// none, or more than one, carries it.
        /// </summary>
        private static string Shown(CertificatePage page, int wizardParameterId) =>
            page.Controls.OfType<ComboBoxEdit>().Single(x => (string)x.Tag == wizardParameterId.ToString()).Text;

        [Fact]
        public void Minor_works_certificate_of_a_circuit_shows_its_worst_results_and_exports_them()
        {
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject()), true);
            string pdf = Path.Combine(Path.GetTempPath(), "meiwc-" + Guid.NewGuid().ToString("N") + ".pdf");
            string[] shown = null;
            UiThread.Run(() =>
            {
                // Only circuit c1 (k = 7) is selected, and the certificate yields exactly one
                // page.
                var pages = ReportMaker.CreatePages(Template("MEIWC_18th_en.zip", 60), project, project.Where(x => x.Id == "c1"));
                var page = Assert.Single(pages);
                // With k = 7, 338 shows 0.57 Ohm, the larger of result 105 in m1 (0.47) and m2
                // (0.57); 262 shows 170 MOhm, the lower of 270 and 170 MOhm; 258 and 259 come from
                // m6's parameters, B and 16 A.
                shown = new[] { 1, 3, 338, 340, 341, 342, 262, 267, 272, 258, 259, 264 }.Select(x => Shown(page, x)).ToArray();
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                pages.ForEach(x => x.Dispose());
                return 0;
            });

            // The loop impedance (264) is the installation's: its values are stored before the circuit's own.
            Assert.Equal(new[] { "Kitchen ring", "TN-C-S", "0.57 Ohm", "0.27 Ohm", "0.37 Ohm", "0.47 Ohm", "170 MOhm", "17 ms", "7 ms", "B", "16 A", "0.35 Ohm" }, shown);
            // pdftotext runs without layout, and both worst values must reach the exported text.
            string text = PdfText(pdf);
            Assert.Contains("0.57 Ohm", text);
            Assert.Contains("170 MOhm", text);
        }

        [Fact]
        public void Minor_works_certificate_refuses_a_node_that_is_no_circuit()
        {
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject()), true);

            // o1 is the board, not a circuit, so no selected object matches what the certificate
            // needs.
            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(Template("MEIWC_18th_en.zip", 60), project, project.Where(x => x.Id == "o1"))));

            Assert.Equal(WizardDataErrorType.NoMatchingObjects, error.ErrorType);
        }

        [Fact]
        public void Condition_report_of_an_installation_has_four_pages_and_the_circuit_schedule_with_worst_values()
        {
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject()), true);
            string pdf = Path.Combine(Path.GetTempPath(), "eicr-" + Guid.NewGuid().ToString("N") + ".pdf");
            string[] pageTypes = null;
            string[][] rows = null;
            UiThread.Run(() =>
            {
                // The condition report runs on the board o1, which holds both circuits.
                var pages = ReportMaker.CreatePages(Template("EICR_18th_en.zip", 58), project, project.Where(x => x.Id == "o1"));
                pageTypes = pages.Select(x => x.GetType().Name).ToArray();
                // The circuit schedule is the wizard table with TableId 1 on the last page; its
                // columns are named by wizard ids as strings.
                var table = pages.Last().ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Single(x => x.TableId == 1).Table;
                // One string array per circuit, with cells taken in the listed column order and
                // converted with ToString.
                rows = table.Rows.Cast<DataRow>().Select(x => new[] { "227", "228", "229", "230", "238", "241", "243", "244", "249" }.Select(c => x[c].ToString()).ToArray()).ToArray();
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                pages.ForEach(x => x.Dispose());
                return 0;
            });

            Assert.Equal(new[] { "EICR_18th_1", "EICR_18th_2", "EICR_18th_3", "EICR_18th_4", "EICR_18th_5C" }, pageTypes);
            // Kitchen ring with k = 7 gives 0.57 Ohm from the larger 105 result, 170 MOhm as the
            // lower insulation value, 0.87 Ohm from m6's result 205 and 1.7 Ohm from its limit 14;
            // B and 16 A are m6's parameters.
            Assert.Equal(new[] { "Kitchen ring", "60898", "B", "16 A", "0.57 Ohm", "170 MOhm", "0.87 Ohm", "17 ms", "1.7 Ohm" }, rows[0]);
            // The lighting circuit (k = 3) forms the second row.
            Assert.Equal("Lighting", rows[1][0]);
            string text = PdfText(pdf);
            Assert.Contains("Board DB1", text);
            Assert.Contains("Lighting", text);
            Assert.Contains("170", text);
        }

        [Fact]
        public void Landscape_condition_report_of_an_installation_has_six_pages_and_the_circuit_schedule()
        {
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject()), true);
            string pdf = Path.Combine(Path.GetTempPath(), "eicrl-" + Guid.NewGuid().ToString("N") + ".pdf");
            string[] pageTypes = null;
            UiThread.Run(() =>
            {
                // The same board o1 as the portrait report, with the landscape template of
                // certificate 59.
                var pages = ReportMaker.CreatePages(Template("EICRL_18th_en.zip", 59), project, project.Where(x => x.Id == "o1"));
                pageTypes = pages.Select(x => x.GetType().Name).ToArray();
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                pages.ForEach(x => x.Dispose());
                return 0;
            });

            Assert.Equal(new[] { "EICRL_A3_1", "EICRL_A3_2", "EICRL_A3_3", "EICRL_A3_4", "EICRL_A3_5", "EICRL_A3_6", "EICRL_A3_7C" }, pageTypes);
            string text = PdfText(pdf);
            Assert.Contains("Kitchen ring", text);
            Assert.Contains("0.57 Ohm", text);
        }

        [Fact]
        public void Installation_certificate_shows_the_installation_with_its_worst_supply_values()
        {
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject()), true);
            string pdf = Path.Combine(Path.GetTempPath(), "eics-" + Guid.NewGuid().ToString("N") + ".pdf");
            string[] shown = null;
            UiThread.Run(() =>
            {
                // The certificate runs on circuit c1 but shows its board: the installation's name
                // and supply values.
                var page = Assert.Single(ReportMaker.CreatePages(Template("EICS_18th_en.zip", 72), project, project.Where(x => x.Id == "c1")));
                // BaseEdit rather than ComboBoxEdit, so an editor of any type carrying the tag is
                // found.
                shown = new[] { 1, 38, 39 }.Select(id => page.Controls.OfType<BaseEdit>().Single(x => (string)x.Tag == id.ToString()).Text).ToArray();
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(new[] { page }, stream);
                }
                page.Dispose();
                return 0;
            });

            // The supply values are the worst of the board's two loop tests: 1.6 kA is lower than
            // 2.1 kA, and 0.35 Ohm is higher than 0.28 Ohm; both appear without units.
            Assert.Equal(new[] { "Board DB1", "1.6", "0.35" }, shown);
            Assert.Contains("Board DB1", PdfText(pdf));
        }

        [Fact]
        public void Condition_report_refuses_a_root_whose_first_object_is_no_project()
        {
            // The root here has object id 0 instead of the project's 1, and the board hangs
            // directly under it.
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject(
                Node("StructureObject", "r", 0, "Root", new XElement("ParentID", -1)),
                Node("StructureObject", "o1", 2, "Board DB1", new XElement("ParentID", "r")))), true);

            // The report runs on the root r itself.
            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(Template("EICR_18th_en.zip", 58), project, project.Where(x => x.Id == "r"))));

            Assert.Equal(WizardDataErrorType.NoObjectsAvailable, error.ErrorType);
        }

    }

    internal static class MeasurementElementExtensions
    {
        /// <summary>
        /// The measurement with a limit of that id.
        /// </summary>
        public static XElement WithLimit(this XElement measurement, int limitId, string value)
        {
            // Appends the limits block after whatever the element already holds and returns the
            // same element, so the call can end a Measurement expression.
            measurement.Add(new XElement("MeasurementLimits", new XElement("MeasurementLimit", new XAttribute("Id", limitId), new XElement("Value", value))));
            return measurement;
        }
    }
}
