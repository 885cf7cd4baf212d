/*
 * Builds an office project with three appliances and creates the equipment report from a mixed
 * selection of one measurement and two appliances. It then checks the page types, the rows of the
 * grid's DataTable and the exported PDF. The static constructor also loads and locks English, so
 * the row captions asserted below are in that language. Values read inside UiThread.Run leave it
 * through a captured local.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraGrid;
using Manager.Database.Parser;
using Microsoft.Extensions.Configuration;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// The equipment (PAT) report (plug-in Reports.PAT, certificate "EquipmentReport") made from several selected
    /// nodes of a project as the project window's "Report" makes it.
    /// </summary>
    public class ReportsPATTests
    {
        static ReportsPATTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
            // As the program's start does: the captions of the report's language.
            InterLayer.InterLayer.IntLayer.LoadAndLockLanguage(InterLayer.InterLayer.IntLayer.Languages.GetByCode("en"));
        }

        /// <summary>
        /// A continuity measurement, definition 3, with one result 3 holding the resistance text.
        /// </summary>
        private static XElement Continuity(string id, string resistance) =>
            Node("Measurement", id, 3, "Continuity",
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09")),
                Values("MeasurementResults", "MeasurementResult", (3, resistance)));

        /// <summary>
        /// An installation with two appliances (35) that have a continuity measurement each (the drill also a loop
        /// measurement with two results) and one without any.
        /// </summary>
        private static Manager.Database.GUIDataHelper.ListTreeViewData Project()
        {
            // The kettle and the drill have measurements and the lamp has none. Office and Floor 1
            // carry no parameters, so their texts in the first row match the node names.
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data",
                    Node("StructureObject", "p1", 1, "Office", new XElement("ParentID", -1)),
                    Node("StructureObject", "o1", 2, "Floor 1", new XElement("ParentID", "p1")),
                    Node("StructureObject", "a1", 35, "Kettle", new XElement("ParentID", "o1"),
                        Values("Parameters", "Parameter", (1, "Kettle"), (194, "A-001"), (195, "Kettle"), (259, "Acme"), (261, "12 months")),
                        new XElement("Measurements", Continuity("m1", "0.12 Ohm"))),
                    Node("StructureObject", "a2", 35, "Drill", new XElement("ParentID", "o1"),
                        Values("Parameters", "Parameter", (1, "Drill"), (194, "A-002"), (195, "Drill"), (259, "Bosh")),
                        new XElement("Measurements", Continuity("m2", "0.31 Ohm"),
                            Node("Measurement", "m4", 1, "Loop", Values("MeasurementResults", "MeasurementResult", (1, "0.45 Ohm"), (2, "510 A"))))),
                    Node("StructureObject", "a3", 35, "Lamp", new XElement("ParentID", "o1"),
                        Values("Parameters", "Parameter", (1, "Lamp"), (194, "A-003")))));
            string folder = Path.Combine(Path.GetTempPath(), "report-pat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "appliances.padfx");
            // Disposing the writer before the archive completes the entry and the zip before the
            // parser reads the file.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            return PadfxParser.OpenPadfx(new FileInfo(path), true);
        }

        [Fact]
        public void Equipment_report_of_selected_appliances_has_a_row_per_appliance_with_its_measurements()
        {
            var project = Project();
            string pdf = Path.Combine(Path.GetTempPath(), "report-pat-" + Guid.NewGuid().ToString("N") + ".pdf");
            DataTable table = null;
            UiThread.Run(() =>
            {
                // The selection mixes the kettle's measurement m1 with the drill and the lamp. The
                // kettle still gets its header row, and the lamp, which has no measurement, gets
                // no row.
                var pages = ReportMaker.CreatePages(ReportsEVSTests.Template("EquipmentReport", "EquipmentReport_en.zip"), project, project.Where(x => x.Id == "m1" || x.Id == "a2" || x.Id == "a3"));
                // Asserted inside the UI call while the pages still exist; a failing assert
                // propagates out of UiThread.Run.
                Assert.Equal(new[] { "EquipmentReport_1", "EquipmentReport_2", "EquipmentReport_3" }, pages.Select(x => x.GetType().Name));
                // Controls.Find with true also searches nested controls for the grid by name, and
                // the DataTable behind the grid is kept after the pages are disposed.
                table = (DataTable)pages[1].Controls.Find("abg_gridControl1", true).OfType<GridControl>().Single().DataSource;
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                pages.ForEach(x => x.Dispose());
                return 0;
            });

            // Each row's cells are joined with "|". The five rows are the kettle header, m1, the
            // drill header, m2, and the loop measurement m4.
            var cells = table.Rows.Cast<DataRow>().Select(x => string.Join("|", x.ItemArray)).ToList();
            Assert.Equal(5, cells.Count);
            // The header row lists the project, the installation and the appliance number
            // (parameter 194), each on its own line.
            Assert.StartsWith("PROJECT: Office" + Environment.NewLine + "INSTALLATION: Floor 1" + Environment.NewLine + "APPLIANCE NO.: A-001", cells[0]);
            Assert.Contains("Resistance = 0.12 Ohm", cells[1]);
            Assert.Contains("APPLIANCE NO.: A-002", cells[2]);
            Assert.Contains("Resistance = 0.31 Ohm", cells[3]);
            // Each result of a measurement stands on its own line.
            Assert.Contains("Loop impedance = 0.45 Ohm" + Environment.NewLine + "Prospective short-circuit current = 510 A", cells[4]);
            string text = PdfText(pdf);
            Assert.Contains("A-001", text);
            Assert.Contains("0.31", text);
            // The lamp has no row in the table, so its number must be absent from the PDF.
            Assert.DoesNotContain("A-003", text);
        }
    }
}
