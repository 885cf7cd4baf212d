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
        /// A project with one voltage measurement (2) holding graph 1: stream 1 with points of U, UTest and Umin.
        /// </summary>
        private static string WriteProject()
        {
            var points = new[] { "1 V;230 V;195 V", "2 V;0.231 kV;195 V", "3 V;229 V;195 V" };
            var measurement = new XElement("Measurement", new XAttribute("Id", "m1"), new XElement("ObjectID", 2), new XElement("Name", "Voltage"),
                new XElement("Graphs", new XElement("Graph", new XElement("GraphID", 1),
                    new XElement("Streams", new XElement("Stream", new XAttribute("Id", 1),
                        new XElement("Points", points.Select(a => new XElement("Point", a))))))));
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

        private static IEnumerable<Control> All(Control control) =>
            control.Controls.Cast<Control>().SelectMany(a => new[] { a }.Concat(All(a)));

        [Fact]
        public void Project_window_shows_the_graph_of_a_measurement_as_chart_and_table()
        {
            string path = WriteProject();
            string[] series = null;
            (double, double)[] points = null;
            string[] headers = null;
            string[][] rows = null;
            UiThread.Run(() =>
            {
                using (var form = new ProjectForm())
                {
                    Assert.True(form.OpenFile(path));
                    form.Show();
                    Application.DoEvents();
                    var tree = (TreeView)form.Controls.Find("treeProject", true).Single();
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(a => a.Text == "Voltage");
                    Application.DoEvents();
                    var chart = All(form).OfType<ChartControl>().Single();
                    series = chart.Series.Select(a => a.Name).ToArray();
                    points = chart.Series[0].Points.Select(a => (a.NumericalArgument, a.Values[0])).ToArray();

                    var tabs = (TabControl)form.Controls.Find("tabNode", true).Single();
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(a => a.Text == "Voltage (table)");
                    Application.DoEvents();
                    var grid = All(form).OfType<GridControl>().Single();
                    headers = grid.Columns.Cast<DataGridViewColumn>().Select(a => a.HeaderText).ToArray();
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
                }

                return 0;
            });

            Assert.Equal(new[] { "Voltage over time - Test voltage [V]", "Voltage over time - Minimum voltage [V]" }, series);
            Assert.Equal(new[] { (1d, 230d), (2d, 231d), (3d, 229d) }, points);
            Assert.Equal(new[] { "Voltage", "Test voltage", "Minimum voltage" }, headers);
            Assert.Equal(new[] { "2 V", "231 V", "195 V" }, rows[1]);
            Assert.Equal(3, rows.Length);
        }
    }
}
