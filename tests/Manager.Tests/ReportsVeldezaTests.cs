/*
 * Builds small projects as temporary .padfx archives, renders the report from the
 * LPS_MPE_EXZONE_en.zip template and checks the pages it produces. Project writes the XML into a
 * DataSource.padf entry and opens the archive with PadfxParser. Template pairs the extracted
 * report with the plug-in whose CertificateName is "Reports.VELDEZA.LME". Each test calls
 * ReportMaker.CreatePages inside UiThread.Run, so the window code runs on an STA thread and its
 * exceptions reach the test as they were thrown. The static constructor prepares the application
 * once, before any test in the class runs.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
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
    /// The lightning-protection report (plug-in Reports.VELDEZA.LME, certificate "LPS_MPE_EXZONE") made from a project
    /// as the project window's "Report" makes it.
    /// </summary>
    public class ReportsVeldezaTests
    {
        /// <summary>
        /// Runs once, before the first test here. TestApplication.Setup goes first so the data
        /// folder and dealer are in place before LoadSettings reads the settings.
        /// </summary>
        static ReportsVeldezaTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// The parent is given by its id string; "root" is the node that Project always adds. The
        /// name is stored both as the node name and as parameter 1.
        /// </summary>
        private static XElement Structure(string id, int objectId, string name, string parent, params XElement[] measurements) =>
            Node("StructureObject", id, objectId, name, new XElement("ParentID", parent), Values("Parameters", "Parameter", (1, name)), new XElement("Measurements", measurements));

        /// <summary>
        /// A test sample (15) with an electrical stress test (7) and an impulse rise-time test (6) with its two
        /// impulse-duration limits (11, 12).
        /// </summary>
        private static XElement Sample(string id, string parent, string name, int status, string stress, string riseTime) =>
            Structure(id, 15, name, parent,
                Node("Measurement", id + "e", 7, "Electrical stress", new XElement("Status", status), Values("MeasurementResults", "MeasurementResult", (21, stress))),
                Node("Measurement", id + "r", 6, "Rise time", new XElement("Status", status),
                    Values("MeasurementParameters", "MeasurementParameter", (268, "1.2/50")),
                    Values("MeasurementResults", "MeasurementResult", (138, riseTime)),
                    Values("MeasurementLimits", "MeasurementLimit", (11, "350 ms"), (12, "400 ms"))));

        /// <summary>
        /// Each call writes to its own GUID-named folder, so repeated calls never reuse a file.
        /// </summary>
        private static ListTreeViewData Project(params XElement[] data)
        {
            string folder = Path.Combine(Path.GetTempPath(), "report-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "lightning.padfx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                // The root "Project" node has ParentID -1 and comes before the given nodes, which
                // link to it or to each other through their ParentID.
                writer.Write(new XElement("Database", new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                    new XElement("Data", Node("StructureObject", "root", 0, "Project", new XElement("ParentID", -1)), data)).ToString());
            }
            // This runs after both using blocks have closed, so the entry and the archive are
            // fully written before the parser opens the file.
            return PadfxParser.OpenPadfx(new FileInfo(path), true);
        }

        private static MlReport Template()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Single throws unless exactly one plug-in in the reports folder has this certificate
            // name.
            var plugin = new ReportPluginManager(Path.Combine(folder, ReportPluginManager.ReportsFolderName)).ReportPlugins.Single(x => x.CertificateName == "Reports.VELDEZA.LME");
            string path = Path.Combine(folder, "ReportVariations", "LPS_MPE_EXZONE_en.zip");
            using (var stream = File.OpenRead(path))
            using (var entity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream))
            {
                return new MlReport(entity, path) { IReport = plugin };
            }
        }

        [Fact]
        public void Lightning_protection_report_has_a_part_s_samples_in_its_stress_and_rise_time_tables()
        {
            // Tree: site s1 holds building b1, with Rod 1 passing and Rod 2 failing, and the
            // structure x1 (object 14), which holds Valve 3.
            var project = Project(
                Structure("s1", 1, "Plant North", "root"),
                Structure("b1", 2, "Building 7", "s1"),
                Sample("t1", "b1", "Rod 1", 1, "Pass", "250 ms"),
                Sample("t2", "b1", "Rod 2", 2, "Fail", "310 ms"),
                Structure("x1", 14, "Zone 1", "s1"),
                Sample("t3", "x1", "Valve 3", 1, "Pass", "280 ms"));
            string pdf = Path.Combine(Path.GetTempPath(), "lightning-" + Guid.NewGuid().ToString("N") + ".pdf");

            var names = UiThread.Run(() =>
            {
                // Only the site node s1 is passed as the focus, so its two parts and all three
                // samples are reported.
                var pages = ReportMaker.CreatePages(Template(), project, project.Where(x => x.Id == "s1"));
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                // The type names are read before the pages are disposed, on the same STA thread
                // that made them.
                var types = pages.Select(x => x.GetType().Name).ToList();
                pages.ForEach(x => x.Dispose());
                return types;
            });

            // LME_3, LME_4, a stress page and LME_6 repeat for each part: b1's stress page is
            // LME_5 and x1's is LME_7.
            Assert.Equal(new[] { "LME_1", "LME_2", "LME_3", "LME_4", "LME_5", "LME_6", "LME_3", "LME_4", "LME_7", "LME_6" }, names);
            // PdfText splits the pages on form feeds, so index n is the n-th entry of names, e.g.
            // 4 is the building's LME_5.
            string[] pageTexts = PdfText(pdf, true).Split('\f');
            // Stress table: sample number, name, the worst electrical result and the overall status.
            Assert.Contains("Rod 2", pageTexts[4]);
            // Rod 2 has status 2 and result "Fail", so the building's stress table must show it.
            Assert.Contains("Fail", pageTexts[4]);
            // Rise-time table: the setting, the lowest rise time and the impulse-duration limits.
            Assert.Contains("1.2/50", pageTexts[5]);
            Assert.Contains("310 ms", pageTexts[5]);
            Assert.Contains("350 ms", pageTexts[5]);
            // The EX zone's sample is in its own stress table.
            Assert.Contains("Valve 3", pageTexts[8]);
            // Rod 1 belongs to b1, so it must not appear on x1's stress page.
            Assert.DoesNotContain("Rod 1", pageTexts[8]);
        }

        [Fact]
        public void A_project_without_a_site_first_is_refused_with_the_plugin_message()
        {
            // The building hangs directly under root, with no site node between them.
            var project = Project(Structure("b1", 2, "Building 7", "root"), Sample("t1", "b1", "Rod 1", 1, "Pass", "250 ms"));

            // The exception is raised on the STA thread; UiThread.Run rethrows it with its own
            // type, so Assert.Throws can match it.
            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(Template(), project, project.Where(x => x.Id == "root"))));

            Assert.Equal(WizardDataErrorType.FocusedTreeError, error.ErrorType);
        }

    }
}
