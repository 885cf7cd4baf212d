namespace Manager
{
    partial class ProjectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPageProject = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bbiOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeProject = new System.Windows.Forms.TreeView();
            this.tabNode = new System.Windows.Forms.TabControl();
            this.tabPageValues = new System.Windows.Forms.TabPage();
            this.gridValues = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiOpen,
            this.bbiSave,
            this.bbiSaveAs});
            this.ribbon.MaxItemId = 3;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageProject});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ribbonPageProject
            // 
            this.ribbonPageProject.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupFile});
            this.ribbonPageProject.Name = "ribbonPageProject";
            this.ribbonPageProject.Text = "Project";
            // 
            // groupFile
            // 
            this.groupFile.ItemLinks.Add(this.bbiOpen);
            this.groupFile.ItemLinks.Add(this.bbiSave);
            this.groupFile.ItemLinks.Add(this.bbiSaveAs);
            this.groupFile.Name = "groupFile";
            this.groupFile.Text = "File";
            // 
            // bbiOpen
            // 
            this.bbiOpen.Caption = "Open";
            this.bbiOpen.Id = 1;
            this.bbiOpen.Name = "bbiOpen";
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Save";
            this.bbiSave.Id = 2;
            this.bbiSave.Name = "bbiSave";
            // 
            // bbiSaveAs
            // 
            this.bbiSaveAs.Caption = "Save as";
            this.bbiSaveAs.Id = 3;
            this.bbiSaveAs.Name = "bbiSaveAs";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.treeProject);
            this.splitContainer.Panel2.Controls.Add(this.tabNode);
            // 
            // treeProject
            // 
            this.treeProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeProject.HideSelection = false;
            this.treeProject.Name = "treeProject";
            // 
            // tabNode
            // 
            this.tabNode.Controls.Add(this.tabPageValues);
            this.tabNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNode.Name = "tabNode";
            // 
            // tabPageValues
            // 
            this.tabPageValues.Controls.Add(this.gridValues);
            this.tabPageValues.Name = "tabPageValues";
            this.tabPageValues.Text = "Values";
            // 
            // gridValues
            // 
            this.gridValues.AllowUserToAddRows = false;
            this.gridValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridValues.ColumnCount = 3;
            this.gridValues.Columns[0].HeaderText = "Name";
            this.gridValues.Columns[1].HeaderText = "Value";
            this.gridValues.Columns[2].HeaderText = "Status";
            this.gridValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValues.Name = "gridValues";
            this.gridValues.ReadOnly = true;
            this.gridValues.RowHeadersVisible = false;
            // 
            // ProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.ribbon);
            this.Name = "ProjectForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Project";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageProject;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup groupFile;
        private DevExpress.XtraBars.BarButtonItem bbiOpen;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiSaveAs;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView treeProject;
        private System.Windows.Forms.TabControl tabNode;
        private System.Windows.Forms.TabPage tabPageValues;
        private System.Windows.Forms.DataGridView gridValues;
    }
}
