/*
 * Builds a charging-station project, runs the EVSE certificate on it, and checks the pages, the
 * grid of measurement results and the exported PDF. Project writes a .padfx zip with a car park, a
 * charger holding a DC parameters measurement and a visual inspection, and a CCS connector whose
 * functional test carries a graph of charging states, then parses it. Template pairs a template
 * zip with the plug-in whose certificate definition has the given name.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraRichEdit;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Parser;
using Microsoft.Extensions.Configuration;
using MlRep.Reader;
using PhyInterface.StructureTranslator.Models;
using Reports;
using Reports.Components;
using WData.Exceptions;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// The EV-charger report (plug-in Reports.EVS, certificate "EVSE") made from a project as the project window's
    /// "Report" makes it.
    /// </summary>
    public class ReportsEVSTests
    {
        static ReportsEVSTests()
        {
            // The configuration must be read before LoadDefinitions, which takes it; the language
            // is locked after the settings are loaded.
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
            // As the program's start does: the captions of the report's language.
            InterLayer.InterLayer.IntLayer.LoadAndLockLanguage(InterLayer.InterLayer.IntLayer.Languages.GetByCode("en"));
        }

        /// <summary>
        /// A charging station (118) with a DC parameters measurement (322), a visual inspection and a CCS connector (153) holding a DC
        /// functional test (305) whose graph lists the charging states.
        /// </summary>
        private static ListTreeViewData Project()
        {
            // Graph 36 with stream 360 holds points written as state;voltage, which the results
            // grid shows as state, voltage.
            var states = new XElement("Graphs", new XElement("Graph", new XElement("GraphID", 36),
                new XElement("Streams", new XElement("Stream", new XAttribute("Id", 360),
                    new XElement("Points", new XElement("Point", "A;12 V"), new XElement("Point", "C;6 V"))))));
            // Each measurement sits under its own node: m1 under the charger e1, and m2 under the
            // connector c1, which names e1 as its parent.
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data",
                    Node("StructureObject", "p1", 1, "Car park", new XElement("ParentID", -1)),
                    Node("StructureObject", "e1", 118, "Charger 1", new XElement("ParentID", "p1"),
                        Values("Parameters", "Parameter", (1, "Charger 1"), (2, "Level 2, bay 7")),
                        new XElement("Measurements", Node("Measurement", "m1", 322, "DC parameters",
                            Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09")),
                            Values("MeasurementResults", "MeasurementResult", (702, "500 V"), (703, "200 A"), (704, "150 V")))),
                        new XElement("InspectionTests", Node("InspectionTest", "i1", 1, "Visual", new XElement("IT_DateTime", "05.03.2024 14:07:09")))),
                    Node("StructureObject", "c1", 153, "CCS 1", new XElement("ParentID", "e1"),
                        Values("Parameters", "Parameter", (1, "CCS 1")),
                        new XElement("Measurements", Node("Measurement", "m2", 305, "DC functional",
                            Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:17:09")),
                            Values("MeasurementResults", "MeasurementResult", (701, "9 V")),
                            states)))));
            // A GUID folder per call keeps parallel runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "report-evs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "charger.padfx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            // Parsing happens after the using block, so the zip is closed and complete when it is
            // read.
            return PadfxParser.OpenPadfx(new FileInfo(path), true);
        }

        /// <summary>
        /// The template of the certificate paired with its plug-in, from the folders copied beside the tests.
        /// </summary>
        internal static MlReport Template(string certificateName, string zip)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Plug-ins are matched by certificate name; ?. passes over any without a definition,
            // and Single throws unless exactly one matches.
            var plugin = new ReportPluginManager(Path.Combine(folder, ReportPluginManager.ReportsFolderName)).ReportPlugins.Single(x => x.CertificateDefinition?.Name == certificateName);
            string file = Path.Combine(folder, "ReportVariations", zip);
            using (var stream = File.OpenRead(file))
            using (var entity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream))
            {
                return new MlReport(entity, file) { IReport = plugin };
            }
        }

        [Fact]
        public void Charger_report_lists_the_measurements_with_the_DC_states_and_exports_them()
        {
            var project = Project();
            ((TVDMeasurement)project.Single(x => x.Id == "m1")).Instruments.Add(new Instrument(new StructureInstrument { MiName = "MI 3155", SerialNumber = "24120077" }));
            // The instrument added to m1 above exists only in the parsed project, not in the file;
            // its serial 24120077 is expected in the PDF.
            string pdf = Path.Combine(Path.GetTempPath(), "report-evs-" + Guid.NewGuid().ToString("N") + ".pdf");
            DataTable table = null;
            UiThread.Run(() =>
            {
                var pages = ReportMaker.CreatePages(Template("EVSE", "EVSE_en.zip"), project, project.Where(x => x.Id == "e1"));
                // Three pages come from the charger e1; page 2 holds the results grid and page 3
                // the rich-text field with Tag 72.
                Assert.Equal(new[] { "EVSE_1", "EVSE_2", "EVSE_3" }, pages.Select(x => x.GetType().Name));
                // The DataTable is kept and read after Run returns.
                table = (DataTable)pages[1].Controls.OfType<GridControl>().Single().DataSource;
                // Text typed into this field must come out in the PDF.
                pages[2].Controls.OfType<RichEditControl>().Single(x => (string)x.Tag == "72").Text = "Socket cover cracked";
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                pages.ForEach(x => x.Dispose());
                return 0;
            });

            // Rows are found by the start of their Name, and Results holds each result as a line
            // followed by a blank line.
            string parameters = table.Rows.Cast<DataRow>().Single(x => ((string)x["Name"]).StartsWith("DC EVSE parameters"))["Results"].ToString();
            // 500 V and 200 A are results 702 and 703 of m1, each followed by two line breaks.
            Assert.StartsWith("Uevse (max):    500 V" + Environment.NewLine + Environment.NewLine + "Ievse (max):    200 A" + Environment.NewLine + Environment.NewLine, parameters);
            string functional = table.Rows.Cast<DataRow>().Single(x => ((string)x["Name"]).StartsWith("DC EVSE functional test"))["Results"].ToString();
            Assert.Contains("═══ States ═══", functional);
            // The state point A;12 V comes back as A, 12 V under the States heading, indented with
            // a bullet.
            Assert.Contains("  • A, 12 V", functional);
            string text = PdfText(pdf);
            Assert.Contains("Charger 1", text);
            Assert.Contains("24120077", text);
            Assert.Contains("Uevse (max):", text);
            Assert.Contains("C, 6 V", text);
            Assert.Contains("Visual inspection", text);
            Assert.Contains("Socket cover cracked", text);
        }

        [Fact]
        public void A_node_outside_a_charging_station_is_refused_with_the_plugin_message()
        {
            var project = Project();

            // The car park p1 lies above the charging station, not inside it, and is refused with
            // ZeroIdReference.
            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(Template("EVSE", "EVSE_en.zip"), project, project.Where(x => x.Id == "p1"))));

            Assert.Equal(WizardDataErrorType.ZeroIdReference, error.ErrorType);
        }

    }
}
