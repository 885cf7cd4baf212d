/*
 * Defines a landscape A4 report page that edits one wizard table, with ID 1, in a grid and prints
 * it onto a PDF template. FillAndModifyPageControls runs first in the shown flow. It makes sure
 * table 1 exists in the wizard data, building its columns from the row panel and grid if needed,
 * and then loads the rows from StartIndex into the editing controls. CreateAndFillPdfPages later
 * reads that same table. It adds one template page per batch of rows until every row from
 * StartIndex on has been drawn. The page-level controls are drawn on each of those pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using WData;
using Reports.Helper;
using Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Reports.CustomControls;
using System.Drawing;

namespace Reports.GALRALIO.FenveRix
{
    /// <summary>
    /// Base PageA4Landscape supplies StartIndex, ReportPageInfo, PdfPageFilePath and
    /// PageStreamNumber used below.
    /// </summary>
    public class FenveRix_2C : PageA4Landscape
    {
        private IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6,comboBoxEdit5, comboBoxEdit4, comboBoxEdit3, comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit0, comboBoxEdit2;
        /// <summary>
        /// Container for the grid and the row template panel; both are handed together to the
        /// ReportUtils and PdfCreatorHelper table routines.
        /// </summary>
        private PanelControlEx t_tablePanel;
        /// <summary>
        /// Holds the per-row combo boxes that are passed as the row template alongside the grid.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _rowPanel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit98;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit99;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit100;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit101;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit102;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit103;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit104;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit105;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit106;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit107;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit108;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit109;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit110;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private RepositoryItemComboBox repositoryItemComboBox;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
        private Reports.CustomControls.SignaturePlaceholder signaturePlaceholder1;
        private SignaturePictureEdit _pictSignature;

        /// <summary>
        /// Designer setup must run before the base properties are set, so the controls exist for
        /// later fill and print calls.
        /// </summary>
        public FenveRix_2C()
        {
            InitializeComponent();
            // Template PDF file that this page's output is based on.
            base.PdfPageFilePath = "JalvaBex_2C.pdf";
            PageStreamNumber = "2";
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and PDF settings are in place
        /// before the page info is attached.
        /// </summary>
        public FenveRix_2C(Reports.Helper.ReportPageInfo info)
            : this()
        {
            this.ReportPageInfo = info;
            // Page caption comes from the wizard object's name; info and its WizardObject must be
            // non-null here.
            this.Text = info.WizardObject.Name;
        }

        public override void FillAndModifyPageControls()
        {
            base.FillAndModifyPageControls();
            // Looks up table 1, the same ID that CreateAndFillPdfPages reads, so both methods
            // share one data table.
            WData.WizardTable wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
            if (wizardTable == null)
            {
                // The new table gets an auto-increment column first, then columns derived from the
                // row panel and grid, then an empty data source. It is registered only after that,
                // so a half-built table is never added.
                wizardTable = new WData.WizardTable(1);
                WData.WizardTable.addAutoIncrementColumn(wizardTable.Table);
                ReportUtils.CreateColumnsInDataTable(ReportPageInfo.IReport, this, wizardTable, _rowPanel, gridControl1, gridView1, base.ReportPageInfo.IReport.CertificateDefinition);
                ReportUtils.CreateEmptyDataSource(wizardTable, t_tablePanel, gridView1);
                ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(wizardTable);
            }
            // Runs whether the table was found or just created, so the editor always reflects the
            // current rows from StartIndex.
            ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, wizardTable,
                StartIndex, t_tablePanel,
                _rowPanel, gridControl1, gridView1, base.ReportPageInfo.IReport.CertificateDefinition);
        }

        public override void CreateAndFillPdfPages(PdfSharp.Pdf.PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings)
        {
            // Local copy, so paging advances this value without changing the page's StartIndex.
            int startIndex = StartIndex;
            using (PdfCreatorHelper helper = new PdfCreatorHelper(ReportPageInfo, this))
            {
                // PDF text uses the grid's font so printed rows match the on-screen grid.
                prSettings.Font = gridControl1.Font;
                WData.WizardTable tableInfo = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);
                if (tableInfo != null)
                {
                    // Each pass adds one page. The loop ends only because generateTableTexts
                    // returns a larger index each time. If table 1 exists with no rows past
                    // StartIndex, no page is added at all.
                    while (startIndex < tableInfo.Table.Rows.Count)
                    {
                        using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this)))
                        {
                            // Returns the index of the first row not yet drawn; with StartIndex 0
                            // and 40 rows, the loop stops once this reaches 40.
                            startIndex = helper.generateTableTexts(t_tablePanel, _rowPanel, gfx, prSettings, tableInfo, startIndex);
                            // Receives the advanced index, that is, the row after the last one
                            // placed on this page.
                            helper.generatePDFTexts(this.Controls, gfx, prSettings, startIndex);
                        }
                    }
                }
                else
                {
                    // Without table 1, exactly one page with only the page-level controls is
                    // produced.
                    using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this)))
                    {
                        helper.generatePDFTexts(this.Controls, gfx, prSettings, startIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Drops the background image reference before the base class disposes.
            this.BackgroundImage = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reports.GALRALIO.FenveRix.FenveRix_2C));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            comboBoxEdit0 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            t_tablePanel = new Reports.PanelControlEx();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            _rowPanel = new DevExpress.XtraEditors.PanelControl();
            comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit98 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit99 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit107 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit106 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit100 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit101 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit102 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit103 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit104 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit105 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit108 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit109 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit110 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
            signaturePlaceholder1 = new Reports.CustomControls.SignaturePlaceholder();
            _pictSignature = new Reports.CustomControls.SignaturePictureEdit();
            (comboBoxEdit0.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit2.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (t_tablePanel as System.ComponentModel.ISupportInitialize).BeginInit();
            t_tablePanel.SuspendLayout();
            (gridControl1 as System.ComponentModel.ISupportInitialize).BeginInit();
            (gridView1 as System.ComponentModel.ISupportInitialize).BeginInit();
            (repositoryItemTextEdit as System.ComponentModel.ISupportInitialize).BeginInit();
            (repositoryItemComboBox as System.ComponentModel.ISupportInitialize).BeginInit();
            (repositoryItemCheckEdit1 as System.ComponentModel.ISupportInitialize).BeginInit();
            (_rowPanel as System.ComponentModel.ISupportInitialize).BeginInit();
            _rowPanel.SuspendLayout();
            (comboBoxEdit6.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit5.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit1.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit4.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit3.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit98.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit99.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit107.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit106.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit100.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit101.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit102.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit103.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit104.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit105.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit108.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit109.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit110.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (comboBoxEdit7.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (signaturePlaceholder1.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (_pictSignature.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // comboBoxEdit0
            // 
            resources.ApplyResources(comboBoxEdit0, "comboBoxEdit0");
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit0.Properties.Buttons"))))});
            this.comboBoxEdit0.Tag = "1";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit2.Properties.Appearance.Font")));
            this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit2.Tag = "2";
            // 
            // t_tablePanel
            // 
            this.t_tablePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel.Appearance.Options.UseBackColor = true;
            this.t_tablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel.Controls.Add(this.gridControl1);
            this.t_tablePanel.Controls.Add(this._rowPanel);
            resources.ApplyResources(this.t_tablePanel, "t_tablePanel");
            this.t_tablePanel.Name = "t_tablePanel";
            this.t_tablePanel.SkipAndSetFirstRow = true;
            this.t_tablePanel.Tag = "1;30";
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            resources.ApplyResources(this.gridControl1, "gridControl1");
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
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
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
            // _rowPanel
            // 
            this._rowPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._rowPanel.Appearance.Options.UseBackColor = true;
            this._rowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel.Controls.Add(this.comboBoxEdit6);
            this._rowPanel.Controls.Add(this.comboBoxEdit5);
            this._rowPanel.Controls.Add(this.comboBoxEdit1);
            this._rowPanel.Controls.Add(this.comboBoxEdit4);
            this._rowPanel.Controls.Add(this.comboBoxEdit3);
            this._rowPanel.Controls.Add(this.comboBoxEdit98);
            this._rowPanel.Controls.Add(this.comboBoxEdit99);
            this._rowPanel.Controls.Add(this.comboBoxEdit107);
            this._rowPanel.Controls.Add(this.comboBoxEdit106);
            this._rowPanel.Controls.Add(this.comboBoxEdit100);
            this._rowPanel.Controls.Add(this.comboBoxEdit101);
            this._rowPanel.Controls.Add(this.comboBoxEdit102);
            this._rowPanel.Controls.Add(this.comboBoxEdit103);
            this._rowPanel.Controls.Add(this.comboBoxEdit104);
            this._rowPanel.Controls.Add(this.comboBoxEdit105);
            this._rowPanel.Controls.Add(this.comboBoxEdit108);
            this._rowPanel.Controls.Add(this.comboBoxEdit109);
            this._rowPanel.Controls.Add(this.comboBoxEdit110);
            resources.ApplyResources(this._rowPanel, "_rowPanel");
            this._rowPanel.Name = "_rowPanel";
            // 
            // comboBoxEdit6
            // 
            resources.ApplyResources(this.comboBoxEdit6, "comboBoxEdit6");
            this.comboBoxEdit6.Name = "comboBoxEdit6";
            this.comboBoxEdit6.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit6.Properties.Buttons"))))});
            this.comboBoxEdit6.Tag = "226";
            // 
            // comboBoxEdit5
            // 
            resources.ApplyResources(this.comboBoxEdit5, "comboBoxEdit5");
            this.comboBoxEdit5.Name = "comboBoxEdit5";
            this.comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit5.Properties.Buttons"))))});
            this.comboBoxEdit5.Tag = "225";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Tag = "222";
            // 
            // comboBoxEdit4
            // 
            resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
            this.comboBoxEdit4.Name = "comboBoxEdit4";
            this.comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit4.Properties.Buttons"))))});
            this.comboBoxEdit4.Tag = "224";
            // 
            // comboBoxEdit3
            // 
            resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
            this.comboBoxEdit3.Tag = "223";
            // 
            // comboBoxEdit98
            // 
            resources.ApplyResources(this.comboBoxEdit98, "comboBoxEdit98");
            this.comboBoxEdit98.Name = "comboBoxEdit98";
            this.comboBoxEdit98.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit98.Properties.Buttons"))))});
            this.comboBoxEdit98.Tag = "186";
            // 
            // comboBoxEdit99
            // 
            resources.ApplyResources(this.comboBoxEdit99, "comboBoxEdit99");
            this.comboBoxEdit99.Name = "comboBoxEdit99";
            this.comboBoxEdit99.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit99.Properties.Buttons"))))});
            this.comboBoxEdit99.Tag = "187";
            // 
            // comboBoxEdit107
            // 
            resources.ApplyResources(this.comboBoxEdit107, "comboBoxEdit107");
            this.comboBoxEdit107.Name = "comboBoxEdit107";
            this.comboBoxEdit107.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit107.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit107.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit107.Properties.Buttons"))))});
            this.comboBoxEdit107.Tag = "195";
            // 
            // comboBoxEdit106
            // 
            resources.ApplyResources(this.comboBoxEdit106, "comboBoxEdit106");
            this.comboBoxEdit106.Name = "comboBoxEdit106";
            this.comboBoxEdit106.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit106.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit106.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit106.Properties.Buttons"))))});
            this.comboBoxEdit106.Tag = "194";
            // 
            // comboBoxEdit100
            // 
            resources.ApplyResources(this.comboBoxEdit100, "comboBoxEdit100");
            this.comboBoxEdit100.Name = "comboBoxEdit100";
            this.comboBoxEdit100.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit100.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit100.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit100.Properties.Buttons"))))});
            this.comboBoxEdit100.Tag = "188";
            // 
            // comboBoxEdit101
            // 
            resources.ApplyResources(this.comboBoxEdit101, "comboBoxEdit101");
            this.comboBoxEdit101.Name = "comboBoxEdit101";
            this.comboBoxEdit101.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit101.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit101.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit101.Properties.Buttons"))))});
            this.comboBoxEdit101.Tag = "189";
            // 
            // comboBoxEdit102
            // 
            resources.ApplyResources(this.comboBoxEdit102, "comboBoxEdit102");
            this.comboBoxEdit102.Name = "comboBoxEdit102";
            this.comboBoxEdit102.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit102.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit102.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit102.Properties.Buttons"))))});
            this.comboBoxEdit102.Tag = "190";
            // 
            // comboBoxEdit103
            // 
            resources.ApplyResources(this.comboBoxEdit103, "comboBoxEdit103");
            this.comboBoxEdit103.Name = "comboBoxEdit103";
            this.comboBoxEdit103.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit103.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit103.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit103.Properties.Buttons"))))});
            this.comboBoxEdit103.Tag = "191";
            // 
            // comboBoxEdit104
            // 
            resources.ApplyResources(this.comboBoxEdit104, "comboBoxEdit104");
            this.comboBoxEdit104.Name = "comboBoxEdit104";
            this.comboBoxEdit104.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit104.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit104.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit104.Properties.Buttons"))))});
            this.comboBoxEdit104.Tag = "192";
            // 
            // comboBoxEdit105
            // 
            resources.ApplyResources(this.comboBoxEdit105, "comboBoxEdit105");
            this.comboBoxEdit105.Name = "comboBoxEdit105";
            this.comboBoxEdit105.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit105.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit105.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit105.Properties.Buttons"))))});
            this.comboBoxEdit105.Tag = "193";
            // 
            // comboBoxEdit108
            // 
            resources.ApplyResources(this.comboBoxEdit108, "comboBoxEdit108");
            this.comboBoxEdit108.Name = "comboBoxEdit108";
            this.comboBoxEdit108.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit108.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit108.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit108.Properties.Buttons"))))});
            this.comboBoxEdit108.Tag = "199";
            // 
            // comboBoxEdit109
            // 
            resources.ApplyResources(this.comboBoxEdit109, "comboBoxEdit109");
            this.comboBoxEdit109.Name = "comboBoxEdit109";
            this.comboBoxEdit109.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit109.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit109.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit109.Properties.Buttons"))))});
            this.comboBoxEdit109.Tag = "197";
            // 
            // comboBoxEdit110
            // 
            resources.ApplyResources(this.comboBoxEdit110, "comboBoxEdit110");
            this.comboBoxEdit110.Name = "comboBoxEdit110";
            this.comboBoxEdit110.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit110.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit110.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit110.Properties.Buttons"))))});
            this.comboBoxEdit110.Tag = "198";
            // 
            // comboBoxEdit7
            // 
            resources.ApplyResources(this.comboBoxEdit7, "comboBoxEdit7");
            this.comboBoxEdit7.Name = "comboBoxEdit7";
            this.comboBoxEdit7.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit7.Properties.Appearance.Font")));
            this.comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit7.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit7.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit7.Properties.Buttons"))))});
            this.comboBoxEdit7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit7.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit7.Tag = "3";
            // 
            // signaturePlaceholder1
            // 
            resources.ApplyResources(signaturePlaceholder1, "signaturePlaceholder1");
            this.signaturePlaceholder1.Name = "signaturePlaceholder1";
            this.signaturePlaceholder1.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
            signaturePlaceholder1.Tag = "tbSignPlaceholder";
            // 
            // _pictSignature
            // 
            this._pictSignature.Cursor = Cursors.Default;
            resources.ApplyResources(this._pictSignature, "_pictSignature");
            this._pictSignature.Name = "_pictSignature";
            this._pictSignature.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this._pictSignature.Tag = "1001";
            // 
            // FenveRix_2C
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.signaturePlaceholder1);
            this.Controls.Add(this._pictSignature);
            this.Controls.Add(this.comboBoxEdit7);
            this.Controls.Add(this.t_tablePanel);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.comboBoxEdit2);
            this.Name = "FenveRix_2C";
            (comboBoxEdit0.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit2.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (t_tablePanel as System.ComponentModel.ISupportInitialize).EndInit();
            t_tablePanel.ResumeLayout(false);
            (gridControl1 as System.ComponentModel.ISupportInitialize).EndInit();
            (gridView1 as System.ComponentModel.ISupportInitialize).EndInit();
            (repositoryItemTextEdit as System.ComponentModel.ISupportInitialize).EndInit();
            (repositoryItemComboBox as System.ComponentModel.ISupportInitialize).EndInit();
            (repositoryItemCheckEdit1 as System.ComponentModel.ISupportInitialize).EndInit();
            (_rowPanel as System.ComponentModel.ISupportInitialize).EndInit();
            _rowPanel.ResumeLayout(false);
            (comboBoxEdit6.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit5.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit1.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit4.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit3.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit98.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit99.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit107.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit106.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit100.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit101.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit102.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit103.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit104.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit105.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit108.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit109.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit110.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (comboBoxEdit7.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (signaturePlaceholder1.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (_pictSignature.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
