/*
 * Builds small project archives in temporary folders and runs the transformer report and the
 * report wizard's data on them. Each test writes a .padfx zip whose DataSource.padf entry holds a
 * Database element built with the ProjectXml helpers, then opens it with PadfxParser. The
 * transformer template is paired with the plug-in of certificate 65 before ReportMaker makes the
 * pages. Work on forms and controls runs inside UiThread.Run, and values are copied out to locals
 * so the assertions run after it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Manager.Database.Parser;
using Manager.ReportWizard.PrintResults;
using Manager.Util;
using Manager.Util.Exceptions;
using Microsoft.Extensions.Configuration;
using MlRep.Reader;
using PhyInterface.StructureTranslator.Models;
using Reports;
using Reports.Components;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// The transformer test report (plug-in Reports.PRIVATRA, certificate 65) made from a project, as the project
    /// window's "Report" makes it: template list, pages, PDF; and the report wizard's data (042) from a project's tree.
    /// </summary>
    public class ReportTests
    {
        static ReportTests()
        {
            // The configuration must be read before LoadDefinitions, which takes it; all of this
            // runs once, before the class's first test.
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// A winding-resistance measurement (164) on the H side at a tap position, with the three phase results.
        /// </summary>
        private static XElement WindingResistance(string id, int tapPosition, string side, params string[] results) =>
            Node("Measurement", id, 164, "Winding resistance",
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09"), (221, tapPosition.ToString()), (223, side), (203, "Y-d"), (415, "21 degC"), (416, "75 degC")),
                Values("MeasurementResults", "MeasurementResult", (340, results[0]), (341, results[1]), (342, results[2])));

        /// <summary>
        /// A turns-ratio measurement (146) at a tap position: rated voltages H and X, the three measured ratios.
        /// </summary>
        private static XElement Ratio(string id, int tapPosition, string voltageH, string voltageX, params string[] ratios) =>
            Node("Measurement", id, 146, "Turns ratio",
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:10:00"), (221, tapPosition.ToString()), (191, voltageH), (192, voltageX), (209, "Y-y")),
                Values("MeasurementResults", "MeasurementResult", (349, ratios[0]), (350, ratios[1]), (351, ratios[2])));

        /// <summary>
        /// A project with a transformer (structure object 104, or the given one) holding the given measurements.
        /// </summary>
        private static string WriteProject(string folder, int objectId, params XElement[] measurements)
        {
            // The root p1 has ParentID -1 and the transformer points to p1 by its Id; the
            // transformer's parameter 1 is the text the first page shows, T1 630 kVA.
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data",
                    Node("StructureObject", "p1", 1, "Substation", new XElement("ParentID", -1)),
                    Node("StructureObject", "t1", objectId, "T1", new XElement("ParentID", "p1"),
                        Values("Parameters", "Parameter", (1, "T1 630 kVA"), (2, "Substation North")),
                        new XElement("Measurements", measurements))));
            // Nested usings dispose the writer before the archive, so the entry is flushed before
            // the zip is finished.
            string path = Path.Combine(folder, "transformer.padfx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            return path;
        }

        private static string NewFolder()
        {
            // The GUID in N format (32 hex digits) gives each call its own folder, so tests can
            // run side by side.
            string folder = Path.Combine(Path.GetTempPath(), "report-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The transformer template paired with its plug-in as the template list pairs them, from the plug-in and
        /// template folders copied beside the tests (the list itself reads the program's folder).
        /// </summary>
        private static MlReport TransformerTemplate()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Single throws unless exactly one plug-in in the reports folder has certificate 65.
            var plugin = new ReportPluginManager(Path.Combine(folder, ReportPluginManager.ReportsFolderName)).ReportPlugins.Single(x => x.CertificateDefinition.Id == 65);
            string file = Path.Combine(folder, "ReportVariations", "TransformerTestReport_en.zip");
            using (var stream = File.OpenRead(file))
            using (var entity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream))
            {
                // The template stream and the extracted entity are disposed when this returns.
                return new MlReport(entity, file) { IReport = plugin };
            }
        }

        [Fact]
        public void Transformer_report_shows_the_project_values_takes_an_edit_and_exports_them()
        {
            string folder = NewFolder();
            // Two winding measurements at distinct tap positions 1 and 2, and one ratio
            // measurement at tap 1; the refusal test below differs only in repeating tap 1.
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject(folder, 104,
                WindingResistance("m1", 1, "H", "0.512 Ohm", "0.514 Ohm", "0.513 Ohm"),
                WindingResistance("m2", 2, "H", "0.498 Ohm", "0.497 Ohm", "0.499 Ohm"),
                Ratio("r1", 1, "20000 V", "400 V", "28.874", "28.869", "28.881"))), true);
            string pdf = Path.Combine(folder, "report.pdf");
            string shownName = null;
            int chartPoints = 0;
            UiThread.Run(() =>
            {
                // Only node t1 is passed as the selection, with the whole project as context.
                var pages = ReportMaker.CreatePages(TransformerTemplate(), project, project.Where(x => x.Id == "t1"));
                Assert.Equal(3, pages.Count);
                // The combo with Tag 0 shows the transformer's parameter 1; Single throws if no
                // combo, or more than one, carries that tag.
                shownName = pages[0].Controls.OfType<ComboBoxEdit>().Single(x => (string)x.Tag == "0").Text;
                // The edit is made before the export, so the PDF check can show that edits on a
                // page reach the exported text.
                pages[0].Controls.OfType<ComboBoxEdit>().Single(x => (string)x.Tag == "104").EditValue = "Edited 4711";
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                // Read after ExportPdf and before the pages are disposed.
                chartPoints = pages[1].Controls.Find("chartControl1", true).OfType<DevExpress.XtraCharts.ChartControl>().Single().Series[0].Points.Count;
                // The pages are disposed inside Run, in the same call that created them.
                pages.ForEach(x => x.Dispose());
                return 0;
            });

            Assert.Equal("T1 630 kVA", shownName);
            // The export fills the charts of page 2 again: each tap position stays one point.
            Assert.Equal(2, chartPoints);
            string text = PdfText(pdf);
            Assert.Contains("T1 630 kVA", text);
            // 0.512 is the first result of m1 and 0.499 the last result of m2, so both winding
            // measurements reach the PDF.
            Assert.Contains("0.512", text);
            Assert.Contains("0.499", text);
            Assert.Contains("28.874", text);
            Assert.Contains("Edited 4711", text);
        }

        [Fact]
        public void Two_measurements_on_one_tap_position_are_refused_with_the_plugin_message()
        {
            // m1 and m3 both sit at tap position 1, which is what the plug-in refuses.
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject(NewFolder(), 104,
                WindingResistance("m1", 1, "H", "0.512 Ohm", "0.514 Ohm", "0.513 Ohm"),
                WindingResistance("m2", 2, "H", "0.498 Ohm", "0.497 Ohm", "0.499 Ohm"),
                WindingResistance("m3", 1, "H", "0.511 Ohm", "0.515 Ohm", "0.512 Ohm"))), true);

            var error = Assert.Throws<MessageBoxException>(() => UiThread.Run(() => ReportMaker.CreatePages(TransformerTemplate(), project, project.Where(x => x.Id == "t1"))));

            // StartsWith lets the plug-in append detail after its resource message.
            Assert.StartsWith(ResourceDealer.Properties.ErrorMessages.ReportGeneratorPRIVATRADobleTabPositions, error.Message);
        }

        [Fact]
        public void A_plugin_failure_in_the_project_window_is_reported_and_the_window_goes_on()
        {
            // A single winding measurement; the report is then run on m1, a measurement node, not
            // on the transformer.
            string path = WriteProject(NewFolder(), 104, WindingResistance("m1", 1, "H", "0.512 Ohm", "0.514 Ohm", "0.513 Ohm"));
            string shown = null;
            bool open = false;
            UiThread.Run(() =>
            {
                using (var form = new ProjectForm())
                {
                    Assert.True(form.OpenFile(path));
                    // Arranged before the call, since the error box blocks until OK is pressed;
                    // the callback copies the message first.
                    UiThread.ClickWhenShown("buttonOK", box => shown = box.Controls.Find("messageText", true).Single().Text);
                    // The transformer report on a measurement node: its plug-in fails on the node that is no transformer.
                    typeof(ProjectForm).GetMethod("MakeReport", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MlReport), typeof(List<ITreeViewData>) }, null)
                        .Invoke(form, new object[] { TransformerTemplate(), form.Project.Where(x => x.Id == "m1").ToList() });
                    // MethodInfo.Invoke wraps any exception in TargetInvocationException, so
                    // reaching this line shows MakeReport caught the plug-in failure itself; the
                    // form must also still be open with its project loaded.
                    open = !form.IsDisposed && form.Project != null;
                }
                return 0;
            });

            Assert.StartsWith("Transformer test report", shown);
            // The text after the closing parenthesis is the message of the NullReferenceException
            // the plug-in raised.
            Assert.Contains("): Object reference not set", shown);
            Assert.True(open);
        }

        [Fact]
        public void A_report_without_pages_can_only_be_closed_and_another_project_opens_with_no_node_selected()
        {
            string first = WriteProject(NewFolder(), 104, WindingResistance("m1", 1, "H", "0.512 Ohm", "0.514 Ohm", "0.513 Ohm"));
            // The second project holds the transformer with no measurements.
            string second = WriteProject(NewFolder(), 104);
            // Starts true, so the assertion fails unless both buttons are read as disabled.
            bool exportable = true;
            TreeNode selected = null;
            UiThread.Run(() =>
            {
                using (var pages = new ReportPagesForm("Empty", new List<CertificatePage>()))
                {
                    // Either button being enabled makes this true; a report with an empty page
                    // list must leave both off.
                    exportable = pages.Controls.Find("buttonExport", true).Single().Enabled || pages.Controls.Find("buttonInsert", true).Single().Enabled;
                }
                using (var form = new ProjectForm())
                {
                    form.OpenFile(first);
                    var tree = (TreeView)form.Controls.Find("treeProject", true).Single();
                    // Selects the first child of the first root node before the second project
                    // replaces the tree.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    form.OpenFile(second);
                    // The same TreeView is read again after the second open, so a selection kept
                    // from the first project would show up here.
                    selected = tree.SelectedNode;
                }
                return 0;
            });

            Assert.False(exportable);
            Assert.Null(selected);
        }

        [Fact]
        public void Report_wizard_data_hold_the_structure_objects_with_their_measurements_and_instruments()
        {
            // A building with a board holding one loop impedance measurement (1).
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data",
                    Node("StructureObject", "p1", 1, "Building", new XElement("ParentID", -1)),
                    Node("StructureObject", "b1", 2, "Board 1", new XElement("ParentID", "p1"),
                        new XElement("Measurements", Node("Measurement", "m1", 1, "Zloop",
                            Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09"), (2, "B")),
                            Values("MeasurementResults", "MeasurementResult", (1, "0.25 Ohm")),
                            Values("MeasurementLimits", "MeasurementLimit", (1, "1.44 Ohm")))))));
            // Written by hand rather than with WriteProject, which always builds a transformer
            // project.
            string path = Path.Combine(NewFolder(), "board.padfx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            var project = PadfxParser.OpenPadfx(new FileInfo(path), true);
            ((TVDMeasurement)project.Single(x => x.Id == "m1")).Instruments.Add(new Instrument(new StructureInstrument { MiName = "MI 3152", SerialNumber = "21345678" })
            {
                // The user name sits in a child element named by MStructure.InstrumentUserName,
                // and the wizard data read it as the instrument's users.
                XmlElement = new XElement("Instrument", new XElement(MStructure.InstrumentUserName.StringValue, "J. Smith"))
            });

            // The creator walks the project tree through RecursiveTreeViewdataCollection;
            // UniversalReportData is read only after CreateReportData has run.
            var creator = new UniversalReportDataCreator(new RecursiveTreeViewdataCollection(project));
            creator.CreateReportData();

            var board = Assert.Single(creator.UniversalReportData.ObjectDatas);
            // The path joins the ancestors' names with a double slash: Building, then Board 1.
            Assert.Equal("Building//Board 1", board.Path);
            Assert.Equal(new[] { "21345678" }, board.SerialNumbers);
            var tests = Assert.Single(board.ChildElements);
            // Parameter 1's text, 05.03.2024 14:07:09, is read day first, giving 5 March 2024.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), tests.TestDate);
            var values = Assert.Single(tests.ReportMeasurements).Values;
            Assert.Equal("0.25 Ohm", values.OfType<MvvResult>().Single(x => x.ObjectDefinitionId == 1).Value);
            // The file holds a limit of 1.44 Ohm, yet no MvvLimit is expected among the values.
            Assert.Empty(values.OfType<MvvLimit>());
            var instrument = Assert.Single(creator.UniversalReportData.Instruments);
            // Name and serial come from the StructureInstrument, and the users from the added XML
            // element.
            Assert.Equal(("MI 3152", "21345678", "J. Smith"), (instrument.Name, instrument.Serial, instrument.Users));
        }

    }
}
