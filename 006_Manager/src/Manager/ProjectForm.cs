using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonControls.Forms.GraphForm;
using DevExpress.XtraBars.Ribbon;
using InterLayer.InterLayer;
using Manager.AppUtility;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Graphs;
using Manager.Database.Interfaces;
using Manager.Database.Parser;
using Manager.Util;
using Manager.WindowsComponents;

namespace Manager
{
    /// <summary>
    /// The project window: one project file's tree (structure objects, autotests, measurements, inspections) with the
    /// values of the selected node and, for a measurement, its graphs as charts and tables; open, save and save as.
    /// </summary>
    public partial class ProjectForm : RibbonForm
    {
        private const string FileFilter = "Project files (*" + Constants.ZIP_FILE_EXTENSION + ")|*" + Constants.ZIP_FILE_EXTENSION;

        private readonly List<IDisposable> graphCreators = new List<IDisposable>();

        public ProjectForm()
        {
            InitializeComponent();
            InitializeCloud();
            InitializeReports();
            bbiOpen.ItemClick += (sender, e) => OpenWithDialog();
            bbiSave.ItemClick += (sender, e) => Save();
            bbiSaveAs.ItemClick += (sender, e) => SaveAs();
            treeProject.AfterSelect += (sender, e) => ShowValues(e.Node?.Tag as ITreeViewData);
            Load += (sender, e) => splitContainer.SplitterDistance = splitContainer.Width * 2 / 5;
            ShowProject();
        }

        public ListTreeViewData Project { get; private set; }

        /// <summary>
        /// Shows a project already read (e.g. one downloaded from the instrument).
        /// </summary>
        public void OpenProject(ListTreeViewData project)
        {
            Project = project;
            ShowProject();
        }

        /// <summary>
        /// Opens the file; a file that is no project file is reported and the window stays as it was.
        /// </summary>
        public bool OpenFile(string path)
        {
            try
            {
                Project = PadfxParser.OpenPadfx(new FileInfo(path), true);
            }
            catch (Exception exception)
            {
                MLogger.WriteError("Cannot open " + path, exception, true);
                Prompt.ShowMessageBoxError(Path.GetFileName(path) + ": " + exception.Message, this);
                return false;
            }

            ShowProject();
            return true;
        }

        private void OpenWithDialog()
        {
            using (var dialog = new OpenFileDialog { Filter = FileFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dialog.FileName);
                }
            }
        }

        private void Save()
        {
            if (Project == null)
                return;
            if (Project.FileArchiveInfo.IsVirtual)
            {
                SaveAs();
                return;
            }

            Project.Save();
        }

        private void SaveAs()
        {
            if (Project == null)
                return;
            using (var dialog = new SaveFileDialog { Filter = FileFilter, FileName = Project.Name })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Project.SaveAs(dialog.FileName);
                    ShowProject();
                }
            }
        }

        private void ShowProject()
        {
            Text = "Project" + (Project == null ? "" : " - " + Project.Name);
            bbiSave.Enabled = bbiSaveAs.Enabled = Project != null;
            treeProject.BeginUpdate();
            treeProject.Nodes.Clear();
            // Mono keeps the removed selected node; a loaded project starts with none.
            treeProject.SelectedNode = null;
            reportNodes.Clear();
            if (Project != null)
            {
                foreach (RecursiveTreeViewData root in new RecursiveTreeViewData().FlatObjectsToRecursiveParentObjects(Project))
                {
                    treeProject.Nodes.Add(CreateNode(root));
                }

                treeProject.ExpandAll();
            }

            treeProject.EndUpdate();
            ShowValues(null);
        }

        private static TreeNode CreateNode(RecursiveTreeViewData item)
        {
            ITreeViewData data = item.iTVD;
            var node = new TreeNode(data.Name + (data.Status.HasValue ? " [" + data.Status.Value + "]" : "")) { Tag = data };
            node.Nodes.AddRange(item.Children.OrderBy(a => (a.iTVD as TreeViewData)?.ObjectOrder).Select(CreateNode).ToArray());
            return node;
        }

        /// <summary>
        /// The node's values: a structure object's parameters, a measurement's parameters, results and limits.
        /// </summary>
        private void ShowValues(ITreeViewData data)
        {
            gridValues.Rows.Clear();
            ClearGraphs();
            if (data is TVDStructureObject)
            {
                foreach (var parameter in data.Element.Elements(MStructure.Parameters.StringValue).Elements(MStructure.Parameter.StringValue))
                {
                    var definition = IntLayer.StructureParameters.GetById((int?)parameter.Attribute(MStructure.Id.StringValue) ?? 0);
                    string value = (string)parameter.Element(MStructure.Value.StringValue);
                    gridValues.Rows.Add(definition?.Caption ?? (string)parameter.Attribute(MStructure.Id.StringValue), definition == null ? value : value.ValueToCaption(definition.ValueDataType?.Id), "");
                }
            }
            else if (data is TVDMeasurement)
            {
                var view = new ObjectFunctionViewData(data.ObjectID, Project.Header.DatabaseRegion, Constants.CurrentLanguage);
                view.LoadXMLData(data);
                foreach (var value in view.Values.Where(a => a.Value != null))
                {
                    gridValues.Rows.Add(value.GetCaption(Constants.CurrentLanguage), value.Value.ValueToCaption(value.ValueType?.Id), value.HasStatus ? value.Status.ToString() : "");
                }

                ShowGraphs(data);
            }
        }

        /// <summary>
        /// Each graph of the measurement that has points: a tab with its chart and a tab with its table.
        /// </summary>
        private void ShowGraphs(ITreeViewData data)
        {
            var graphs = data.Element.Elements(MStructure.Graphs.StringValue).Elements(MStructure.Graph.StringValue);
            foreach (var graphXml in graphs)
            {
                var hasValues = GraphHelper.GraphHasValues(graphXml);
                if (hasValues.IsFailed || !hasValues.Value)
                    continue;
                var graph = new Graph(graphXml, true);
                if (graph.GraphDefinition == null || graph.GraphStreams == null)
                    continue;
                try
                {
                    AddGraphPage(new LineGraphCreator(graph), graph.GraphDefinition.Caption);
                    AddGraphPage(new TableCreator(graph), graph.GraphDefinition.Caption + " (table)");
                }
                catch (Exception exception)
                {
                    MLogger.WriteError("Cannot show graph " + graph.GraphDefinition.Caption, exception, true);
                }
            }
        }

        private void AddGraphPage(IGraphCreator creator, string caption)
        {
            for (int i = 0; i < creator.GraphData.GraphStreams.Count; i++)
            {
                creator.LoadStream(i);
            }

            if (creator is IDisposable disposable)
                graphCreators.Add(disposable);
            if (creator.GraphControl == null)
                return;
            var page = new TabPage(caption) { Name = "tabPageGraph" + tabNode.TabPages.Count };
            page.Controls.Add(creator.GraphControl);
            tabNode.TabPages.Add(page);
        }

        private void ClearGraphs()
        {
            foreach (var page in tabNode.TabPages.Cast<TabPage>().Where(a => a != tabPageValues).ToList())
            {
                tabNode.TabPages.Remove(page);
                page.Dispose();
            }

            graphCreators.ForEach(a => a.Dispose());
            graphCreators.Clear();
        }
    }
}
