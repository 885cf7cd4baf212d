/*
 * Binds one A4 portrait report page to a wizard object. The page's designer-built editors and
 * single data grid are shown for editing and then drawn onto a PDF page. The table panel's Tag,
 * "101;17" in the designer, is split into a table id and a row limit. FillAndModifyPageControls
 * and CreateAndFillPdfPages both look up the wizard table with that id, and create, register and
 * empty-fill it when it is absent, so whichever runs first makes the table. The edit path then
 * loads the grid from that table. The PDF path draws the table rows first and the rest of the
 * page's controls after them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using PdfSharp.Drawing;
using WData;
using Manager.DevHelper;
using Reports.Helper;
using PdfSharp.Pdf;


namespace Reports.BS7671.IET.EICR_18th
{
    public class EICR_18th_2 : Reports.PageA4Portrait
    {
        #region Verbund2

        #region Members

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lives inside t_tablePanel and holds comboBoxEdit54 and comboBoxEdit55; it is passed
        /// together with the grid and view to every ReportUtils and PdfCreatorHelper table call.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _rowPanel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit54;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit55;
        /// <summary>
        /// Holds gridControl1 and _rowPanel; its Tag is read as semicolon-separated integers, so
        /// any part that is not an integer makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private PanelControlEx t_tablePanel;
        private Manager.DevHelper.AdvancedGUI.ReportGridControl gridControl1;
        private Manager.DevHelper.AdvancedGUI.ReportGridView gridView1;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private RepositoryItemComboBox repositoryItemComboBox;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit0;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private CustomControls.NoUnitComboBoxEdit comboBoxEdit17;
        private CustomControls.NoUnitComboBoxEdit comboBoxEdit18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit19;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit20;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit21;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit24;
        private DevExpress.XtraEditors.CheckEdit checkEdit25;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit27;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit28;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit29;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit23;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit30;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit31;
        private DevExpress.XtraEditors.CheckEdit checkEdit32;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit34;
        private DevExpress.XtraEditors.CheckEdit checkEdit35;
        private DevExpress.XtraEditors.CheckEdit checkEdit36;
        private DevExpress.XtraEditors.CheckEdit checkEdit37;
        private DevExpress.XtraEditors.CheckEdit checkEdit38;
        private DevExpress.XtraEditors.CheckEdit checkEdit39;
        private DevExpress.XtraEditors.CheckEdit checkEdit40;
        private DevExpress.XtraEditors.CheckEdit checkEdit41;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit42;
        private Manager.WindowsComponents.MemoEditMWheel memoEdit43;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit44;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit45;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit46;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit47;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit48;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit49;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit50;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit51;
        private DevExpress.XtraEditors.CheckEdit checkEdit52;
        private DevExpress.XtraEditors.CheckEdit checkEdit53;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit68;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
       

        #endregion

        #region Constructor

        public EICR_18th_2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Both constructors reach these assignments, because the info constructor chains to
            // this one.
            PdfPageFilePath = "EICR_18th_2.pdf";
            PageStreamNumber = "2";
        }

        public EICR_18th_2(ReportPageInfo info)
            : this()
        {
            // info must not be null; its WizardObject name becomes the page caption just below.
            ReportPageInfo = info;

            this.Text = info.WizardObject.Name;
        }

        #endregion

        #region Overrides

        public override void FillAndModifyPageControls()
        {
            // The base page handles its own controls before the table-specific work starts.
            base.FillAndModifyPageControls();

            // The designer Tag "101;17" gives {101, 17}: index 0 selects the wizard table and
            // index 1 becomes the row limit, so a Tag with fewer than two parts throws when index
            // 1 is read below.
            int[] tableParameters =
                ((PanelControl)t_tablePanel).Tag.ToString().Split(';').Select(x => Convert.ToInt32(x)).ToArray();

            //check if table has already been processed (if not tab is null)
            var tab = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableParameters[0]);
            if (tab == null)
            {
                // No table with this id exists yet, so build one: add the auto-increment column,
                // create columns through ReportUtils from the row panel and grid, give the table
                // an empty data source, then register it so later calls reuse it instead of
                // rebuilding.
                tab = new WizardTable(tableParameters[0]);
                WizardTable.addAutoIncrementColumn(tab.Table);
                ReportUtils.CreateColumnsInDataTable(ReportPageInfo.IReport, this, tab, _rowPanel, gridControl1, gridView1,
                                                     ReportPageInfo.IReport.CertificateDefinition);
                ReportUtils.CreateEmptyDataSource(tab, t_tablePanel, gridView1);
                ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(tab);
            }
            // Replaces the default of 19 with the Tag value, which is 17 for this page, before it
            // is used as BestFitMaxRowCount.
            gridViewMaxRows = tableParameters[1];
            if (tab != null)
            {
                // Loads the grid for editing from the table, beginning at this page's StartIndex.
                ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, tab, StartIndex, t_tablePanel, _rowPanel, gridControl1, gridView1,
                                                       ReportPageInfo.IReport.CertificateDefinition);

                gridView1.OptionsView.BestFitMaxRowCount = gridViewMaxRows;
            }
        }
        /// <summary>
        /// Default row limit; FillAndModifyPageControls overwrites it with the value from the panel
        /// Tag.
        /// </summary>
        int gridViewMaxRows = 19; //for A4 portrait
        public override void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfDoc,
                                                   PdfPrintSettings prSettings)
        {
            // Passed as the starting row to generateTableTexts, which returns a row value that is
            // stored back here.
            int gridViewStartRow = 0;

            // The helper is disposed when this method ends, after the graphics object in the inner
            // using has been disposed.
            using (PdfCreatorHelper pdfHelper = new PdfCreatorHelper(ReportPageInfo, this))
            {

                // Table text in the PDF uses the same font as the on-screen grid.
                prSettings.Font = gridControl1.Font;

                int[] tableParameters =
                    ((PanelControl)t_tablePanel).Tag.ToString().Split(';').Select(x => Convert.ToInt32(x)).ToArray();

                // Same lookup-or-create step as in FillAndModifyPageControls, so the table exists
                // even when that method has not run for this page.
                var table = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableParameters[0]);
                if (table == null)
                {
                    table = new WizardTable(tableParameters[0]);
                    WizardTable.addAutoIncrementColumn(table.Table);
                    ReportUtils.CreateColumnsInDataTable(ReportPageInfo.IReport, this, table, _rowPanel, gridControl1, gridView1,
                                                         ReportPageInfo.IReport.CertificateDefinition);
                    ReportUtils.CreateEmptyDataSource(table, t_tablePanel, gridView1);
                    ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(table);
                }

                // AddPage adds a page based on referencedPage for this report page, and gfx draws
                // onto it.
                using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this)))
                {
                    // The table is drawn first, then the page's Controls collection is rendered
                    // using StartIndex.
                    gridViewStartRow = pdfHelper.generateTableTexts(t_tablePanel, _rowPanel, gfx, prSettings, table, gridViewStartRow);

                    pdfHelper.generatePDFTexts(Controls, gfx, prSettings, StartIndex);
                }
            }
        }

       

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EICR_18th_2));
            this._rowPanel = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit54 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit55 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.t_tablePanel = new Reports.PanelControlEx();
            this.gridControl1 = new Manager.DevHelper.AdvancedGUI.ReportGridControl();
            this.gridView1 = new Manager.DevHelper.AdvancedGUI.ReportGridView();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.comboBoxEdit0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit13 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit14 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit15 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit16 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit17 = new Reports.CustomControls.NoUnitComboBoxEdit();
            this.comboBoxEdit18 = new Reports.CustomControls.NoUnitComboBoxEdit();
            this.comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit20 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit24 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit25 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit26 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit27 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit28 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit29 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit30 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit32 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit34 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit35 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit36 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit37 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit38 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit39 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit40 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit41 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit42 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit43 = new Manager.WindowsComponents.MemoEditMWheel();
            this.comboBoxEdit44 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit45 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit46 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit47 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit48 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit49 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit50 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit51 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit52 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit53 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit68 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel)).BeginInit();
            this._rowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit54.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).BeginInit();
            this.t_tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit34.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit39.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit40.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit41.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit43.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit46.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit47.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit48.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit49.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit50.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit52.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit53.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit68.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _rowPanel
            // 
            resources.ApplyResources(this._rowPanel, "_rowPanel");
            this._rowPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._rowPanel.Appearance.Options.UseBackColor = true;
            this._rowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel.Controls.Add(this.comboBoxEdit54);
            this._rowPanel.Controls.Add(this.comboBoxEdit55);
            this._rowPanel.Name = "_rowPanel";
            // 
            // comboBoxEdit54
            // 
            resources.ApplyResources(this.comboBoxEdit54, "comboBoxEdit54");
            this.comboBoxEdit54.Name = "comboBoxEdit54";
            this.comboBoxEdit54.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit54.Properties.Appearance.Font")));
            this.comboBoxEdit54.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit54.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit54.Properties.Buttons"))))});
            this.comboBoxEdit54.Tag = "375";
            // 
            // comboBoxEdit55
            // 
            resources.ApplyResources(this.comboBoxEdit55, "comboBoxEdit55");
            this.comboBoxEdit55.Name = "comboBoxEdit55";
            this.comboBoxEdit55.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit55.Properties.Appearance.Font")));
            this.comboBoxEdit55.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit55.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit55.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit55.Properties.Buttons"))))});
            this.comboBoxEdit55.Tag = "376";
            // 
            // t_tablePanel
            // 
            resources.ApplyResources(this.t_tablePanel, "t_tablePanel");
            this.t_tablePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("t_tablePanel.Appearance.Font")));
            this.t_tablePanel.Appearance.Options.UseBackColor = true;
            this.t_tablePanel.Appearance.Options.UseFont = true;
            this.t_tablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel.Controls.Add(this.gridControl1);
            this.t_tablePanel.Controls.Add(this._rowPanel);
            this.t_tablePanel.Name = "t_tablePanel";
            this.t_tablePanel.SkipAndSetFirstRow = false;
            this.t_tablePanel.Tag = "101;17";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemComboBox,
            this.repositoryItemCheckEdit1});
            this.gridControl1.Tag = "24";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("gridView1.Appearance.Row.Font")));
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // repositoryItemTextEdit
            // 
            resources.ApplyResources(this.repositoryItemTextEdit, "repositoryItemTextEdit");
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // repositoryItemComboBox
            // 
            resources.ApplyResources(this.repositoryItemComboBox, "repositoryItemComboBox");
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox.Buttons"))))});
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // comboBoxEdit0
            // 
            resources.ApplyResources(this.comboBoxEdit0, "comboBoxEdit0");
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit0.Properties.Appearance.Font")));
            this.comboBoxEdit0.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit0.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit0.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit0.Properties.Buttons"))))});
            this.comboBoxEdit0.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit0.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit0.Tag = "0";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.Options.UseFont = true;
            this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit1.Properties.GlyphAlignment")));
            this.checkEdit1.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit1.Tag = "322";
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Appearance.Options.UseFont = true;
            this.checkEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit2.Properties.AutoHeight")));
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit2.Properties.GlyphAlignment")));
            this.checkEdit2.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit2.Tag = "323";
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Appearance.Options.UseFont = true;
            this.checkEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit3.Properties.AutoHeight")));
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit3.Properties.GlyphAlignment")));
            this.checkEdit3.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit3.Tag = "324";
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Appearance.Options.UseFont = true;
            this.checkEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit4.Properties.AutoHeight")));
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit4.Properties.GlyphAlignment")));
            this.checkEdit4.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit4.Tag = "325";
            // 
            // checkEdit5
            // 
            resources.ApplyResources(this.checkEdit5, "checkEdit5");
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Appearance.Options.UseFont = true;
            this.checkEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit5.Properties.AutoHeight")));
            this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            this.checkEdit5.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit5.Properties.GlyphAlignment")));
            this.checkEdit5.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit5.Tag = "326";
            // 
            // checkEdit6
            // 
            resources.ApplyResources(this.checkEdit6, "checkEdit6");
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Appearance.Options.UseFont = true;
            this.checkEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit6.Properties.AutoHeight")));
            this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
            this.checkEdit6.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit6.Properties.GlyphAlignment")));
            this.checkEdit6.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit6.Tag = "327";
            // 
            // checkEdit7
            // 
            resources.ApplyResources(this.checkEdit7, "checkEdit7");
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.Appearance.Options.UseFont = true;
            this.checkEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit7.Properties.AutoHeight")));
            this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
            this.checkEdit7.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit7.Properties.GlyphAlignment")));
            this.checkEdit7.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit7.Tag = "328";
            // 
            // checkEdit9
            // 
            resources.ApplyResources(this.checkEdit9, "checkEdit9");
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.Appearance.Options.UseFont = true;
            this.checkEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit9.Properties.AutoHeight")));
            this.checkEdit9.Properties.Caption = resources.GetString("checkEdit9.Properties.Caption");
            this.checkEdit9.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit9.Properties.GlyphAlignment")));
            this.checkEdit9.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit9.Tag = "330";
            // 
            // checkEdit10
            // 
            resources.ApplyResources(this.checkEdit10, "checkEdit10");
            this.checkEdit10.Name = "checkEdit10";
            this.checkEdit10.Properties.Appearance.Options.UseFont = true;
            this.checkEdit10.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit10.Properties.AutoHeight")));
            this.checkEdit10.Properties.Caption = resources.GetString("checkEdit10.Properties.Caption");
            this.checkEdit10.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit10.Properties.GlyphAlignment")));
            this.checkEdit10.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit10.Tag = "331";
            // 
            // checkEdit11
            // 
            resources.ApplyResources(this.checkEdit11, "checkEdit11");
            this.checkEdit11.Name = "checkEdit11";
            this.checkEdit11.Properties.Appearance.Options.UseFont = true;
            this.checkEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit11.Properties.AutoHeight")));
            this.checkEdit11.Properties.Caption = resources.GetString("checkEdit11.Properties.Caption");
            this.checkEdit11.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit11.Properties.GlyphAlignment")));
            this.checkEdit11.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit11.Tag = "332";
            // 
            // checkEdit12
            // 
            resources.ApplyResources(this.checkEdit12, "checkEdit12");
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.Appearance.Options.UseFont = true;
            this.checkEdit12.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit12.Properties.AutoHeight")));
            this.checkEdit12.Properties.Caption = resources.GetString("checkEdit12.Properties.Caption");
            this.checkEdit12.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit12.Properties.GlyphAlignment")));
            this.checkEdit12.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit12.Tag = "333";
            // 
            // checkEdit13
            // 
            resources.ApplyResources(this.checkEdit13, "checkEdit13");
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.Appearance.Options.UseFont = true;
            this.checkEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit13.Properties.AutoHeight")));
            this.checkEdit13.Properties.Caption = resources.GetString("checkEdit13.Properties.Caption");
            this.checkEdit13.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit13.Properties.GlyphAlignment")));
            this.checkEdit13.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit13.Tag = "334";
            // 
            // checkEdit14
            // 
            resources.ApplyResources(this.checkEdit14, "checkEdit14");
            this.checkEdit14.Name = "checkEdit14";
            this.checkEdit14.Properties.Appearance.Options.UseFont = true;
            this.checkEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit14.Properties.AutoHeight")));
            this.checkEdit14.Properties.Caption = resources.GetString("checkEdit14.Properties.Caption");
            this.checkEdit14.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit14.Properties.GlyphAlignment")));
            this.checkEdit14.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit14.Tag = "335";
            // 
            // checkEdit15
            // 
            resources.ApplyResources(this.checkEdit15, "checkEdit15");
            this.checkEdit15.Name = "checkEdit15";
            this.checkEdit15.Properties.Appearance.Options.UseFont = true;
            this.checkEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit15.Properties.AutoHeight")));
            this.checkEdit15.Properties.Caption = resources.GetString("checkEdit15.Properties.Caption");
            this.checkEdit15.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit15.Properties.GlyphAlignment")));
            this.checkEdit15.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit15.Tag = "336";
            // 
            // checkEdit16
            // 
            resources.ApplyResources(this.checkEdit16, "checkEdit16");
            this.checkEdit16.Name = "checkEdit16";
            this.checkEdit16.Properties.Appearance.Options.UseFont = true;
            this.checkEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit16.Properties.AutoHeight")));
            this.checkEdit16.Properties.Caption = resources.GetString("checkEdit16.Properties.Caption");
            this.checkEdit16.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit16.Properties.GlyphAlignment")));
            this.checkEdit16.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit16.Tag = "337";
            // 
            // comboBoxEdit17
            // 
            resources.ApplyResources(this.comboBoxEdit17, "comboBoxEdit17");
            this.comboBoxEdit17.Name = "comboBoxEdit17";
            this.comboBoxEdit17.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit17.Properties.Appearance.Font")));
            this.comboBoxEdit17.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit17.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit17.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit17.Properties.AutoHeight")));
            this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit17.Properties.Buttons"))))});
            this.comboBoxEdit17.Tag = "338";
            // 
            // comboBoxEdit18
            // 
            resources.ApplyResources(this.comboBoxEdit18, "comboBoxEdit18");
            this.comboBoxEdit18.Name = "comboBoxEdit18";
            this.comboBoxEdit18.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit18.Properties.Appearance.Font")));
            this.comboBoxEdit18.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit18.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit18.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit18.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit18.Properties.AutoHeight")));
            this.comboBoxEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit18.Properties.Buttons"))))});
            this.comboBoxEdit18.Tag = "339";
            // 
            // comboBoxEdit19
            // 
            resources.ApplyResources(this.comboBoxEdit19, "comboBoxEdit19");
            this.comboBoxEdit19.Name = "comboBoxEdit19";
            this.comboBoxEdit19.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit19.Properties.Appearance.Font")));
            this.comboBoxEdit19.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit19.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit19.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit19.Properties.AutoHeight")));
            this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit19.Properties.Buttons"))))});
            this.comboBoxEdit19.Tag = "340";
            // 
            // comboBoxEdit20
            // 
            resources.ApplyResources(this.comboBoxEdit20, "comboBoxEdit20");
            this.comboBoxEdit20.Name = "comboBoxEdit20";
            this.comboBoxEdit20.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit20.Properties.Appearance.Font")));
            this.comboBoxEdit20.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit20.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit20.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit20.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit20.Properties.AutoHeight")));
            this.comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit20.Properties.Buttons"))))});
            this.comboBoxEdit20.Tag = "341";
            // 
            // comboBoxEdit21
            // 
            resources.ApplyResources(this.comboBoxEdit21, "comboBoxEdit21");
            this.comboBoxEdit21.Name = "comboBoxEdit21";
            this.comboBoxEdit21.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit21.Properties.Appearance.Font")));
            this.comboBoxEdit21.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit21.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit21.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit21.Properties.AutoHeight")));
            this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit21.Properties.Buttons"))))});
            this.comboBoxEdit21.Tag = "342";
            // 
            // comboBoxEdit22
            // 
            resources.ApplyResources(this.comboBoxEdit22, "comboBoxEdit22");
            this.comboBoxEdit22.Name = "comboBoxEdit22";
            this.comboBoxEdit22.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit22.Properties.Appearance.Font")));
            this.comboBoxEdit22.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit22.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit22.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit22.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit22.Properties.AutoHeight")));
            this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit22.Properties.Buttons"))))});
            this.comboBoxEdit22.Tag = "343";
            // 
            // checkEdit24
            // 
            resources.ApplyResources(this.checkEdit24, "checkEdit24");
            this.checkEdit24.Name = "checkEdit24";
            this.checkEdit24.Properties.Appearance.Options.UseFont = true;
            this.checkEdit24.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit24.Properties.AutoHeight")));
            this.checkEdit24.Properties.Caption = resources.GetString("checkEdit24.Properties.Caption");
            this.checkEdit24.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit24.Properties.GlyphAlignment")));
            this.checkEdit24.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit24.Tag = "345";
            // 
            // checkEdit25
            // 
            resources.ApplyResources(this.checkEdit25, "checkEdit25");
            this.checkEdit25.Name = "checkEdit25";
            this.checkEdit25.Properties.Appearance.Options.UseFont = true;
            this.checkEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit25.Properties.AutoHeight")));
            this.checkEdit25.Properties.Caption = resources.GetString("checkEdit25.Properties.Caption");
            this.checkEdit25.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit25.Properties.GlyphAlignment")));
            this.checkEdit25.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit25.Tag = "346";
            // 
            // checkEdit26
            // 
            resources.ApplyResources(this.checkEdit26, "checkEdit26");
            this.checkEdit26.Name = "checkEdit26";
            this.checkEdit26.Properties.Appearance.Options.UseFont = true;
            this.checkEdit26.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit26.Properties.AutoHeight")));
            this.checkEdit26.Properties.Caption = resources.GetString("checkEdit26.Properties.Caption");
            this.checkEdit26.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit26.Properties.GlyphAlignment")));
            this.checkEdit26.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit26.Tag = "347";
            // 
            // comboBoxEdit27
            // 
            resources.ApplyResources(this.comboBoxEdit27, "comboBoxEdit27");
            this.comboBoxEdit27.Name = "comboBoxEdit27";
            this.comboBoxEdit27.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit27.Properties.Appearance.Font")));
            this.comboBoxEdit27.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit27.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit27.Properties.AutoHeight")));
            this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit27.Properties.Buttons"))))});
            this.comboBoxEdit27.Tag = "348";
            // 
            // comboBoxEdit28
            // 
            resources.ApplyResources(this.comboBoxEdit28, "comboBoxEdit28");
            this.comboBoxEdit28.Name = "comboBoxEdit28";
            this.comboBoxEdit28.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit28.Properties.Appearance.Font")));
            this.comboBoxEdit28.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit28.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit28.Properties.AutoHeight")));
            this.comboBoxEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit28.Properties.Buttons"))))});
            this.comboBoxEdit28.Tag = "349";
            // 
            // comboBoxEdit29
            // 
            resources.ApplyResources(this.comboBoxEdit29, "comboBoxEdit29");
            this.comboBoxEdit29.Name = "comboBoxEdit29";
            this.comboBoxEdit29.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit29.Properties.Appearance.Font")));
            this.comboBoxEdit29.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit29.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit29.Properties.AutoHeight")));
            this.comboBoxEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit29.Properties.Buttons"))))});
            this.comboBoxEdit29.Tag = "350";
            // 
            // comboBoxEdit23
            // 
            resources.ApplyResources(this.comboBoxEdit23, "comboBoxEdit23");
            this.comboBoxEdit23.Name = "comboBoxEdit23";
            this.comboBoxEdit23.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit23.Properties.Appearance.Font")));
            this.comboBoxEdit23.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit23.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit23.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit23.Properties.AutoHeight")));
            this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit23.Properties.Buttons"))))});
            this.comboBoxEdit23.Tag = "344";
            // 
            // comboBoxEdit30
            // 
            resources.ApplyResources(this.comboBoxEdit30, "comboBoxEdit30");
            this.comboBoxEdit30.Name = "comboBoxEdit30";
            this.comboBoxEdit30.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit30.Properties.Appearance.Font")));
            this.comboBoxEdit30.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit30.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit30.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit30.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit30.Properties.AutoHeight")));
            this.comboBoxEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit30.Properties.Buttons"))))});
            this.comboBoxEdit30.Tag = "351";
            // 
            // comboBoxEdit31
            // 
            resources.ApplyResources(this.comboBoxEdit31, "comboBoxEdit31");
            this.comboBoxEdit31.Name = "comboBoxEdit31";
            this.comboBoxEdit31.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit31.Properties.Appearance.Font")));
            this.comboBoxEdit31.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit31.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit31.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit31.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit31.Properties.AutoHeight")));
            this.comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit31.Properties.Buttons"))))});
            this.comboBoxEdit31.Tag = "352";
            // 
            // checkEdit32
            // 
            resources.ApplyResources(this.checkEdit32, "checkEdit32");
            this.checkEdit32.Name = "checkEdit32";
            this.checkEdit32.Properties.Appearance.Options.UseFont = true;
            this.checkEdit32.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit32.Properties.AutoHeight")));
            this.checkEdit32.Properties.Caption = resources.GetString("checkEdit32.Properties.Caption");
            this.checkEdit32.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit32.Properties.GlyphAlignment")));
            this.checkEdit32.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit32.Tag = "353";
            // 
            // comboBoxEdit33
            // 
            resources.ApplyResources(this.comboBoxEdit33, "comboBoxEdit33");
            this.comboBoxEdit33.Name = "comboBoxEdit33";
            this.comboBoxEdit33.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit33.Properties.Appearance.Font")));
            this.comboBoxEdit33.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit33.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit33.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit33.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit33.Properties.AutoHeight")));
            this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit33.Properties.Buttons"))))});
            this.comboBoxEdit33.Tag = "354";
            // 
            // comboBoxEdit34
            // 
            resources.ApplyResources(this.comboBoxEdit34, "comboBoxEdit34");
            this.comboBoxEdit34.Name = "comboBoxEdit34";
            this.comboBoxEdit34.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit34.Properties.Appearance.Font")));
            this.comboBoxEdit34.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit34.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit34.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit34.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit34.Properties.AutoHeight")));
            this.comboBoxEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit34.Properties.Buttons"))))});
            this.comboBoxEdit34.Tag = "355";
            // 
            // checkEdit35
            // 
            resources.ApplyResources(this.checkEdit35, "checkEdit35");
            this.checkEdit35.Name = "checkEdit35";
            this.checkEdit35.Properties.Appearance.Options.UseFont = true;
            this.checkEdit35.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit35.Properties.AutoHeight")));
            this.checkEdit35.Properties.Caption = resources.GetString("checkEdit35.Properties.Caption");
            this.checkEdit35.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit35.Properties.GlyphAlignment")));
            this.checkEdit35.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit35.Tag = "356";
            // 
            // checkEdit36
            // 
            resources.ApplyResources(this.checkEdit36, "checkEdit36");
            this.checkEdit36.Name = "checkEdit36";
            this.checkEdit36.Properties.Appearance.Options.UseFont = true;
            this.checkEdit36.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit36.Properties.AutoHeight")));
            this.checkEdit36.Properties.Caption = resources.GetString("checkEdit36.Properties.Caption");
            this.checkEdit36.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit36.Properties.GlyphAlignment")));
            this.checkEdit36.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit36.Tag = "357";
            // 
            // checkEdit37
            // 
            resources.ApplyResources(this.checkEdit37, "checkEdit37");
            this.checkEdit37.Name = "checkEdit37";
            this.checkEdit37.Properties.Appearance.Options.UseFont = true;
            this.checkEdit37.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit37.Properties.AutoHeight")));
            this.checkEdit37.Properties.Caption = resources.GetString("checkEdit37.Properties.Caption");
            this.checkEdit37.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit37.Properties.GlyphAlignment")));
            this.checkEdit37.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit37.Tag = "358";
            // 
            // checkEdit38
            // 
            resources.ApplyResources(this.checkEdit38, "checkEdit38");
            this.checkEdit38.Name = "checkEdit38";
            this.checkEdit38.Properties.Appearance.Options.UseFont = true;
            this.checkEdit38.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit38.Properties.AutoHeight")));
            this.checkEdit38.Properties.Caption = resources.GetString("checkEdit38.Properties.Caption");
            this.checkEdit38.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit38.Properties.GlyphAlignment")));
            this.checkEdit38.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit38.Tag = "359";
            // 
            // checkEdit39
            // 
            resources.ApplyResources(this.checkEdit39, "checkEdit39");
            this.checkEdit39.Name = "checkEdit39";
            this.checkEdit39.Properties.Appearance.Options.UseFont = true;
            this.checkEdit39.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit39.Properties.AutoHeight")));
            this.checkEdit39.Properties.Caption = resources.GetString("checkEdit39.Properties.Caption");
            this.checkEdit39.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit39.Properties.GlyphAlignment")));
            this.checkEdit39.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit39.Tag = "360";
            // 
            // checkEdit40
            // 
            resources.ApplyResources(this.checkEdit40, "checkEdit40");
            this.checkEdit40.Name = "checkEdit40";
            this.checkEdit40.Properties.Appearance.Options.UseFont = true;
            this.checkEdit40.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit40.Properties.AutoHeight")));
            this.checkEdit40.Properties.Caption = resources.GetString("checkEdit40.Properties.Caption");
            this.checkEdit40.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit40.Properties.GlyphAlignment")));
            this.checkEdit40.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit40.Tag = "361";
            // 
            // checkEdit41
            // 
            resources.ApplyResources(this.checkEdit41, "checkEdit41");
            this.checkEdit41.Name = "checkEdit41";
            this.checkEdit41.Properties.Appearance.Options.UseFont = true;
            this.checkEdit41.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit41.Properties.AutoHeight")));
            this.checkEdit41.Properties.Caption = resources.GetString("checkEdit41.Properties.Caption");
            this.checkEdit41.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit41.Properties.GlyphAlignment")));
            this.checkEdit41.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit41.Tag = "362";
            // 
            // comboBoxEdit42
            // 
            resources.ApplyResources(this.comboBoxEdit42, "comboBoxEdit42");
            this.comboBoxEdit42.Name = "comboBoxEdit42";
            this.comboBoxEdit42.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit42.Properties.Appearance.Font")));
            this.comboBoxEdit42.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit42.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit42.Properties.AutoHeight")));
            this.comboBoxEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit42.Properties.Buttons"))))});
            this.comboBoxEdit42.Tag = "363";
            // 
            // memoEdit43
            // 
            resources.ApplyResources(this.memoEdit43, "memoEdit43");
            this.memoEdit43.Name = "memoEdit43";
            this.memoEdit43.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit43.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEdit43.Properties.Appearance.Font")));
            this.memoEdit43.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit43.Properties.Appearance.Options.UseFont = true;
            this.memoEdit43.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit43.Tag = "364";
            // 
            // comboBoxEdit44
            // 
            resources.ApplyResources(this.comboBoxEdit44, "comboBoxEdit44");
            this.comboBoxEdit44.Name = "comboBoxEdit44";
            this.comboBoxEdit44.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit44.Properties.Appearance.Font")));
            this.comboBoxEdit44.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit44.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit44.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit44.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit44.Properties.AutoHeight")));
            this.comboBoxEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit44.Properties.Buttons"))))});
            this.comboBoxEdit44.Tag = "365";
            // 
            // comboBoxEdit45
            // 
            resources.ApplyResources(this.comboBoxEdit45, "comboBoxEdit45");
            this.comboBoxEdit45.Name = "comboBoxEdit45";
            this.comboBoxEdit45.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit45.Properties.Appearance.Font")));
            this.comboBoxEdit45.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit45.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit45.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit45.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit45.Properties.AutoHeight")));
            this.comboBoxEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit45.Properties.Buttons"))))});
            this.comboBoxEdit45.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit45.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit45.Tag = "366";
            // 
            // comboBoxEdit46
            // 
            resources.ApplyResources(this.comboBoxEdit46, "comboBoxEdit46");
            this.comboBoxEdit46.Name = "comboBoxEdit46";
            this.comboBoxEdit46.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit46.Properties.Appearance.Font")));
            this.comboBoxEdit46.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit46.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit46.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit46.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit46.Properties.AutoHeight")));
            this.comboBoxEdit46.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit46.Properties.Buttons"))))});
            this.comboBoxEdit46.Tag = "367";
            // 
            // comboBoxEdit47
            // 
            resources.ApplyResources(this.comboBoxEdit47, "comboBoxEdit47");
            this.comboBoxEdit47.Name = "comboBoxEdit47";
            this.comboBoxEdit47.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit47.Properties.Appearance.Font")));
            this.comboBoxEdit47.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit47.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit47.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit47.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit47.Properties.AutoHeight")));
            this.comboBoxEdit47.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit47.Properties.Buttons"))))});
            this.comboBoxEdit47.Tag = "368";
            // 
            // comboBoxEdit48
            // 
            resources.ApplyResources(this.comboBoxEdit48, "comboBoxEdit48");
            this.comboBoxEdit48.Name = "comboBoxEdit48";
            this.comboBoxEdit48.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit48.Properties.Appearance.Font")));
            this.comboBoxEdit48.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit48.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit48.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit48.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit48.Properties.AutoHeight")));
            this.comboBoxEdit48.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit48.Properties.Buttons"))))});
            this.comboBoxEdit48.Tag = "369";
            // 
            // comboBoxEdit49
            // 
            resources.ApplyResources(this.comboBoxEdit49, "comboBoxEdit49");
            this.comboBoxEdit49.Name = "comboBoxEdit49";
            this.comboBoxEdit49.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit49.Properties.Appearance.Font")));
            this.comboBoxEdit49.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit49.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit49.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit49.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit49.Properties.AutoHeight")));
            this.comboBoxEdit49.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit49.Properties.Buttons"))))});
            this.comboBoxEdit49.Tag = "370";
            // 
            // comboBoxEdit50
            // 
            resources.ApplyResources(this.comboBoxEdit50, "comboBoxEdit50");
            this.comboBoxEdit50.Name = "comboBoxEdit50";
            this.comboBoxEdit50.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit50.Properties.Appearance.Font")));
            this.comboBoxEdit50.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit50.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit50.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit50.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit50.Properties.AutoHeight")));
            this.comboBoxEdit50.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit50.Properties.Buttons"))))});
            this.comboBoxEdit50.Tag = "371";
            // 
            // comboBoxEdit51
            // 
            resources.ApplyResources(this.comboBoxEdit51, "comboBoxEdit51");
            this.comboBoxEdit51.Name = "comboBoxEdit51";
            this.comboBoxEdit51.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit51.Properties.Appearance.Font")));
            this.comboBoxEdit51.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit51.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit51.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit51.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit51.Properties.AutoHeight")));
            this.comboBoxEdit51.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit51.Properties.Buttons"))))});
            this.comboBoxEdit51.Tag = "372";
            // 
            // checkEdit52
            // 
            resources.ApplyResources(this.checkEdit52, "checkEdit52");
            this.checkEdit52.Name = "checkEdit52";
            this.checkEdit52.Properties.Appearance.Options.UseFont = true;
            this.checkEdit52.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit52.Properties.AutoHeight")));
            this.checkEdit52.Properties.Caption = resources.GetString("checkEdit52.Properties.Caption");
            this.checkEdit52.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit52.Properties.GlyphAlignment")));
            this.checkEdit52.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit52.Tag = "373";
            // 
            // checkEdit53
            // 
            resources.ApplyResources(this.checkEdit53, "checkEdit53");
            this.checkEdit53.Name = "checkEdit53";
            this.checkEdit53.Properties.Appearance.Options.UseFont = true;
            this.checkEdit53.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit53.Properties.AutoHeight")));
            this.checkEdit53.Properties.Caption = resources.GetString("checkEdit53.Properties.Caption");
            this.checkEdit53.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit53.Properties.GlyphAlignment")));
            this.checkEdit53.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit53.Tag = "374";
            // 
            // comboBoxEdit68
            // 
            resources.ApplyResources(this.comboBoxEdit68, "comboBoxEdit68");
            this.comboBoxEdit68.Name = "comboBoxEdit68";
            this.comboBoxEdit68.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit68.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit68.Properties.AutoHeight")));
            this.comboBoxEdit68.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit68.Properties.Buttons"))))});
            this.comboBoxEdit68.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit68.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit68.TabStop = false;
            this.comboBoxEdit68.Tag = "44";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit1.TabStop = false;
            this.comboBoxEdit1.Tag = "45";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit2.Properties.Appearance.Font")));
            this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit2.Properties.AutoHeight")));
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Tag = "517";
            // 
            // EICR_18th_2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit2);
            this.Controls.Add(this.comboBoxEdit68);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.t_tablePanel);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.checkEdit3);
            this.Controls.Add(this.checkEdit4);
            this.Controls.Add(this.checkEdit5);
            this.Controls.Add(this.checkEdit6);
            this.Controls.Add(this.checkEdit7);
            this.Controls.Add(this.checkEdit9);
            this.Controls.Add(this.checkEdit10);
            this.Controls.Add(this.checkEdit11);
            this.Controls.Add(this.checkEdit12);
            this.Controls.Add(this.checkEdit13);
            this.Controls.Add(this.checkEdit14);
            this.Controls.Add(this.checkEdit15);
            this.Controls.Add(this.checkEdit16);
            this.Controls.Add(this.comboBoxEdit17);
            this.Controls.Add(this.comboBoxEdit18);
            this.Controls.Add(this.comboBoxEdit19);
            this.Controls.Add(this.comboBoxEdit20);
            this.Controls.Add(this.comboBoxEdit21);
            this.Controls.Add(this.comboBoxEdit22);
            this.Controls.Add(this.checkEdit24);
            this.Controls.Add(this.checkEdit25);
            this.Controls.Add(this.checkEdit26);
            this.Controls.Add(this.comboBoxEdit27);
            this.Controls.Add(this.comboBoxEdit28);
            this.Controls.Add(this.comboBoxEdit29);
            this.Controls.Add(this.comboBoxEdit23);
            this.Controls.Add(this.comboBoxEdit30);
            this.Controls.Add(this.comboBoxEdit31);
            this.Controls.Add(this.checkEdit32);
            this.Controls.Add(this.comboBoxEdit33);
            this.Controls.Add(this.comboBoxEdit34);
            this.Controls.Add(this.checkEdit35);
            this.Controls.Add(this.checkEdit36);
            this.Controls.Add(this.checkEdit37);
            this.Controls.Add(this.checkEdit38);
            this.Controls.Add(this.checkEdit39);
            this.Controls.Add(this.checkEdit40);
            this.Controls.Add(this.checkEdit41);
            this.Controls.Add(this.comboBoxEdit42);
            this.Controls.Add(this.memoEdit43);
            this.Controls.Add(this.comboBoxEdit44);
            this.Controls.Add(this.comboBoxEdit45);
            this.Controls.Add(this.comboBoxEdit46);
            this.Controls.Add(this.comboBoxEdit47);
            this.Controls.Add(this.comboBoxEdit48);
            this.Controls.Add(this.comboBoxEdit49);
            this.Controls.Add(this.comboBoxEdit50);
            this.Controls.Add(this.comboBoxEdit51);
            this.Controls.Add(this.checkEdit52);
            this.Controls.Add(this.checkEdit53);
            this.Name = "EICR_18th_2";
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel)).EndInit();
            this._rowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit54.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).EndInit();
            this.t_tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit26.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit34.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit39.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit40.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit41.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit43.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit46.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit47.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit48.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit49.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit50.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit52.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit53.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit68.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
