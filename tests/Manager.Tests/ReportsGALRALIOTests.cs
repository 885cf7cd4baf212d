/*
 * Builds small projects in memory, packs each into a temporary .padfx archive and opens it through
 * the parser. It then creates report pages from a template zip paired with the report plug-in of a
 * certificate id. Tests create the pages inside UiThread.Run and let only plain values leave it:
 * page type names, combo box texts, table rows and the text of an exported PDF. The static
 * constructor loads configuration, definitions and settings once before any test. The asserts
 * check which pages are made, the values picked from the measurements, the table rows, and the
 * refusal of a root that is not a project.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Manager.Database.Parser;
using MlRep.Reader;
using Microsoft.Extensions.Configuration;
using Reports;
using Reports.Components;
using WData.Exceptions;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// The JalvaBex reports on the family base Reports.GALRALIO (certificates 62, 63 and "JalvaBex") made from a
    /// project as the project window's "Report" makes them.
    /// </summary>
    public class ReportsGALRALIOTests
    {
        /// <summary>
        /// Runs once for the class before its first test: test application setup, then the
        /// configuration from the test binary folder, which LoadDefinitions takes as its input,
        /// then the settings.
        /// </summary>
        static ReportsGALRALIOTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// Adds a ParentID element to the node; parentId is an object so the root can pass the
        /// number -1 and children the string id of their parent, e.g. "p1".
        /// </summary>
        private static XElement StructureObject(string id, int objectId, string name, object parentId, params object[] content) =>
            Node("StructureObject", id, objectId, name, new XElement("ParentID", parentId), content);

        /// <summary>
        /// A measurement of that definition with one result (and its limit when given).
        /// </summary>
        private static XElement Measurement(string id, int objectId, int resultId, string result, int? limitId = null, string limit = null) =>
            Node("Measurement", id, objectId, "M" + id,
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09")),
                Values("MeasurementResults", "MeasurementResult", (resultId, result)),
                limitId == null ? null : Values("MeasurementLimits", "MeasurementLimit", (limitId.Value, limit)));

        /// <summary>
        /// Writes the objects under a Data element, after a header with region ids 1000 and 1001,
        /// as the single entry DataSource.padf of a new zip named samples.padfx, then opens that
        /// file as the project tree. The Guid in "N" form gives each call its own temp folder, so
        /// tests do not share files.
        /// </summary>
        private static System.Collections.Generic.List<Manager.Database.Interfaces.ITreeViewData> OpenProject(params XElement[] objects)
        {
            string folder = Path.Combine(Path.GetTempPath(), "galralio-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data", objects));
            string path = Path.Combine(folder, "samples.padfx");
            // The writer is disposed before the archive, so the entry's text is flushed and the
            // zip is complete before the parser opens it.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            // ToList turns the nodes into a list that the tests filter with Where to pick the
            // selected node by id.
            return PadfxParser.OpenPadfx(new FileInfo(path), true).ToList();
        }

        /// <summary>
        /// The template of that file paired with the plug-in of that certificate, as the template list pairs them.
        /// </summary>
        private static MlReport Template(string templateFile, int certificateId)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Single throws unless exactly one plug-in in the reports folder has this certificate
            // id; plug-ins without a certificate definition give null and never match.
            var plugin = new ReportPluginManager(Path.Combine(folder, ReportPluginManager.ReportsFolderName)).ReportPlugins.Single(x => x.CertificateDefinition?.Id == certificateId);
            // The template archive is read from ReportVariations beside the test binaries, and the
            // matched plug-in is set on the report as its IReport.
            string file = Path.Combine(folder, "ReportVariations", templateFile);
            using (var stream = File.OpenRead(file))
            using (var entity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream))
            {
                return new MlReport(entity, file) { IReport = plugin };
            }
        }

        private static string ExportText(System.Collections.Generic.List<CertificatePage> pages)
        {
            // Each export goes to its own temp PDF file, whose text is then read back with PdfText
            // for the content asserts.
            string pdf = Path.Combine(Path.GetTempPath(), "galralio-" + Guid.NewGuid().ToString("N") + ".pdf");
            using (var stream = File.Create(pdf))
            {
                ReportMaker.ExportPdf(pages, stream);
            }
            return PdfText(pdf);
        }

        /// <summary>
        /// Finds the one ComboBoxEdit among the page's direct child controls whose Tag is the
        /// parameter id as text (56 matches a Tag of "56") and returns its shown text; Single
        /// throws if none or several match.
        /// </summary>
        private static string Shown(CertificatePage page, int wizardParameterId) =>
            page.Controls.OfType<ComboBoxEdit>().Single(x => (string)x.Tag == wizardParameterId.ToString()).Text;

        [Fact]
        public void JalvaBex_new_merges_the_samples_results_on_the_project_page_and_exports_them()
        {
            // Two samples under the project: the definition 15 and 16 results are 12.5, 17.25 and
            // 14.0, so the highest is 17.25. The definition 4 results are 3.5 and 2.9, so the
            // lowest is 2.9. Project parameters 65 and 66 give "4711" and "2024".
            var project = OpenProject(
                StructureObject("p1", 1, "Order 17", -1, Values("Parameters", "Parameter", (1, "Order 17"), (65, "4711"), (66, "2024"))),
                StructureObject("s1", 2, "Sample A", "p1", new XElement("Measurements",
                    Measurement("m1", 15, 34, "12.5", 205, "20"), Measurement("m2", 16, 34, "17.25", 205, "20"), Measurement("m3", 4, 9, "3.5"))),
                StructureObject("s2", 2, "Sample B", "p1", new XElement("Measurements",
                    Measurement("m4", 15, 34, "14.0", 205, "20"), Measurement("m5", 4, 9, "2.9"))));

            var (type, shown, text) = UiThread.Run(() =>
            {
                // Selecting the project node must yield exactly one page; Assert.Single fails
                // otherwise and returns that page.
                var page = Assert.Single(ReportMaker.CreatePages(Template("JalvaBex_New_en.zip", 62), project, project.Where(x => x.Id == "p1")));
                // Every value is read before Dispose, so nothing is taken from a disposed page.
                var result = (page.GetType().Name, (Shown(page, 56), Shown(page, 57), Shown(page, 52)), ExportText(new System.Collections.Generic.List<CertificatePage> { page }));
                page.Dispose();
                return result;
            });

            Assert.Equal("JalvaBex_New_1", type);
            // The highest distal count of both samples, the worst (smallest) diameter, the order as number/year.
            Assert.Equal(("17.25", "2.9", "4711/2024"), shown);
            Assert.Contains("Order 17", text);
            Assert.Contains("17.25", text);
        }

        /// <summary>
        /// A project with a sample holding two nuclide results and the given number of tested parts (object 9), part i
        /// with the result i + 10.5.
        /// </summary>
        private static System.Collections.Generic.List<Manager.Database.Interfaces.ITreeViewData> SampleWithParts(int parts)
        {
            // For parts = 9, parts a1 to a9 get results 11.5 to 19.5 and measurement ids m11 to
            // m19, which do not clash with the sample's m1 and m2.
            var objects = new System.Collections.Generic.List<XElement>
            {
                StructureObject("p1", 1, "Order 16", -1, Values("Parameters", "Parameter", (1, "Order 16"))),
                StructureObject("s1", 2, "Sample A", "p1", new XElement("Measurements",
                    Measurement("m1", 15, 34, "12.5", 205, "20"), Measurement("m2", 16, 34, "21.5", 205, "20")))
            };
            for (int i = 1; i <= parts; i++)
            {
                objects.Add(StructureObject("a" + i, 9, "Part " + i, "s1", Values("Parameters", "Parameter", (1, "Part " + i)),
                    new XElement("Measurements", Measurement("m1" + i, 15, 34, (10 + i) + ".5", 205, "20"))));
            }
            return OpenProject(objects.ToArray());
        }

        [Fact]
        public void JalvaBex_old_makes_the_project_page_and_the_sample_pages_with_the_table_going_on_over_its_rows()
        {
            var project = SampleWithParts(9);

            var (types, startIndex, shown, text) = UiThread.Run(() =>
            {
                var pages = ReportMaker.CreatePages(Template("JalvaBex_en.zip", 64), project, project.Where(x => x.Id == "s1"));
                // pages[2] is the continuation page, whose StartIndex is the zero-based row where
                // its table goes on; pages[3] is read for parameter 200.
                var result = (pages.Select(x => x.GetType().Name).ToArray(), pages[2].StartIndex, Shown(pages[3], 200), ExportText(pages));
                pages.ForEach(x => x.Dispose());
                return result;
            });

            Assert.Equal(new[] { "JalvaBex_1", "JalvaBex_2", "JalvaBex_2C", "JalvaBex_3" }, types);
            // The sample page shows 8 of the 9 parts; the table page goes on with the ninth.
            Assert.Equal(8, startIndex);
            // The sample's highest nuclide result.
            Assert.Equal("21.5", shown);
            // The ninth part's name and its result 19.5 (9 + 10.5) must reach the exported PDF.
            Assert.Contains("Part 9", text);
            Assert.Contains("19.5", text);
        }

        [Fact]
        public void JalvaBex_old_adds_no_table_page_when_the_sample_page_holds_all_rows()
        {
            // Eight parts are as many rows as the sample page shows. The selected node here is the
            // project rather than the sample, and the expected pages are the same apart from the
            // missing continuation page.
            var project = SampleWithParts(8);

            var types = UiThread.Run(() =>
            {
                var pages = ReportMaker.CreatePages(Template("JalvaBex_en.zip", 64), project, project.Where(x => x.Id == "p1"));
                var result = pages.Select(x => x.GetType().Name).ToArray();
                pages.ForEach(x => x.Dispose());
                return result;
            });

            Assert.Equal(new[] { "JalvaBex_1", "JalvaBex_2", "JalvaBex_3" }, types);
        }

        [Fact]
        public void FenveRix_puts_a_row_per_tested_part_of_the_sample_into_the_table_page_and_exports_it()
        {
            // The project has no parameters. Aliquot 1 has definition 9 and aliquot 2 definition
            // 12, each with two results, so the rows show whether 14.5 (of 11.0 and 14.5) and 9.75
            // (of 9.75 and 10.25) are picked.
            var project = OpenProject(
                StructureObject("p1", 1, "Order 18", -1),
                StructureObject("s1", 2, "Sample A", "p1", Values("Parameters", "Parameter", (1, "Sample A")),
                    new XElement("Measurements", Measurement("m1", 15, 34, "12.5", 205, "20"))),
                StructureObject("a1", 9, "Aliquot 1", "s1", Values("Parameters", "Parameter", (1, "Aliquot 1")),
                    new XElement("Measurements", Measurement("m2", 15, 34, "11.0", 205, "20"), Measurement("m3", 15, 34, "14.5", 205, "20"))),
                StructureObject("a2", 12, "Aliquot 2", "s1", Values("Parameters", "Parameter", (1, "Aliquot 2")),
                    new XElement("Measurements", Measurement("m4", 15, 34, "9.75", 205, "20"), Measurement("m5", 15, 34, "10.25", 205, "20"))));

            var (types, rows, text) = UiThread.Run(() =>
            {
                var pages = ReportMaker.CreatePages(Template("FenveRix_en.zip", 63), project, project.Where(x => x.Id == "s1"));
                // The second page's wizard data holds table 1, whose DataTable gives one row per
                // object.
                var table = pages[1].ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Single(x => x.TableId == 1).Table;
                // Columns 186, 193 and 192 are joined with "|", and an empty or DBNull cell prints
                // as nothing, which gives e.g. "Aliquot 2||9.75".
                var result = (pages.Select(x => x.GetType().Name).ToArray(),
                    table.Rows.Cast<System.Data.DataRow>().Select(x => $"{x["186"]}|{x["193"]}|{x["192"]}").ToArray(),
                    ExportText(pages));
                pages.ForEach(x => x.Dispose());
                return result;
            });

            Assert.Equal(new[] { "FenveRix_2", "FenveRix_2C" }, types);
            // The sample and its aliquot 1 (object 9) give their highest count, aliquot 2 (object 12) its lowest.
            Assert.Equal(new[] { "Sample A|12.5|", "Aliquot 1|14.5|", "Aliquot 2||9.75" }, rows);
            Assert.Contains("Aliquot 2", text);
            Assert.Contains("9.75", text);
        }

        [Fact]
        public void A_project_root_whose_first_object_is_no_project_is_refused_as_not_valid()
        {
            // The root has definition 0, not the 1 that the other tests give their project.
            var project = OpenProject(
                StructureObject("r", 0, "Root", -1),
                StructureObject("s1", 2, "Sample A", "r"));

            // The exception from CreatePages reaches Assert.Throws through UiThread.Run and
            // carries its error type.
            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(Template("JalvaBex_New_en.zip", 62), project, project.Where(x => x.Id == "r"))));

            Assert.Equal(WizardDataErrorType.NodeNotValid, error.ErrorType);
        }
    }
}
