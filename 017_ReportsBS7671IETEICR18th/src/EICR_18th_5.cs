/*
 * Defines one landscape A4 report page that combines fixed editors with a grid bound to a wizard
 * table, and keeps that table consistent between editing, PDF output and paging. Each of the three
 * overrides reads the table panel's Tag ("1;17") to get a table id and a row limit. They then look
 * the table up by id in the wizard object's data. FillAndModifyPageControls and
 * CreateAndFillPdfPages add a table when none exists, so whichever runs first registers it for the
 * other. CalculateContinuousPage reports overflow past the limit, and the grid's row filter hides
 * rows at or beyond it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Manager.DevHelper.AdvancedGUI;
using Manager.WindowsComponents;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Reports.CustomControls;
using Reports.Helper;
using Reports.Interfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WData;

namespace Reports.BS7671.IET.EICR_18th
{
  /// <summary>
  /// Page class whose PDF background file and stream number are fixed in the parameterless
  /// constructor; data comes from ReportPageInfo.
  /// </summary>
  public class EICR_18th_5C : PageA4Landscape
  {
    private IContainer components;
    private PanelControlEx t_tablePanel;
    private ReportGridControl gridControl1;
    private ReportGridView gridView1;
    private RepositoryItemTextEdit repositoryItemTextEdit;
    private RepositoryItemComboBox repositoryItemComboBox;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private PanelControl _rowPanel;
    private ComboBoxEdit comboBoxEdit14;
    private ComboBoxEdit comboBoxEdit7;
    private ComboBoxEdit comboBoxEdit6;
    private ComboBoxEdit comboBoxEdit5;
    private ComboBoxEdit comboBoxEdit15;
    private ComboBoxEdit comboBoxEdit16;
    private ComboBoxEdit comboBoxEdit17;
    private ComboBoxEdit comboBoxEdit18;
    private ComboBoxEdit comboBoxEdit19;
    private ComboBoxEdit comboBoxEdit20;
    private ComboBoxEdit comboBoxEdit21;
    private ComboBoxEdit comboBoxEdit22;
    private ComboBoxEdit comboBoxEdit23;
    private ComboBoxEdit comboBoxEdit24;
    private ComboBoxEdit comboBoxEdit25;
    private ComboBoxEdit comboBoxEdit26;
    private ComboBoxEdit comboBoxEdit27;
    private ComboBoxEdit comboBoxEdit28;
    private ComboBoxEdit comboBoxEdit29;
    private ComboBoxEdit comboBoxEdit30;
    private ComboBoxEdit comboBoxEdit32;
    private ComboBoxEdit comboBoxEdit33;
    private ComboBoxEdit comboBoxEdit34;
    private ComboBoxEdit comboBoxEdit35;
    private ComboBoxEdit comboBoxEdit36;
    private ComboBoxEdit comboBoxEdit13;
    private DateEdit dateEdit14;
    private ComboBoxEdit comboBoxEdit37;
    private ComboBoxEdit comboBoxEdit38;
    private ComboBoxEdit comboBoxEdit1;
    private ComboBoxEdit comboBoxEdit12;
    private ComboBoxEdit comboBoxEdit2;
    private ComboBoxEdit comboBoxEdit3;
    private ComboBoxEdit comboBoxEdit11;
    private ComboBoxEdit comboBoxEdit10;
    private ComboBoxEdit comboBoxEdit4;
    private CheckEdit checkEdit5;
    private CheckEdit checkEdit6;
    private MemoEditMWheel memoEdit7;
    private ComboBoxEdit comboBoxEdit8;
    private ComboBoxEdit comboBoxEdit9;
    private SignaturePictureEdit _pictSignature;
    private SignaturePlaceholder signaturePlaceholder1;
    private CheckEdit checkEdit1;
    private CheckEdit checkEdit2;
    private CheckEdit checkEdit3;
    private CheckEdit checkEdit4;
    private CheckEdit checkEdit7;
    /// <summary>
    /// Row cap for the grid; the initial 19 applies only until FillAndModifyPageControls replaces
    /// it with the second Tag value, 17.
    /// </summary>
    private int gridViewMaxRows = 19;

    public EICR_18th_5C()
    {
      this.InitializeComponent();
      // Set after InitializeComponent, so the designer code cannot overwrite these page settings.
      base.PdfPageFilePath = "EICR_18th_5.pdf";
      base.PageStreamNumber = "5";
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so controls exist before the page info and
    /// the title are applied.
    /// </summary>
    public EICR_18th_5C(ReportPageInfo info) : this()
    {
      base.ReportPageInfo = info;
      this.Text = info.WizardObject.Name;
    }

    public override void FillAndModifyPageControls()
    {
      base.FillAndModifyPageControls();
      // Tag must hold integers separated by ';'; with "1;17" this gives [1, 17], i.e. table id 1
      // and a limit of 17 rows. Non-numeric parts make Convert.ToInt32 throw.
      int[] tableParameters = Enumerable.ToArray<int>(from x in this.t_tablePanel.Tag.ToString().Split(new char[]
      {
        ';'
      })
      select Convert.ToInt32(x));
      WizardTable wizardTable = base.ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault((WizardTable t) => t.TableId == tableParameters[0]);
      // With no stored table for this id, TableGenerator builds one from the grid and row panel,
      // and it is added to the shared list so later lookups find it.
      if (wizardTable == null)
      {
        using (TableGenerator tableGenerator = new TableGenerator(tableParameters[0], this, this._rowPanel, this.gridControl1, this.gridView1, this.t_tablePanel))
        {
          wizardTable = tableGenerator.GenerateTable();
        }
        base.ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(wizardTable);
      }
      // Replaces the default cap so the row filter and best-fit use the Tag limit.
      this.gridViewMaxRows = tableParameters[1];
      if (wizardTable != null)
      {
        ReportUtils.createAndFillTableForEdit(base.ReportPageInfo.IReport, this, wizardTable, base.StartIndex, this.t_tablePanel, this._rowPanel, this.gridControl1, this.gridView1, base.ReportPageInfo.IReport.CertificateDefinition);
        // Limits best-fit column sizing to the same rows the filter leaves visible.
        this.gridView1.OptionsView.BestFitMaxRowCount = this.gridViewMaxRows;
      }
    }

    public override void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings)
    {
      int tableIndex = 0;
      using (PdfCreatorHelper pdfCreatorHelper = new PdfCreatorHelper(base.ReportPageInfo, this))
      {
        prSettings.Font = this.gridControl1.Font;
        int[] tableParameters = Enumerable.ToArray<int>(from x in this.t_tablePanel.Tag.ToString().Split(new char[]
        {
          ';'
        })
        select Convert.ToInt32(x));
        WizardTable wizardTable = base.ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault((WizardTable t) => t.TableId == tableParameters[0]);
        // Creates an empty table with an auto-increment column, grid-derived columns and an empty
        // data source, and registers it so repeated PDF runs reuse it.
        if (wizardTable == null)
        {
          wizardTable = new WizardTable(tableParameters[0]);
          WizardTable.addAutoIncrementColumn(wizardTable.Table);
          ReportUtils.CreateColumnsInDataTable(base.ReportPageInfo.IReport, this, wizardTable, this._rowPanel, this.gridControl1, this.gridView1, base.ReportPageInfo.IReport.CertificateDefinition);
          ReportUtils.CreateEmptyDataSource(wizardTable, this.t_tablePanel, this.gridView1);
          base.ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(wizardTable);
        }
        // The page is appended to the document; the table texts are drawn before the other
        // controls' texts, onto the same graphics.
        using (XGraphics xGraphics = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, this), XGraphicsPdfPageOptions.Append))
        {
          tableIndex = pdfCreatorHelper.generateTableTexts(this.t_tablePanel, this._rowPanel, xGraphics, prSettings, wizardTable, tableIndex);
          pdfCreatorHelper.generatePDFTexts(this.Controls, xGraphics, prSettings, base.StartIndex);
        }
      }
    }

    /// <summary>
    /// Returns true when rows overflow this page: with limit 17, 18 rows give true and 17 give
    /// false. A missing table gives false.
    /// </summary>
    public override bool CalculateContinuousPage()
    {
      int[] tableParameters = Enumerable.ToArray<int>(from x in this.t_tablePanel.Tag.ToString().Split(new char[]
      {
        ';'
      })
      select Convert.ToInt32(x));
      WizardTable wizardTable = base.ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault((WizardTable t) => t.TableId == tableParameters[0]);
      if (wizardTable == null)
      {
        return false;
      }
      int num = tableParameters[1];
      return wizardTable.Table.Rows.Count > num;
    }

    /// <summary>
    /// Rows are judged by their data-source index, so with limit 17, source rows 0 to 16 stay and
    /// row 17 onward is hidden regardless of display order.
    /// </summary>
    private void gridView1_CustomRowFilter(object sender, RowFilterEventArgs e)
    {
      if (e.ListSourceRow >= this.gridViewMaxRows)
      {
        e.Visible = false;
      }
      // Marks the event handled so the view takes e.Visible as decided here for every row.
      e.Handled = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls; numeric Tag values on editors and the "1;17" Tag on the table panel are
    /// read by the report helpers and the overrides above.
    /// </summary>
    private void InitializeComponent()
    {
      GridLevelNode gridLevelNode1 = new GridLevelNode();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(EICR_18th_5C));
      this.t_tablePanel = new PanelControlEx();
      this.gridControl1 = new ReportGridControl();
      this.gridView1 = new ReportGridView();
      this.repositoryItemTextEdit = new RepositoryItemTextEdit();
      this.repositoryItemComboBox = new RepositoryItemComboBox();
      this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
      this._rowPanel = new PanelControl();
      this.comboBoxEdit14 = new ComboBoxEdit();
      this.comboBoxEdit7 = new ComboBoxEdit();
      this.comboBoxEdit6 = new ComboBoxEdit();
      this.comboBoxEdit5 = new ComboBoxEdit();
      this.comboBoxEdit15 = new ComboBoxEdit();
      this.comboBoxEdit16 = new ComboBoxEdit();
      this.comboBoxEdit17 = new ComboBoxEdit();
      this.comboBoxEdit18 = new ComboBoxEdit();
      this.comboBoxEdit19 = new ComboBoxEdit();
      this.comboBoxEdit20 = new ComboBoxEdit();
      this.comboBoxEdit21 = new ComboBoxEdit();
      this.comboBoxEdit22 = new ComboBoxEdit();
      this.comboBoxEdit23 = new ComboBoxEdit();
      this.comboBoxEdit24 = new ComboBoxEdit();
      this.comboBoxEdit25 = new ComboBoxEdit();
      this.comboBoxEdit26 = new ComboBoxEdit();
      this.comboBoxEdit27 = new ComboBoxEdit();
      this.comboBoxEdit28 = new ComboBoxEdit();
      this.comboBoxEdit29 = new ComboBoxEdit();
      this.comboBoxEdit30 = new ComboBoxEdit();
      this.comboBoxEdit32 = new ComboBoxEdit();
      this.comboBoxEdit33 = new ComboBoxEdit();
      this.comboBoxEdit34 = new ComboBoxEdit();
      this.comboBoxEdit35 = new ComboBoxEdit();
      this.comboBoxEdit36 = new ComboBoxEdit();
      this.comboBoxEdit13 = new ComboBoxEdit();
      this.dateEdit14 = new DateEdit();
      this.comboBoxEdit37 = new ComboBoxEdit();
      this.comboBoxEdit38 = new ComboBoxEdit();
      this.comboBoxEdit1 = new ComboBoxEdit();
      this.comboBoxEdit12 = new ComboBoxEdit();
      this.comboBoxEdit2 = new ComboBoxEdit();
      this.comboBoxEdit3 = new ComboBoxEdit();
      this.comboBoxEdit11 = new ComboBoxEdit();
      this.comboBoxEdit10 = new ComboBoxEdit();
      this.comboBoxEdit4 = new ComboBoxEdit();
      this.checkEdit5 = new CheckEdit();
      this.checkEdit6 = new CheckEdit();
      this.memoEdit7 = new MemoEditMWheel();
      this.comboBoxEdit8 = new ComboBoxEdit();
      this.comboBoxEdit9 = new ComboBoxEdit();
      this._pictSignature = new SignaturePictureEdit();
      this.signaturePlaceholder1 = new SignaturePlaceholder();
      this.checkEdit1 = new CheckEdit();
      this.checkEdit2 = new CheckEdit();
      this.checkEdit3 = new CheckEdit();
      this.checkEdit4 = new CheckEdit();
      this.checkEdit7 = new CheckEdit();
      ((ISupportInitialize)(this.t_tablePanel)).BeginInit();
      this.t_tablePanel.SuspendLayout();
      ((ISupportInitialize)(this.gridControl1)).BeginInit();
      ((ISupportInitialize)(this.gridView1)).BeginInit();
      ((ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
      ((ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
      ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((ISupportInitialize)(this._rowPanel)).BeginInit();
      this._rowPanel.SuspendLayout();
      ((ISupportInitialize)(this.comboBoxEdit14.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit15.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit16.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit18.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit19.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit20.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit21.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit22.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit24.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit25.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit26.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit27.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit28.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit29.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit30.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit32.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit34.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit35.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit36.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit13.Properties)).BeginInit();
      ((ISupportInitialize)(this.dateEdit14.Properties)).BeginInit();
      ((ISupportInitialize)(this.dateEdit14.Properties.CalendarTimeProperties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit37.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit38.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit12.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit11.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit10.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
      ((ISupportInitialize)(this.memoEdit7.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit9.Properties)).BeginInit();
      ((ISupportInitialize)(this._pictSignature.Properties)).BeginInit();
      ((ISupportInitialize)(this.signaturePlaceholder1.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
      ((ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // t_tablePanel
      // 
      this.t_tablePanel.Appearance.BackColor = Color.Transparent;
      this.t_tablePanel.Appearance.Options.UseBackColor = true;
      this.t_tablePanel.BorderStyle = BorderStyles.NoBorder;
      this.t_tablePanel.Controls.Add(this.gridControl1);
      this.t_tablePanel.Controls.Add(this._rowPanel);
      resources.ApplyResources(this.t_tablePanel, "t_tablePanel");
      this.t_tablePanel.Name = "t_tablePanel";
      this.t_tablePanel.SkipAndSetFirstRow = true;
      this.t_tablePanel.Tag = "1;17";
      // 
      // gridControl1
      // 
      this.gridControl1.Cursor = Cursors.Default;
      gridLevelNode1.RelationName = "Level1";
      this.gridControl1.LevelTree.Nodes.AddRange(new GridLevelNode[] {
            gridLevelNode1});
      resources.ApplyResources(this.gridControl1, "gridControl1");
      this.gridControl1.MainView = this.gridView1;
      this.gridControl1.Name = "gridControl1";
      this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemComboBox,
            this.repositoryItemCheckEdit1});
      this.gridControl1.Tag = "24";
      this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
      // 
      // gridView1
      // 
      this.gridView1.GridControl = this.gridControl1;
      this.gridView1.HorzScrollVisibility = ScrollVisibility.Never;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
      this.gridView1.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
      this.gridView1.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;
      this.gridView1.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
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
      this.gridView1.ScrollStyle = ScrollStyleFlags.None;
      this.gridView1.VertScrollVisibility = ScrollVisibility.Never;
      this.gridView1.CustomRowFilter += new RowFilterEventHandler(this.gridView1_CustomRowFilter);
      // 
      // repositoryItemTextEdit
      // 
      resources.ApplyResources(this.repositoryItemTextEdit, "repositoryItemTextEdit");
      this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
      // 
      // repositoryItemComboBox
      // 
      resources.ApplyResources(this.repositoryItemComboBox, "repositoryItemComboBox");
      this.repositoryItemComboBox.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemComboBox.Buttons"))))});
      this.repositoryItemComboBox.Name = "repositoryItemComboBox";
      // 
      // repositoryItemCheckEdit1
      // 
      resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // _rowPanel
      // 
      this._rowPanel.Appearance.BackColor = Color.Transparent;
      this._rowPanel.Appearance.Options.UseBackColor = true;
      this._rowPanel.BorderStyle = BorderStyles.NoBorder;
      this._rowPanel.Controls.Add(this.comboBoxEdit14);
      this._rowPanel.Controls.Add(this.comboBoxEdit7);
      this._rowPanel.Controls.Add(this.comboBoxEdit6);
      this._rowPanel.Controls.Add(this.comboBoxEdit5);
      this._rowPanel.Controls.Add(this.comboBoxEdit15);
      this._rowPanel.Controls.Add(this.comboBoxEdit16);
      this._rowPanel.Controls.Add(this.comboBoxEdit17);
      this._rowPanel.Controls.Add(this.comboBoxEdit18);
      this._rowPanel.Controls.Add(this.comboBoxEdit19);
      this._rowPanel.Controls.Add(this.comboBoxEdit20);
      this._rowPanel.Controls.Add(this.comboBoxEdit21);
      this._rowPanel.Controls.Add(this.comboBoxEdit22);
      this._rowPanel.Controls.Add(this.comboBoxEdit23);
      this._rowPanel.Controls.Add(this.comboBoxEdit24);
      this._rowPanel.Controls.Add(this.comboBoxEdit25);
      this._rowPanel.Controls.Add(this.comboBoxEdit26);
      this._rowPanel.Controls.Add(this.comboBoxEdit27);
      this._rowPanel.Controls.Add(this.comboBoxEdit28);
      this._rowPanel.Controls.Add(this.comboBoxEdit29);
      this._rowPanel.Controls.Add(this.comboBoxEdit30);
      this._rowPanel.Controls.Add(this.comboBoxEdit32);
      this._rowPanel.Controls.Add(this.comboBoxEdit33);
      this._rowPanel.Controls.Add(this.comboBoxEdit34);
      this._rowPanel.Controls.Add(this.comboBoxEdit35);
      this._rowPanel.Controls.Add(this.comboBoxEdit36);
      resources.ApplyResources(this._rowPanel, "_rowPanel");
      this._rowPanel.Name = "_rowPanel";
      // 
      // comboBoxEdit14
      // 
      resources.ApplyResources(this.comboBoxEdit14, "comboBoxEdit14");
      this.comboBoxEdit14.Name = "comboBoxEdit14";
      this.comboBoxEdit14.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit14.Properties.Appearance.Font")));
      this.comboBoxEdit14.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit14.Properties.AutoHeight")));
      this.comboBoxEdit14.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit14.Properties.Buttons"))))});
      this.comboBoxEdit14.Tag = "248";
      // 
      // comboBoxEdit7
      // 
      resources.ApplyResources(this.comboBoxEdit7, "comboBoxEdit7");
      this.comboBoxEdit7.Name = "comboBoxEdit7";
      this.comboBoxEdit7.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit7.Properties.Appearance.Font")));
      this.comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit7.Properties.AutoHeight")));
      this.comboBoxEdit7.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit7.Properties.Buttons"))))});
      this.comboBoxEdit7.Tag = "249";
      // 
      // comboBoxEdit6
      // 
      resources.ApplyResources(this.comboBoxEdit6, "comboBoxEdit6");
      this.comboBoxEdit6.Name = "comboBoxEdit6";
      this.comboBoxEdit6.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit6.Properties.Appearance.Font")));
      this.comboBoxEdit6.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit6.Properties.AutoHeight")));
      this.comboBoxEdit6.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit6.Properties.Buttons"))))});
      this.comboBoxEdit6.Tag = "250";
      // 
      // comboBoxEdit5
      // 
      resources.ApplyResources(this.comboBoxEdit5, "comboBoxEdit5");
      this.comboBoxEdit5.Name = "comboBoxEdit5";
      this.comboBoxEdit5.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit5.Properties.Appearance.Font")));
      this.comboBoxEdit5.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
      this.comboBoxEdit5.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.comboBoxEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit5.Properties.AutoHeight")));
      this.comboBoxEdit5.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit5.Properties.Buttons"))))});
      this.comboBoxEdit5.Tag = "242";
      // 
      // comboBoxEdit15
      // 
      resources.ApplyResources(this.comboBoxEdit15, "comboBoxEdit15");
      this.comboBoxEdit15.Name = "comboBoxEdit15";
      this.comboBoxEdit15.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit15.Properties.Appearance.Font")));
      this.comboBoxEdit15.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit15.Properties.AutoHeight")));
      this.comboBoxEdit15.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit15.Properties.Buttons"))))});
      this.comboBoxEdit15.Tag = "226";
      // 
      // comboBoxEdit16
      // 
      resources.ApplyResources(this.comboBoxEdit16, "comboBoxEdit16");
      this.comboBoxEdit16.Name = "comboBoxEdit16";
      this.comboBoxEdit16.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit16.Properties.Appearance.Font")));
      this.comboBoxEdit16.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit16.Properties.AutoHeight")));
      this.comboBoxEdit16.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit16.Properties.Buttons"))))});
      this.comboBoxEdit16.Tag = "227";
      // 
      // comboBoxEdit17
      // 
      resources.ApplyResources(this.comboBoxEdit17, "comboBoxEdit17");
      this.comboBoxEdit17.Name = "comboBoxEdit17";
      this.comboBoxEdit17.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit17.Properties.Appearance.Font")));
      this.comboBoxEdit17.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit17.Properties.Appearance.Options.UseTextOptions = true;
      this.comboBoxEdit17.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.comboBoxEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit17.Properties.AutoHeight")));
      this.comboBoxEdit17.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit17.Properties.Buttons"))))});
      this.comboBoxEdit17.Tag = "228";
      // 
      // comboBoxEdit18
      // 
      resources.ApplyResources(this.comboBoxEdit18, "comboBoxEdit18");
      this.comboBoxEdit18.Name = "comboBoxEdit18";
      this.comboBoxEdit18.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit18.Properties.Appearance.Font")));
      this.comboBoxEdit18.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit18.Properties.Appearance.Options.UseTextOptions = true;
      this.comboBoxEdit18.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.comboBoxEdit18.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit18.Properties.AutoHeight")));
      this.comboBoxEdit18.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit18.Properties.Buttons"))))});
      this.comboBoxEdit18.Tag = "229";
      // 
      // comboBoxEdit19
      // 
      resources.ApplyResources(this.comboBoxEdit19, "comboBoxEdit19");
      this.comboBoxEdit19.Name = "comboBoxEdit19";
      this.comboBoxEdit19.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit19.Properties.Appearance.Font")));
      this.comboBoxEdit19.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit19.Properties.AutoHeight")));
      this.comboBoxEdit19.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit19.Properties.Buttons"))))});
      this.comboBoxEdit19.Tag = "230";
      // 
      // comboBoxEdit20
      // 
      resources.ApplyResources(this.comboBoxEdit20, "comboBoxEdit20");
      this.comboBoxEdit20.Name = "comboBoxEdit20";
      this.comboBoxEdit20.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit20.Properties.Appearance.Font")));
      this.comboBoxEdit20.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit20.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit20.Properties.AutoHeight")));
      this.comboBoxEdit20.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit20.Properties.Buttons"))))});
      this.comboBoxEdit20.Tag = "231";
      // 
      // comboBoxEdit21
      // 
      resources.ApplyResources(this.comboBoxEdit21, "comboBoxEdit21");
      this.comboBoxEdit21.Name = "comboBoxEdit21";
      this.comboBoxEdit21.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit21.Properties.Appearance.Font")));
      this.comboBoxEdit21.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit21.Properties.AutoHeight")));
      this.comboBoxEdit21.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit21.Properties.Buttons"))))});
      this.comboBoxEdit21.Tag = "232";
      // 
      // comboBoxEdit22
      // 
      resources.ApplyResources(this.comboBoxEdit22, "comboBoxEdit22");
      this.comboBoxEdit22.Name = "comboBoxEdit22";
      this.comboBoxEdit22.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit22.Properties.Appearance.Font")));
      this.comboBoxEdit22.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit22.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit22.Properties.AutoHeight")));
      this.comboBoxEdit22.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit22.Properties.Buttons"))))});
      this.comboBoxEdit22.Tag = "233";
      // 
      // comboBoxEdit23
      // 
      resources.ApplyResources(this.comboBoxEdit23, "comboBoxEdit23");
      this.comboBoxEdit23.Name = "comboBoxEdit23";
      this.comboBoxEdit23.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit23.Properties.Appearance.Font")));
      this.comboBoxEdit23.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit23.Properties.AutoHeight")));
      this.comboBoxEdit23.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit23.Properties.Buttons"))))});
      this.comboBoxEdit23.Tag = "234";
      // 
      // comboBoxEdit24
      // 
      resources.ApplyResources(this.comboBoxEdit24, "comboBoxEdit24");
      this.comboBoxEdit24.Name = "comboBoxEdit24";
      this.comboBoxEdit24.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit24.Properties.Appearance.Font")));
      this.comboBoxEdit24.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit24.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit24.Properties.AutoHeight")));
      this.comboBoxEdit24.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit24.Properties.Buttons"))))});
      this.comboBoxEdit24.Tag = "235";
      // 
      // comboBoxEdit25
      // 
      resources.ApplyResources(this.comboBoxEdit25, "comboBoxEdit25");
      this.comboBoxEdit25.Name = "comboBoxEdit25";
      this.comboBoxEdit25.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit25.Properties.Appearance.Font")));
      this.comboBoxEdit25.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit25.Properties.AutoHeight")));
      this.comboBoxEdit25.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit25.Properties.Buttons"))))});
      this.comboBoxEdit25.Tag = "236";
      // 
      // comboBoxEdit26
      // 
      resources.ApplyResources(this.comboBoxEdit26, "comboBoxEdit26");
      this.comboBoxEdit26.Name = "comboBoxEdit26";
      this.comboBoxEdit26.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit26.Properties.Appearance.Font")));
      this.comboBoxEdit26.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit26.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit26.Properties.AutoHeight")));
      this.comboBoxEdit26.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit26.Properties.Buttons"))))});
      this.comboBoxEdit26.Tag = "237";
      // 
      // comboBoxEdit27
      // 
      resources.ApplyResources(this.comboBoxEdit27, "comboBoxEdit27");
      this.comboBoxEdit27.Name = "comboBoxEdit27";
      this.comboBoxEdit27.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit27.Properties.Appearance.Font")));
      this.comboBoxEdit27.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit27.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit27.Properties.AutoHeight")));
      this.comboBoxEdit27.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit27.Properties.Buttons"))))});
      this.comboBoxEdit27.Tag = "238";
      // 
      // comboBoxEdit28
      // 
      resources.ApplyResources(this.comboBoxEdit28, "comboBoxEdit28");
      this.comboBoxEdit28.Name = "comboBoxEdit28";
      this.comboBoxEdit28.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit28.Properties.Appearance.Font")));
      this.comboBoxEdit28.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit28.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit28.Properties.AutoHeight")));
      this.comboBoxEdit28.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit28.Properties.Buttons"))))});
      this.comboBoxEdit28.Tag = "239";
      // 
      // comboBoxEdit29
      // 
      resources.ApplyResources(this.comboBoxEdit29, "comboBoxEdit29");
      this.comboBoxEdit29.Name = "comboBoxEdit29";
      this.comboBoxEdit29.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit29.Properties.Appearance.Font")));
      this.comboBoxEdit29.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit29.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit29.Properties.AutoHeight")));
      this.comboBoxEdit29.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit29.Properties.Buttons"))))});
      this.comboBoxEdit29.Tag = "240";
      // 
      // comboBoxEdit30
      // 
      resources.ApplyResources(this.comboBoxEdit30, "comboBoxEdit30");
      this.comboBoxEdit30.Name = "comboBoxEdit30";
      this.comboBoxEdit30.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit30.Properties.Appearance.Font")));
      this.comboBoxEdit30.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit30.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit30.Properties.AutoHeight")));
      this.comboBoxEdit30.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit30.Properties.Buttons"))))});
      this.comboBoxEdit30.Tag = "241";
      // 
      // comboBoxEdit32
      // 
      resources.ApplyResources(this.comboBoxEdit32, "comboBoxEdit32");
      this.comboBoxEdit32.Name = "comboBoxEdit32";
      this.comboBoxEdit32.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit32.Properties.Appearance.Font")));
      this.comboBoxEdit32.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit32.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit32.Properties.AutoHeight")));
      this.comboBoxEdit32.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit32.Properties.Buttons"))))});
      this.comboBoxEdit32.Tag = "243";
      // 
      // comboBoxEdit33
      // 
      resources.ApplyResources(this.comboBoxEdit33, "comboBoxEdit33");
      this.comboBoxEdit33.Name = "comboBoxEdit33";
      this.comboBoxEdit33.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit33.Properties.Appearance.Font")));
      this.comboBoxEdit33.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit33.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit33.Properties.AutoHeight")));
      this.comboBoxEdit33.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit33.Properties.Buttons"))))});
      this.comboBoxEdit33.Tag = "244";
      // 
      // comboBoxEdit34
      // 
      resources.ApplyResources(this.comboBoxEdit34, "comboBoxEdit34");
      this.comboBoxEdit34.Name = "comboBoxEdit34";
      this.comboBoxEdit34.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit34.Properties.Appearance.Font")));
      this.comboBoxEdit34.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit34.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit34.Properties.AutoHeight")));
      this.comboBoxEdit34.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit34.Properties.Buttons"))))});
      this.comboBoxEdit34.Tag = "246";
      // 
      // comboBoxEdit35
      // 
      resources.ApplyResources(this.comboBoxEdit35, "comboBoxEdit35");
      this.comboBoxEdit35.Name = "comboBoxEdit35";
      this.comboBoxEdit35.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit35.Properties.Appearance.Font")));
      this.comboBoxEdit35.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit35.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit35.Properties.AutoHeight")));
      this.comboBoxEdit35.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit35.Properties.Buttons"))))});
      this.comboBoxEdit35.Tag = "251";
      // 
      // comboBoxEdit36
      // 
      resources.ApplyResources(this.comboBoxEdit36, "comboBoxEdit36");
      this.comboBoxEdit36.Name = "comboBoxEdit36";
      this.comboBoxEdit36.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit36.Properties.Appearance.Font")));
      this.comboBoxEdit36.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit36.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit36.Properties.AutoHeight")));
      this.comboBoxEdit36.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit36.Properties.Buttons"))))});
      this.comboBoxEdit36.Tag = "247";
      // 
      // comboBoxEdit13
      // 
      resources.ApplyResources(this.comboBoxEdit13, "comboBoxEdit13");
      this.comboBoxEdit13.Name = "comboBoxEdit13";
      this.comboBoxEdit13.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit13.Properties.Appearance.Font")));
      this.comboBoxEdit13.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit13.Properties.AutoHeight")));
      this.comboBoxEdit13.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit13.Properties.Buttons"))))});
      this.comboBoxEdit13.Tag = "224";
      // 
      // dateEdit14
      // 
      resources.ApplyResources(this.dateEdit14, "dateEdit14");
      this.dateEdit14.Name = "dateEdit14";
      this.dateEdit14.Properties.Appearance.Font = ((Font)(resources.GetObject("dateEdit14.Properties.Appearance.Font")));
      this.dateEdit14.Properties.Appearance.Options.UseFont = true;
      this.dateEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit14.Properties.AutoHeight")));
      this.dateEdit14.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("dateEdit14.Properties.Buttons"))))});
      this.dateEdit14.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
      this.dateEdit14.Tag = "225";
      // 
      // comboBoxEdit37
      // 
      resources.ApplyResources(this.comboBoxEdit37, "comboBoxEdit37");
      this.comboBoxEdit37.Name = "comboBoxEdit37";
      this.comboBoxEdit37.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit37.Properties.Appearance.Options.UseTextOptions = true;
      this.comboBoxEdit37.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      this.comboBoxEdit37.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit37.Properties.AutoHeight")));
      this.comboBoxEdit37.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit37.Properties.Buttons"))))});
      this.comboBoxEdit37.TabStop = false;
      this.comboBoxEdit37.Tag = "44";
      // 
      // comboBoxEdit38
      // 
      resources.ApplyResources(this.comboBoxEdit38, "comboBoxEdit38");
      this.comboBoxEdit38.Name = "comboBoxEdit38";
      this.comboBoxEdit38.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit38.Properties.Appearance.Options.UseTextOptions = true;
      this.comboBoxEdit38.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
      this.comboBoxEdit38.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit38.Properties.AutoHeight")));
      this.comboBoxEdit38.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit38.Properties.Buttons"))))});
      this.comboBoxEdit38.TabStop = false;
      this.comboBoxEdit38.Tag = "45";
      // 
      // comboBoxEdit1
      // 
      resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
      this.comboBoxEdit1.Name = "comboBoxEdit1";
      this.comboBoxEdit1.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit1.Properties.Appearance.Font")));
      this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
      this.comboBoxEdit1.Properties.Appearance.TextOptions.VAlignment = VertAlignment.Top;
      this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
      this.comboBoxEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
      this.comboBoxEdit1.Tag = "212";
      // 
      // comboBoxEdit12
      // 
      resources.ApplyResources(this.comboBoxEdit12, "comboBoxEdit12");
      this.comboBoxEdit12.Name = "comboBoxEdit12";
      this.comboBoxEdit12.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit12.Properties.Appearance.Font")));
      this.comboBoxEdit12.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit12.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit12.Properties.AutoHeight")));
      this.comboBoxEdit12.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit12.Properties.Buttons"))))});
      this.comboBoxEdit12.Tag = "223";
      // 
      // comboBoxEdit2
      // 
      resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
      this.comboBoxEdit2.Name = "comboBoxEdit2";
      this.comboBoxEdit2.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit2.Properties.Appearance.Font")));
      this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit2.Properties.AutoHeight")));
      this.comboBoxEdit2.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
      this.comboBoxEdit2.Properties.DisplayFormat.FormatType = FormatType.Numeric;
      this.comboBoxEdit2.Properties.EditFormat.FormatType = FormatType.Numeric;
      this.comboBoxEdit2.Tag = "213";
      // 
      // comboBoxEdit3
      // 
      resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
      this.comboBoxEdit3.Name = "comboBoxEdit3";
      this.comboBoxEdit3.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit3.Properties.Appearance.Font")));
      this.comboBoxEdit3.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit3.Properties.AutoHeight")));
      this.comboBoxEdit3.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
      this.comboBoxEdit3.Tag = "214";
      // 
      // comboBoxEdit11
      // 
      resources.ApplyResources(this.comboBoxEdit11, "comboBoxEdit11");
      this.comboBoxEdit11.Name = "comboBoxEdit11";
      this.comboBoxEdit11.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit11.Properties.Appearance.Font")));
      this.comboBoxEdit11.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit11.Properties.AutoHeight")));
      this.comboBoxEdit11.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit11.Properties.Buttons"))))});
      this.comboBoxEdit11.Tag = "222";
      // 
      // comboBoxEdit10
      // 
      resources.ApplyResources(this.comboBoxEdit10, "comboBoxEdit10");
      this.comboBoxEdit10.Name = "comboBoxEdit10";
      this.comboBoxEdit10.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit10.Properties.Appearance.Font")));
      this.comboBoxEdit10.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit10.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit10.Properties.AutoHeight")));
      this.comboBoxEdit10.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit10.Properties.Buttons"))))});
      this.comboBoxEdit10.Tag = "221";
      // 
      // comboBoxEdit4
      // 
      resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
      this.comboBoxEdit4.Name = "comboBoxEdit4";
      this.comboBoxEdit4.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit4.Properties.Appearance.Font")));
      this.comboBoxEdit4.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit4.Properties.AutoHeight")));
      this.comboBoxEdit4.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit4.Properties.Buttons"))))});
      this.comboBoxEdit4.Tag = "215";
      // 
      // checkEdit5
      // 
      resources.ApplyResources(this.checkEdit5, "checkEdit5");
      this.checkEdit5.Name = "checkEdit5";
      this.checkEdit5.Properties.Appearance.Options.UseFont = true;
      this.checkEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit5.Properties.AutoHeight")));
      this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
      this.checkEdit5.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit5.Properties.GlyphAlignment")));
      this.checkEdit5.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit5.Tag = "216";
      // 
      // checkEdit6
      // 
      resources.ApplyResources(this.checkEdit6, "checkEdit6");
      this.checkEdit6.Name = "checkEdit6";
      this.checkEdit6.Properties.Appearance.Options.UseFont = true;
      this.checkEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit6.Properties.AutoHeight")));
      this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
      this.checkEdit6.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit6.Properties.GlyphAlignment")));
      this.checkEdit6.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit6.Tag = "217";
      // 
      // memoEdit7
      // 
      resources.ApplyResources(this.memoEdit7, "memoEdit7");
      this.memoEdit7.Name = "memoEdit7";
      this.memoEdit7.Properties.Appearance.BackColor = Color.White;
      this.memoEdit7.Properties.Appearance.Font = ((Font)(resources.GetObject("memoEdit7.Properties.Appearance.Font")));
      this.memoEdit7.Properties.Appearance.Options.UseBackColor = true;
      this.memoEdit7.Properties.Appearance.Options.UseFont = true;
      this.memoEdit7.Properties.ScrollBars = ScrollBars.None;
      this.memoEdit7.Tag = "218";
      // 
      // comboBoxEdit8
      // 
      resources.ApplyResources(this.comboBoxEdit8, "comboBoxEdit8");
      this.comboBoxEdit8.Name = "comboBoxEdit8";
      this.comboBoxEdit8.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit8.Properties.Appearance.Font")));
      this.comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit8.Properties.AutoHeight")));
      this.comboBoxEdit8.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit8.Properties.Buttons"))))});
      this.comboBoxEdit8.Tag = "219";
      // 
      // comboBoxEdit9
      // 
      resources.ApplyResources(this.comboBoxEdit9, "comboBoxEdit9");
      this.comboBoxEdit9.Name = "comboBoxEdit9";
      this.comboBoxEdit9.Properties.Appearance.Font = ((Font)(resources.GetObject("comboBoxEdit9.Properties.Appearance.Font")));
      this.comboBoxEdit9.Properties.Appearance.Options.UseFont = true;
      this.comboBoxEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit9.Properties.AutoHeight")));
      this.comboBoxEdit9.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit9.Properties.Buttons"))))});
      this.comboBoxEdit9.Tag = "220";
      // 
      // _pictSignature
      // 
      this._pictSignature.Cursor = Cursors.Default;
      resources.ApplyResources(this._pictSignature, "_pictSignature");
      this._pictSignature.Name = "_pictSignature";
      this._pictSignature.Properties.SizeMode = PictureSizeMode.Squeeze;
      this._pictSignature.Tag = "1001";
      // 
      // signaturePlaceholder1
      // 
      resources.ApplyResources(this.signaturePlaceholder1, "signaturePlaceholder1");
      this.signaturePlaceholder1.Name = "signaturePlaceholder1";
      this.signaturePlaceholder1.Properties.Appearance.BackColor = Color.LightYellow;
      this.signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
      this.signaturePlaceholder1.Tag = "tbSignPlaceholder";
      // 
      // checkEdit1
      // 
      resources.ApplyResources(this.checkEdit1, "checkEdit1");
      this.checkEdit1.Name = "checkEdit1";
      this.checkEdit1.Properties.Appearance.Options.UseFont = true;
      this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
      this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
      this.checkEdit1.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit1.Properties.GlyphAlignment")));
      this.checkEdit1.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit1.Tag = "518";
      // 
      // checkEdit2
      // 
      resources.ApplyResources(this.checkEdit2, "checkEdit2");
      this.checkEdit2.Name = "checkEdit2";
      this.checkEdit2.Properties.Appearance.Options.UseFont = true;
      this.checkEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit2.Properties.AutoHeight")));
      this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
      this.checkEdit2.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit2.Properties.GlyphAlignment")));
      this.checkEdit2.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit2.Tag = "519";
      // 
      // checkEdit3
      // 
      resources.ApplyResources(this.checkEdit3, "checkEdit3");
      this.checkEdit3.Name = "checkEdit3";
      this.checkEdit3.Properties.Appearance.Options.UseFont = true;
      this.checkEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit3.Properties.AutoHeight")));
      this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
      this.checkEdit3.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit3.Properties.GlyphAlignment")));
      this.checkEdit3.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit3.Tag = "520";
      // 
      // checkEdit4
      // 
      resources.ApplyResources(this.checkEdit4, "checkEdit4");
      this.checkEdit4.Name = "checkEdit4";
      this.checkEdit4.Properties.Appearance.Options.UseFont = true;
      this.checkEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit4.Properties.AutoHeight")));
      this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
      this.checkEdit4.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit4.Properties.GlyphAlignment")));
      this.checkEdit4.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit4.Tag = "521";
      // 
      // checkEdit7
      // 
      resources.ApplyResources(this.checkEdit7, "checkEdit7");
      this.checkEdit7.Name = "checkEdit7";
      this.checkEdit7.Properties.Appearance.Options.UseFont = true;
      this.checkEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit7.Properties.AutoHeight")));
      this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
      this.checkEdit7.Properties.GlyphAlignment = ((HorzAlignment)(resources.GetObject("checkEdit7.Properties.GlyphAlignment")));
      this.checkEdit7.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.checkEdit7.Tag = "522";
      // 
      // EICR_18th_5
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.checkEdit7);
      this.Controls.Add(this.checkEdit4);
      this.Controls.Add(this.checkEdit3);
      this.Controls.Add(this.checkEdit2);
      this.Controls.Add(this.checkEdit1);
      this.Controls.Add(this.signaturePlaceholder1);
      this.Controls.Add(this._pictSignature);
      this.Controls.Add(this.t_tablePanel);
      this.Controls.Add(this.comboBoxEdit13);
      this.Controls.Add(this.dateEdit14);
      this.Controls.Add(this.comboBoxEdit37);
      this.Controls.Add(this.comboBoxEdit38);
      this.Controls.Add(this.comboBoxEdit1);
      this.Controls.Add(this.comboBoxEdit12);
      this.Controls.Add(this.comboBoxEdit2);
      this.Controls.Add(this.comboBoxEdit3);
      this.Controls.Add(this.comboBoxEdit11);
      this.Controls.Add(this.comboBoxEdit10);
      this.Controls.Add(this.comboBoxEdit4);
      this.Controls.Add(this.checkEdit5);
      this.Controls.Add(this.checkEdit6);
      this.Controls.Add(this.memoEdit7);
      this.Controls.Add(this.comboBoxEdit8);
      this.Controls.Add(this.comboBoxEdit9);
      this.Name = "EICR_18th_5";
      ((ISupportInitialize)(this.t_tablePanel)).EndInit();
      this.t_tablePanel.ResumeLayout(false);
      ((ISupportInitialize)(this.gridControl1)).EndInit();
      ((ISupportInitialize)(this.gridView1)).EndInit();
      ((ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
      ((ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
      ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((ISupportInitialize)(this._rowPanel)).EndInit();
      this._rowPanel.ResumeLayout(false);
      ((ISupportInitialize)(this.comboBoxEdit14.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit7.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit6.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit15.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit16.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit18.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit19.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit20.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit21.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit22.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit24.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit25.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit26.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit27.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit28.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit29.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit30.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit32.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit34.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit35.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit36.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit13.Properties)).EndInit();
      ((ISupportInitialize)(this.dateEdit14.Properties.CalendarTimeProperties)).EndInit();
      ((ISupportInitialize)(this.dateEdit14.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit37.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit38.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit12.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit11.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit10.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
      ((ISupportInitialize)(this.memoEdit7.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit8.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit9.Properties)).EndInit();
      ((ISupportInitialize)(this._pictSignature.Properties)).EndInit();
      ((ISupportInitialize)(this.signaturePlaceholder1.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
      ((ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
