/*
 * Builds a one-measurement project whose graph streams are lists of semicolon-separated points,
 * opens it in ProjectForm on the UI thread and selects the measurement's node. The chart is the
 * ChartControl found among all nested controls. The table is read by switching the node's tab
 * control to the named page and taking the one GridControl. One test checks series names, plotted
 * points and table cells. The other checks that a second, longer stream extends the table with
 * rows of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The graph of a measurement as the project window shows it: a chart and a table.
    /// </summary>
    public class ProjectGraphTests
    {
        static ProjectGraphTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// A measurement holding a graph with the given streams and their points.
        /// </summary>
        private static XElement Measurement(int objectId, string name, int graphId, params (int Id, string[] Points)[] streams) =>
            new XElement("Measurement", new XAttribute("Id", "m1"), new XElement("ObjectID", objectId), new XElement("Name", name),
                new XElement("Graphs", new XElement("Graph", new XElement("GraphID", graphId),
                    new XElement("Streams", streams.Select(stream => new XElement("Stream", new XAttribute("Id", stream.Id),
                        new XElement("Points", stream.Points.Select(a => new XElement("Point", a)))))))));

        /// <summary>
        /// A project holding the measurement.
        /// </summary>
        private static string WriteProject(XElement measurement)
        {
            // The project object is the only root, with the measurement directly under it, which
            // is where ShowNode looks for the node.
            var document = new XElement("Database",
                new XElement("Header", new XElement("RegionId", 1000), new XElement("ChildRegionId", 1001)),
                new XElement("Data", new XElement("StructureObject", new XAttribute("Id", "p1"), new XElement("ObjectID", 1),
                    new XElement("Name", "My project"), new XElement("ParentID", -1), new XElement("Measurements", measurement))));
            string folder = Path.Combine(Path.GetTempPath(), "graph-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "graph.padfx");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("DataSource.padf").Open()))
            {
                writer.Write(document.ToString());
            }

            return path;
        }

        /// <summary>
        /// Walks every nested control depth-first, so the chart and grid can be found by type
        /// without knowing their names.
        /// </summary>
        private static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(a => new[] { a }.Concat(All(a)));

        /// <summary>
        /// Opens the project in the project window, selects the node and hands the window on.
        /// </summary>
        private static void ShowNode(string path, string node, Action<ProjectForm> read)
        {
            UiThread.Run(() =>
            {
                using (var form = new ProjectForm())
                {
                    Assert.True(form.OpenFile(path));
                    form.Show();
                    Application.DoEvents();
                    var tree = (TreeView)form.Controls.Find("treeProject", true).Single();
                    // Only the root's direct children are searched, and the text must equal the
                    // measurement's Name exactly.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(a => a.Text == node);
                    // A second round of messages lets the window build the node's chart and tabs
                    // before the callback reads them.
                    Application.DoEvents();
                    read(form);
                }

                return 0;
            });
        }

        /// <summary>
        /// The header and the cells of the table on the given tab.
        /// </summary>
        private static (string[] Headers, string[][] Rows) Table(ProjectForm form, string tab)
        {
            var tabs = (TabControl)form.Controls.Find("tabNode", true).Single();
            // Single fails the test if no tab has this text, or more than one does.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(a => a.Text == tab);
            Application.DoEvents();
            // Single assumes the form holds exactly one grid once this tab is selected.
            var grid = All(form).OfType<GridControl>().Single();
            return (grid.Columns.Cast<DataGridViewColumn>().Select(a => a.HeaderText).ToArray(),
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray()).ToArray());
        }

        [Fact]
        public void Project_window_shows_the_graph_of_a_measurement_as_chart_and_table()
        {
            // Voltage measurement (2), graph 1: stream 1 with points of U, UTest and Umin.
            string path = WriteProject(Measurement(2, "Voltage", 1, (1, new[] { "1 V;230 V;195 V", "2 V;0.231 kV;195 V", "3 V;229 V;195 V" })));
            string[] series = null;
            (double, double)[] points = null;
            (string[] Headers, string[][] Rows) table = default;
            ShowNode(path, "Voltage", form =>
            {
                var chart = All(form).OfType<ChartControl>().Single();
                series = chart.Series.Select(a => a.Name).ToArray();
                // The first value of each point is the argument and the next ones feed the series.
                // For "2 V;0.231 kV;195 V" the point is (2, 231), so kilovolts are scaled to volts
                // before plotting.
                points = chart.Series[0].Points.Select(a => (a.NumericalArgument, a.Values[0])).ToArray();
                table = Table(form, "Voltage (table)");
            });

            Assert.Equal(new[] { "Voltage over time - Test voltage [V]", "Voltage over time - Minimum voltage [V]" }, series);
            Assert.Equal(new[] { (1d, 230d), (2d, 231d), (3d, 229d) }, points);
            Assert.Equal(new[] { "Voltage", "Test voltage", "Minimum voltage" }, table.Headers);
            // Rows[1] is the second point: the table shows the kilovolt value rewritten as "231
            // V".
            Assert.Equal(new[] { "2 V", "231 V", "195 V" }, table.Rows[1]);
            Assert.Equal(3, table.Rows.Length);
        }

        [Fact]
        public void A_later_stream_with_more_points_adds_its_rows_to_the_table()
        {
            // Winding resistance measurement (164), graph 34: two tap positions between the phase windings, three
            // between the terminals.
            string path = WriteProject(Measurement(164, "Winding", 34,
                (145, new[] { "1;0.51 Ohm;0.52 Ohm;0.53 Ohm", "2;0.54 Ohm;0.55 Ohm;0.56 Ohm" }),
                (146, new[] { "1;1.01 Ohm;1.02 Ohm;1.03 Ohm", "2;1.04 Ohm;1.05 Ohm;1.06 Ohm", "3;1.07 Ohm;1.08 Ohm;1.09 Ohm" })));
            string[][] rows = null;
            ShowNode(path, "Winding", form => rows = Table(form, "Winding resistance per tap position (table)").Rows);

            Assert.Equal(3, rows.Length);
            // The third tap appears only in stream 146, so the three columns of stream 145 are
            // null in that row. Stream 146's values follow them, with Ohm shown as Ω.
            Assert.Equal(new[] { "3", null, null, null, "1.07 Ω", "1.08 Ω", "1.09 Ω" }, rows[2]);
        }
    }
}
