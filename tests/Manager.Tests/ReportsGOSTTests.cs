/*
 * Builds an installation with a chosen number of circuits into a temporary .padfx project and
 * creates the GOST report pages from a circuit, or from the project node, inside UiThread.Run. It
 * then checks the page sequence, the insulation table and the exported PDF text. Values leave the
 * UI call through captured locals. The static constructor loads configuration, definitions and
 * settings once for the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Parser;
using Microsoft.Extensions.Configuration;
using WData;
using WData.Exceptions;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// The GOST R 50571 protocol report (plug-in Reports.GOST, certificate "GOST_R_50571") made from an installation
    /// as the project window's "Report" makes it.
    /// </summary>
    public class ReportsGOSTTests
    {
        /// <summary>
        /// Loads the configuration into the definitions, then the settings, once before the class's
        /// tests run.
        /// </summary>
        static ReportsGOSTTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        private static XElement Insulation(string id, string resistance) =>
            Node("Measurement", id, 20, "Riso", Values("MeasurementResults", "MeasurementResult", (43, resistance)));

        /// <summary>
        /// An installation (2) with the given number of circuits, each with an insulation measurement (20); the first
        /// has a second, lower one and a voltage measurement (4) between L1 and L2.
        /// </summary>
        private static ListTreeViewData Project(int circuits)
        {
            // The project p1 is the root (ParentID -1) and installation i1 its child; the loop
            // adds the circuits below i1.
            var data = new XElement("Data",
                Node("StructureObject", "p1", 1, "Plant", new XElement("ParentID", -1)),
                Node("StructureObject", "i1", 2, "Substation 5", new XElement("ParentID", "p1"), Values("Parameters", "Parameter", (1, "Substation 5"))));
            for (int i = 1; i <= circuits; i++)
            {
                // Circuit i gets (200 + i) MOhm, so circuit 31 gives "231 MOhm". Only circuit 1
                // also gets r0 with 1.5 MOhm and u1 with "398 V".
                var measurements = new List<XElement> { Insulation("r" + i, (200 + i) + " MOhm") };
                if (i == 1)
                {
                    measurements.Add(Insulation("r0", "1.5 MOhm"));
                    measurements.Add(Node("Measurement", "u1", 4, "U", Values("MeasurementParameters", "MeasurementParameter", (11, "L1/L2")), Values("MeasurementResults", "MeasurementResult", (9, "398 V"))));
                }
                data.Add(Node("StructureObject", "c" + i, 3, "Circuit " + i, new XElement("ParentID", "i1"), new XElement("Measurements", measurements)));
            }
            var document = new XElement("Database", new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)), data);
            string folder = Path.Combine(Path.GetTempPath(), "report-gost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "substation.padfx");
            // Disposing the writer before the archive completes the entry and the zip before
            // OpenPadfx reads the file.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }
            return PadfxParser.OpenPadfx(new FileInfo(path), true);
        }

        [Fact]
        public void Installation_gives_the_group_pages_and_the_protocols_with_data_continued_where_their_rows_overflow()
        {
            var project = Project(31);
            string pdf = Path.Combine(Path.GetTempPath(), "report-gost-" + Guid.NewGuid().ToString("N") + ".pdf");
            List<string> pageTypes = null;
            DataTable insulation = null;
            UiThread.Run(() =>
            {
                // The selected node is circuit c3, yet the asserts below expect pages and a 31-row
                // table covering every circuit of the installation.
                var pages = ReportMaker.CreatePages(ReportsEVSTests.Template("GOST_R_50571", "GOST_R_50571_ru.zip"), project, project.Where(x => x.Id == "c3"));
                pageTypes = pages.Select(x => x.GetType().Name).ToList();
                // The DataTable of wizard table 2 on the first page is kept and read after the
                // pages are disposed.
                insulation = pages[0].ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Single(x => x.TableId == 2).Table;
                using (var stream = File.Create(pdf))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
                pages.ForEach(x => x.Dispose());
                // The lambda returns 0 only as a result for UiThread.Run; the data leave through
                // pageTypes and insulation.
                return 0;
            });

            Assert.Equal(new[] { "RUS_GrA_1", "RUS_GrA_2", "RUS_GrA_3", "RUS_GrA_4", "RUS_GrB_5", "RUS_GrB_6", "RUS_Prot1_7", "RUS_Prot1_8", "RUS_Prot1_9", "RUS_Prot1_10",
                "RUS_Prot2_11", "RUS_Prot2_12", "RUS_Prot2_13", "RUS_Prot4_17", "RUS_Prot4_19", "RUS_GrC_29" }, pageTypes);
            Assert.Equal(31, insulation.Rows.Count);
            // Circuit 1 shows 1.5 MOhm, the lower of its insulation results 201 MOhm and 1.5 MOhm,
            // and column 177 holds the circuit's number.
            Assert.Equal(("Circuit 1", "1", "1.5 MOhm"), ((string)insulation.Rows[0]["Name"], (string)insulation.Rows[0]["177"], (string)insulation.Rows[0]["182"]));
            Assert.Equal(("Circuit 31", "31"), ((string)insulation.Rows[30]["Name"], (string)insulation.Rows[30]["177"]));
            string text = PdfText(pdf);
            Assert.Contains("Substation 5", text);
            // 231 MOhm is the last circuit's value, so the PDF must include the rows that overflow
            // onto the continued protocol pages.
            Assert.Contains("231 MOhm", text);
            Assert.Contains("398 V", text);
        }

        [Fact]
        public void A_node_above_an_installation_is_refused_with_the_plugin_message()
        {
            var project = Project(1);

            // Selecting the project p1, which is above the installation, leaves no object the
            // plug-in accepts.
            var error = Assert.Throws<WizardDataException>(() => UiThread.Run(() => ReportMaker.CreatePages(ReportsEVSTests.Template("GOST_R_50571", "GOST_R_50571_ru.zip"), project, project.Where(x => x.Id == "p1"))));

            Assert.Equal(WizardDataErrorType.NoMatchingObjects, error.ErrorType);
        }
    }
}
