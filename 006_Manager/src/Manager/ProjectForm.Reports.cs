using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Manager.Database.Interfaces;
using Manager.Util;
using Manager.Util.Exceptions;
using Manager.WindowsComponents;
using WData.Exceptions;

namespace Manager
{
    /// <summary>
    /// The project window's report part: "Report" on the selected node (and those added with Ctrl+click) lists the
    /// templates, runs the chosen one's plug-in and shows its pages to edit and export.
    /// </summary>
    public partial class ProjectForm
    {
        private readonly RibbonPageGroup groupReports = new RibbonPageGroup { Name = "groupReports", Text = "Reports" };
        private readonly BarButtonItem bbiReport = new BarButtonItem { Name = "bbiReport", Caption = "Report" };

        /// <summary>
        /// The nodes a report is made of: the clicked node and those added with Ctrl+click (a report that takes several
        /// nodes gets them all).
        /// </summary>
        private readonly List<TreeNode> reportNodes = new List<TreeNode>();

        private void InitializeReports()
        {
            ribbon.Items.Add(bbiReport);
            groupReports.ItemLinks.Add(bbiReport);
            ribbonPageProject.Groups.Add(groupReports);
            bbiReport.ItemClick += (sender, e) => MakeReport();
            treeProject.NodeMouseClick += (sender, e) => MarkReportNode(e.Node, (ModifierKeys & Keys.Control) == Keys.Control);
        }

        /// <summary>
        /// A click makes the node the report's selection; Ctrl+click adds a node to it (or takes it out), shown
        /// highlighted.
        /// </summary>
        private void MarkReportNode(TreeNode node, bool add)
        {
            if (!add)
            {
                reportNodes.ForEach(x => x.BackColor = Color.Empty);
                reportNodes.Clear();
                reportNodes.Add(node);
            }
            else if (reportNodes.Remove(node))
            {
                node.BackColor = Color.Empty;
            }
            else
            {
                reportNodes.Add(node);
                node.BackColor = Color.LightSteelBlue;
            }
        }

        private void MakeReport()
        {
            var selected = treeProject.SelectedNode?.Tag as ITreeViewData;
            if (Project == null || selected == null)
            {
                return;
            }
            // The selection made by clicks, unless another node was selected since (e.g. with the keyboard).
            var nodes = reportNodes.Contains(treeProject.SelectedNode)
                ? reportNodes.Select(x => x.Tag as ITreeViewData).Where(x => x != null).ToList()
                : new List<ITreeViewData> { selected };
            var templates = ReportMaker.Templates();
            using (var dialog = new Form { Text = "Report", Size = new System.Drawing.Size(420, 300), StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill, Name = "listTemplates", DisplayMember = "DispayName", DataSource = templates };
                var ok = new Button { Text = "Create", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                list.DoubleClick += (s, e) => dialog.DialogResult = DialogResult.OK;
                if (dialog.ShowDialog(this) != DialogResult.OK || !(list.SelectedItem is Reports.Components.MlReport template))
                {
                    return;
                }
                MakeReport(template, nodes);
            }
        }

        /// <summary>
        /// Runs the template's plug-in on the nodes and shows the pages; the plug-in's refusal is shown as its message,
        /// any other failure is logged and reported, and the window goes on.
        /// </summary>
        private void MakeReport(Reports.Components.MlReport template, List<ITreeViewData> nodes)
        {
            try
            {
                var pages = ReportMaker.CreatePages(template, Project, nodes);
                foreach (string message in template.IReport.Messages)
                {
                    Prompt.ShowMessageBoxWarning(message);
                }
                using (var form = new ReportPagesForm(template.DispayName, pages))
                {
                    form.ShowDialog(this);
                }
            }
            catch (Exception exception) when (exception is MessageBoxException || exception is WizardDataException)
            {
                Prompt.ShowMessageBoxError(exception.Message, this);
            }
            catch (Exception exception)
            {
                MLogger.WriteError("Report " + template.DispayName + " failed", exception, true);
                Prompt.ShowMessageBoxError(template.DispayName + ": " + exception.Message, this);
            }
        }
    }
}
