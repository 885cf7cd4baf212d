/*
 * Builds a project of one building with one board and a given set of circuits, each holding
 * protective-conductor or insulation measurements, and packs it into a temporary .padfx file.
 * Protocol pages are then created from a selected node with a template zip and the plug-in of a
 * certificate id. MakePdf creates and exports the pages inside UiThread.Run and returns their type
 * names and the PDF text. Tests check the page sequence per certificate, the worst measurement
 * shown per circuit, the show-all setting, a long circuit table continued with an inserted page,
 * and the refusal when no building comes first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Manager.AppUtility;
using Manager.Database.Interfaces;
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
    /// The inspection protocols on base 050 (IEC/HD 60364-6, ÖVE E 8101, VDE 0100 ZVEH) made from a project as the
    /// project window's "Report" makes them.
    /// </summary>
    public class ReportsTalvatecTests
    {
        /// <summary>
        /// Loads the configuration into the definitions, then the settings, once before the class's
        /// tests run.
        /// </summary>
        static ReportsTalvatecTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// A protective-conductor measurement (16: R in 205, fault current in 34) with its status.
        /// </summary>
        private static XElement Rpe(string id, int status, string r, string i) =>
            Node("Measurement", id, 16, "Rpe", new XElement("Status", status),
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09")),
                Values("MeasurementResults", "MeasurementResult", (205, r), (34, i)));

        /// <summary>
        /// An insulation measurement (4: R in 9).
        /// </summary>
        private static XElement Riso(string id, string r) =>
            Node("Measurement", id, 4, "Riso",
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09")),
                Values("MeasurementResults", "MeasurementResult", (9, r)));

        /// <summary>
        /// A project: building (1) with a board (2) holding the circuits (9) with their measurements.
        /// </summary>
        private static Manager.Database.GUIDataHelper.ListTreeViewData Project(params XElement[][] circuits)
        {
            // root (definition 0) is the top node with ParentID -1, b1 the building carrying
            // parameter 2, and d1 the board carrying parameter 3.
            var data = new List<XElement>
            {
                Node("StructureObject", "root", 0, "Project", new XElement("ParentID", -1)),
                Node("StructureObject", "b1", 1, "Building A", new XElement("ParentID", "root"), Values("Parameters", "Parameter", (1, "Building A"), (2, "Main street 1"))),
                Node("StructureObject", "d1", 2, "Board 1", new XElement("ParentID", "b1"), Values("Parameters", "Parameter", (1, "Board 1"), (3, "TN-S"))),
            };
            for (int i = 0; i < circuits.Length; i++)
            {
                // Array i becomes circuit "c(i+1)" under d1, with name and parameter 1 "C(i+1)"
                // and parameter 6 "B16"; called with no arrays, the board has no circuits.
                data.Add(Node("StructureObject", "c" + (i + 1), 9, "C" + (i + 1), new XElement("ParentID", "d1"),
                    Values("Parameters", "Parameter", (1, "C" + (i + 1)), (6, "B16")), new XElement("Measurements", circuits[i])));
            }
            string folder = Path.Combine(Path.GetTempPath(), "report-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "protocol.padfx");
            // Disposing the writer before the archive completes the entry and the zip before
            // OpenPadfx reads the file.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(new XElement("Database", new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)), new XElement("Data", data)).ToString());
            }
            return PadfxParser.OpenPadfx(new FileInfo(path), true);
        }

        private static MlReport Template(int certificateId, string file)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Single throws unless exactly one plug-in has this certificate id; plug-ins without a
            // certificate definition never match.
            var plugin = new ReportPluginManager(Path.Combine(folder, ReportPluginManager.ReportsFolderName)).ReportPlugins.Single(x => x.CertificateDefinition?.Id == certificateId);
            string path = Path.Combine(folder, "ReportVariations", file);
            using (var stream = File.OpenRead(path))
            using (var entity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream))
            {
                return new MlReport(entity, path) { IReport = plugin };
            }
        }

        /// <summary>
        /// Creates the pages for the one node with selectedId, then exports them to a new temp PDF
        /// and disposes them inside UiThread.Run. The PDF text is read only after that call
        /// returns.
        /// </summary>
        private static (List<string> Pages, string Text) MakePdf(MlReport template, IEnumerable<ITreeViewData> project, string selectedId)
        {
            string pdf = Path.Combine(Path.GetTempPath(), "protocol-" + Guid.NewGuid().ToString("N") + ".pdf");
            var names = UiThread.Run(() =>
            {
                var pages = ReportMaker.CreatePages(template, project, project.Where(x => x.Id == selectedId));
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                var types = pages.Select(x => x.GetType().Name).ToList();
                pages.ForEach(x => x.Dispose());
                return types;
            });
            return (names, PdfText(pdf, true));
        }

        [Theory]
        [InlineData(66, "IEC_HD_60364_6_en.zip", "ELSALIX_General_1,ELSALIX_General_2,ELSALIX_General_3,ELSALIX_General_4")]
        [InlineData(67, "OVE_E_8101_de.zip", "OVE_1,OVE_2,OVE_3,OVE_4")]
        [InlineData(68, "VDE_0100_ZVEH_en.zip", "ZVEH_1,ZVEH_2,ZVEH_3,ZVEH_4,ZVEH_5")]
        public void Protocol_of_a_building_has_cover_object_and_last_pages_with_the_worst_circuit_values(int certificateId, string template, string pages)
        {
            // Circuit 1 has m1 (status 1, 901 A) and m2 (status 2, 402 A). Circuit 2 has m3 (803
            // A) and insulation results of 137 and 72 MOhm. The expected texts are 402 for C1, 803
            // for C2 and 72 M.
            var project = Project(
                new[] { Rpe("m1", 1, "0.21 Ohm", "901 A"), Rpe("m2", 2, "0.48 Ohm", "402 A") },
                new[] { Rpe("m3", 1, "0.13 Ohm", "803 A"), Riso("i1", "137 MOhm"), Riso("i2", "72 MOhm") });

            var result = MakePdf(Template(certificateId, template), project, "b1");

            Assert.Equal(pages, string.Join(",", result.Pages));
            Assert.Contains("Main street 1", result.Text);
            Assert.Contains("Board 1", result.Text);
            // The failed measurement is the worst of circuit 1.
            Assert.Contains("402", result.Text);
            // 901 must be absent, so by default a circuit shows only one of its
            // protective-conductor measurements.
            Assert.DoesNotContain("901", result.Text);
            Assert.Contains("803", result.Text);
            // The lowest insulation resistance is the worst (its limit is a minimum).
            Assert.Contains("72 M", result.Text);
            Assert.DoesNotContain("137", result.Text);
        }

        [Fact]
        public void With_all_measurements_shown_the_table_has_a_row_for_each_measurement()
        {
            var project = Project(new[] { Rpe("m1", 1, "0.21 Ohm", "901 A"), Rpe("m2", 2, "0.48 Ohm", "402 A") });
            // The setting is static, so it is saved and put back in finally, even when an
            // assertion fails, to leave later tests with its old value.
            bool saved = ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports;
            ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports = true;
            try
            {
                var result = MakePdf(Template(66, "IEC_HD_60364_6_en.zip"), project, "b1");

                Assert.Contains("402", result.Text);
                // With the setting on, circuit 1's status-1 measurement 901 appears beside 402.
                Assert.Contains("901", result.Text);
            }
            finally
            {
                ApplicationSettings.ApplicationSettingsPoco.ProReportShowAllMeasurementInReports = saved;
            }
        }

        [Fact]
        public void Elot_certificate_continues_its_circuit_table_on_further_pages_4_and_takes_an_inserted_page_4()
        {
            // 70 circuits with one measurement each. R = 0.1 + i / 100, formatted with two
            // decimals in the invariant culture so the separator is a dot: C1 gets "0.11 Ohm", C25
            // "0.35", C26 "0.36" and C70 "0.80".
            var circuits = Enumerable.Range(1, 70).Select(i => new[] { Rpe("m" + i, 1, (0.1 + i / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " Ohm", "900 A") }).ToArray();
            var project = Project(circuits);
            string pdf = Path.Combine(Path.GetTempPath(), "elot-" + Guid.NewGuid().ToString("N") + ".pdf");

            var names = UiThread.Run(() =>
            {
                var pages = ReportMaker.CreatePages(Template(28, "Greek_ELOT_HD384_el.zip"), project, project.Where(x => x.Id == "b1"));
                // On screen the first page 4 shows its 36 circuits, and no new row.
                var grid = (System.Windows.Forms.DataGridView)pages.First(x => x.GetType().Name == "Greek_ELOT_HD384_4").Controls.Find("gridControl1", true).Single();
                // Range(26, 36) is C26 to C61, so the first page 4 shows the 36 circuits after
                // page 3's C1 to C25. Only visible grid rows count, and column 131 holds the
                // circuit name.
                Assert.Equal(Enumerable.Range(26, 36).Select(i => "C" + i), grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Where(x => x.Visible).Select(x => x.Cells["131"].Value));
                // Given the index of page 3, the new page 4 lands right after it, as the page
                // texts read below show.
                var inserted = ReportMaker.InsertPage(pages, pages.FindIndex(x => x.GetType().Name == "Greek_ELOT_HD384_3"));
                Assert.NotNull(inserted);
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                var types = pages.Select(x => x.GetType().Name).ToList();
                pages.ForEach(x => x.Dispose());
                return types;
            });

            Assert.Equal(new[] { "Greek_ELOT_HD384_1", "Greek_ELOT_HD384_3", "Greek_ELOT_HD384_4", "Greek_ELOT_HD384_4", "Greek_ELOT_HD384_4", "Greek_ELOT_HD384_5" }, names);
            // The PDF text is split at form feeds; entries 1 to 4 are read as page 3, the inserted
            // page 4 and the two filled pages 4.
            string[] pageTexts = PdfText(pdf, true).Split('\f');
            Assert.Contains("C25 ", pageTexts[1]);
            Assert.Contains("0.35 ", pageTexts[1]);
            Assert.DoesNotContain("C26 ", pageTexts[1]);
            // The inserted page 4 holds no circuits; the two pages 4 of the report continue the table.
            Assert.DoesNotContain("C1", pageTexts[2]);
            // Pages 4 show the fields of page 3's rows, the circuits' results with them.
            Assert.Contains("C26", pageTexts[3]);
            Assert.Contains("0.36 ", pageTexts[3]);
            // C61 ends the first filled page 4, and C62 starts the next one, which ends with C70
            // and 0.80.
            Assert.Contains("C61", pageTexts[3]);
            Assert.DoesNotContain("C62", pageTexts[3]);
            Assert.Contains("C70", pageTexts[4]);
            Assert.Contains("0.80 ", pageTexts[4]);
        }

        [Fact]
        public void A_project_whose_first_object_is_no_building_is_refused()
        {
            // Built without circuits, then the building is removed and the board hung directly
            // under root, so the first object below the selected root is a board.
            var project = Project();
            project.RemoveAll(x => x.Id == "b1");
            project.Single(x => x.Id == "d1").ParentID = "root";

            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(Template(66, "IEC_HD_60364_6_en.zip"), project, project.Where(x => x.Id == "root"))));

            Assert.Equal(WizardDataErrorType.FocusedTreeError, error.ErrorType);
        }
    }
}
