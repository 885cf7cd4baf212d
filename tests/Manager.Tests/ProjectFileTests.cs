/*
 * Writes a small project as a zip holding one DataSource.padf XML entry and exercises it three
 * ways. It opens the project in ProjectForm on the UI thread, round-trips it through PadfxParser
 * and SaveAs, and opens a file that is not a zip. The window test reads the tree and the value
 * grid by control name. The save test compares each node's description before and after, then
 * recomputes the checksum kept in the root's Id attribute. The failure test answers the error
 * dialog and checks that no project was loaded.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Parser;
using Manager.Util;
using Microsoft.Extensions.Configuration;
using Xunit;
using static Manager.Tests.ProjectXml;

namespace Manager.Tests
{
    /// <summary>
    /// Project files (.padfx) as the project window opens and saves them.
    /// </summary>
    public class ProjectFileTests
    {
        static ProjectFileTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// A project with an installation holding a loop-impedance measurement, an autotest with a voltage
        /// measurement and an inspection.
        /// </summary>
        internal static string WriteProject(string folder)
        {
            // Node and Values are the ProjectXml helpers brought in by the using static directive.
            // The result of 0.25 Ohm against the 1.44 Ohm limit is what later shows as [Pass] in
            // the tree.
            var measurement = Node("Measurement", "m1", 1, "Zloop", new XElement("Status", 1),
                Values("MeasurementParameters", "MeasurementParameter", (1, "05.03.2024 14:07:09"), (6, "L-PE")),
                Values("MeasurementResults", "MeasurementResult", (1, "0.25 Ohm")),
                Values("MeasurementLimits", "MeasurementLimit", (1, "1.44 Ohm")));
            var autotest = Node("Autotest", "a1", 0, "Sequence 1",
                new XElement("Measurements", Node("Measurement", "m2", 2, "Voltage", Values("MeasurementResults", "MeasurementResult", (4, "231 V")))));
            // Objects are linked by ParentID: the project has -1, and the board's ParentID "p1" is
            // the project's Id, which places the board under the project.
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data",
                    Node("StructureObject", "p1", 1, "My project", new XElement("ParentID", -1)),
                    Node("StructureObject", "o1", 2, "Main board", new XElement("ParentID", "p1"),
                        Values("Parameters", "Parameter", (3, "TT")),
                        new XElement("Measurements", measurement),
                        new XElement("Autotests", autotest),
                        new XElement("InspectionTests", Node("InspectionTest", "i1", 1, "Visual", new XElement("IT_DateTime", "05.03.2024 14:07:09"))))));
            string path = Path.Combine(folder, "project.padfx");
            // The nested usings dispose the writer before the archive, so the entry is flushed and
            // closed before the zip writes its directory.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }

            return path;
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "project-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void Project_window_shows_the_tree_and_the_values_of_a_measurement()
        {
            string path = WriteProject(NewFolder());
            string[] tree = null;
            string[][] values = null;
            UiThread.Run(() =>
            {
                using (var form = new ProjectForm())
                {
                    Assert.True(form.OpenFile(path));
                    form.Show();
                    Application.DoEvents();
                    var treeView = (TreeView)form.Controls.Find("treeProject", true).Single();
                    // Each node is indented by its depth, so the expected array encodes the
                    // hierarchy: one space for the board, two for its children, three for the
                    // voltage measurement inside the autotest.
                    tree = Flatten(treeView.Nodes).Select(a => new string(' ', a.Level) + a.Text).ToArray();
                    // StartsWith is used because node text carries a status suffix, as in "Zloop
                    // [Pass]".
                    treeView.SelectedNode = Flatten(treeView.Nodes).Single(a => a.Text.StartsWith("Zloop"));
                    var grid = (DataGridView)form.Controls.Find("gridValues", true).Single();
                    // The grid is read right after the selection with no DoEvents, so the test
                    // relies on the selection filling it at once.
                    values = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                }

                return 0;
            });

            // Under the board, the autotest comes before the measurement even though the XML lists
            // measurements first.
            Assert.Equal(new[] { "My project", " Main board", "  Sequence 1", "   Voltage", "  Zloop [Pass]", "  Visual" }, tree);
            Assert.Contains(values, row => row[0] == "Loop impedance" && row[1].Contains("0.25"));
        }

        [Fact]
        public void Saved_as_project_opens_again_with_the_same_tree_and_its_checksum()
        {
            string folder = NewFolder();
            var project = PadfxParser.OpenPadfx(new FileInfo(WriteProject(folder)), true);
            string copy = Path.Combine(folder, "copy.padfx");

            project.SaveAs(copy);
            var reopened = PadfxParser.OpenPadfx(new FileInfo(copy), true);

            // Describe includes each node's raw element, so any change to the saved content breaks
            // equality, not only a change in names or ids.
            Assert.Equal(project.Select(Describe), reopened.Select(Describe));
            XElement root;
            using (var zip = ZipFile.OpenRead(copy))
            using (var stream = zip.GetEntry("DataSource.padf").Open())
            {
                root = XDocument.Load(stream).Root;
            }

            // The checksum lives in the root's Id attribute, so it is removed before recomputing;
            // otherwise the hash would cover its own value.
            string stored = root.Attribute("Id").Value;
            root.Attribute("Id").Remove();
            var crc = new CRCheck();
            Assert.Equal(crc.ComputeCRC(crc.getContentForElsalixCrcChecking(root.ToString())), stored);
        }

        [Fact]
        public void A_file_that_is_no_project_is_reported_and_the_window_stays_open()
        {
            string path = Path.Combine(NewFolder(), "notes.padfx");
            File.WriteAllText(path, "not a zip");
            string shown = null;
            bool opened = true;
            UiThread.Run(() =>
            {
                using (var form = new ProjectForm())
                {
                    // Registered before OpenFile, which runs on this thread and shows the message;
                    // the text is captured before OK is clicked.
                    UiThread.ClickWhenShown("buttonOK", dialog => shown = dialog.Controls.Find("messageText", true).Single().Text);
                    opened = form.OpenFile(path);
                    Assert.Null(form.Project);
                }

                return 0;
            });

            Assert.False(opened);
            // The message must begin with the file name and a colon, with the error text after it.
            Assert.StartsWith("notes.padfx: ", shown);
        }

        private static string Describe(Manager.Database.Interfaces.ITreeViewData node) =>
            string.Join("|", node.GetType().Name, node.Id, node.ParentID, node.ObjectID, node.Name, node.Status, node.Element.ToString(SaveOptions.DisableFormatting));

        /// <summary>
        /// Depth-first with each parent before its children, which matches the order of the nodes
        /// on screen.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(a => new[] { a }.Concat(Flatten(a.Nodes)));
    }
}
