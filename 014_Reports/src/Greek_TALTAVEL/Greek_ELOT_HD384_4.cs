/*
 * Builds one page of a multi-page A4 portrait report whose grid shows a 36-row slice of wizard
 * table 103, starting at row 25 plus 36 rows for each earlier page of the same type. The
 * constructor that takes a ReportPageInfo reads the table id and rows per page from t_tablePanel's
 * Tag, retags the row template's editors from page 3's row fields, and computes StartIndex from
 * this page's position among pages of the same type. FillAndModifyPageControls and the two
 * CreateAndFillNewTable overloads build or fill the grid through ReportUtils. The CustomRowFilter
 * handler hides every row outside this page's slice. CreateAndFillPdfPages draws the table and
 * then the page texts onto a new PDF page, and CalculateContinuousPage decides whether the rows
 * need one more page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Manager;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Reports.Interfaces;
using Reports.Helper;
using WData;
using Reports.CustomControls;

namespace Reports.Greek_TALTAVEL
{
    public class Greek_ELOT_HD384_4 : PageA4Portrait
    {
        /// <summary>
        /// Written in two places: the row filter sets it to this page's index among pages of the
        /// same type, and CalculateContinuousPage sets it to the entry count it is given.
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// Rows per page. It stays 1 under the parameterless constructor and becomes 36 once the
        /// info constructor parses the table panel's Tag.
        /// </summary>
        private int rowCount = 1;
        /// <summary>
        /// Id of the wizard table this page shows, replaced from the first part of the table
        /// panel's Tag by the info constructor.
        /// </summary>
        private int tableId = 103;
        /// <summary>
        /// Index of the first table row any page of this type shows. Each later page of this type
        /// adds rowCount to it.
        /// </summary>
        private const int firstRowIndex = 25;

        #region Constructors

        public Greek_ELOT_HD384_4() : base()
        {
            InitializeComponent();

            PageStreamNumber = "4";
        }

        public Greek_ELOT_HD384_4(ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            // The page's caption comes from the wizard object's name.
            Text = info.WizardObject.Name;

            // The Tag "103;36" gives tableId 103 and rowCount 36. A Tag without a ';' part makes
            // the index [1] throw.
            tableId = Convert.ToInt32(t_tablePanel.Tag.ToString().Split(';')[0]);
            rowCount = Convert.ToInt32(t_tablePanel.Tag.ToString().Split(';')[1]);
            // A row shows the fields of page 3's rows in the row template's editors from left to right; editors
            // beyond them are left out.
            var rowEditors = _rowPanel.Controls.OfType<BaseEdit>().OrderBy(x => x.Left).ToList();
            for (int i = 0; i < rowEditors.Count; i++)
            {
                if (i < Greek_ELOT_HD384_3.RowFields.Length)
                    rowEditors[i].Tag = Greek_ELOT_HD384_3.RowFields[i].ToString();
                else
                    _rowPanel.Controls.Remove(rowEditors[i]);
            }
            // Each page 4 starts after the rows of the pages 4 before it.
            StartIndex = firstRowIndex + Math.Max(0, info.Pages.Where(x => x.CertificatePageType == GetType()).ToList().IndexOf(info)) * rowCount;
        }
        #endregion

        #region CertificatePage Members

        public override void FillAndModifyPageControls()
        {
            base.FillAndModifyPageControls();

            // FirstOrDefault yields null when the wizard data has no table with this id, and the
            // page then keeps only what the base fill produced.
            var wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => (t.TableId == tableId));
            if (wizardTable != null) { ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, wizardTable, StartIndex, t_tablePanel, _rowPanel, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition); }   
        }

        public override void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings)
        {
            // Starts at this page's first row. The table pass below returns the index the text
            // pass continues from.
            int t_startIndex = StartIndex;

            using (PdfCreatorHelper pdfHelper = new PdfCreatorHelper(ReportPageInfo, this))
            {
                // The grid's font is written into the caller's print settings before any text is
                // generated, and it stays set there after this call.
                prSettings.Font = gridControl1.Font;
                var wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => (t.TableId == tableId));

                // The PDF page is added through pdfDoc with this page as its certificate page. The
                // graphics object is disposed before the helper.
                using (XGraphics gfx = XGraphics.FromPdfPage(pdfDoc.AddPage(referencedPage, (ICertificatePage)this)))
                {
                    // Create Pdf Tables
                    t_startIndex = pdfHelper.generateTableTexts(t_tablePanel, _rowPanel, gfx, prSettings, wizardTable, t_startIndex);
                    // Create Pdf Page Texts
                    pdfHelper.generatePDFTexts(Controls, gfx, prSettings, t_startIndex);
                }
            }
        }


        /// <summary>
        /// Decides the visibility of each grid row itself, so the grid keeps only this page's
        /// slice. Example: as the second page of this type, PageCount is 1 and pageCounter is 25 +
        /// 1 * 36 = 61, so source rows 61 to 96 stay visible.
        /// </summary>
        private void gridView1_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            int pageCounter = 0;
            List<ReportPageInfo> infos = new List<ReportPageInfo>();

            // Collects the pages of this exact runtime type in document order, so IndexOf below
            // gives this page's position among them.
            foreach (ReportPageInfo info in ReportPageInfo.Pages)
            {
                if (info.CertificatePageType == GetType())
                {
                    infos.Add(info);
                }
            }

            PageCount = infos.IndexOf(ReportPageInfo);
            pageCounter = firstRowIndex + PageCount * rowCount;

            if (e.ListSourceRow < pageCounter || e.ListSourceRow >= pageCounter + rowCount)
                e.Visible = false;

            // Handled tells the grid to use this decision instead of its own filter.
            e.Handled = true;
        }

        /// <summary>
        /// Creates a new table with the given id and an auto-increment column, sets up grid columns
        /// and an empty data source, registers the table with the wizard data, and fills it from
        /// row 0. StartIndex takes the index that fillTable returns. It always returns null.
        /// </summary>
        public override CertificatePage CreateAndFillNewTable(int tableId)
        {
            WizardTable wizardTable = null;
            wizardTable = new WizardTable(tableId);
            WizardTable.addAutoIncrementColumn(wizardTable.Table);
            ReportUtils.CreateColumns(ReportPageInfo.IReport, this, wizardTable, _rowPanel, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition);
            ReportUtils.CreateEmptyDataSource(wizardTable, t_tablePanel, gridView1);
            ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(wizardTable);

            StartIndex = ReportUtils.fillTable(wizardTable, 0, t_tablePanel, _rowPanel, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition);
            return null;
        }

        public override void CreateAndFillNewTable()
        {
            // The table panel is found by name prefix and type among the page's direct controls.
            // The first match is used.
            PanelControl tablePanel = null;
            foreach (Control tPanel in Controls)
            {
                if (tPanel.Name.StartsWith("t_tablePanel") && tPanel is PanelControl)
                {
                    tablePanel = tPanel as PanelControl;
                    break;
                }
            }

            // The table id is parsed from the found panel's Tag, and the lookup expects a matching
            // table to exist, because its Table is read below.
            var wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => (t.TableId == int.Parse(((string)tablePanel.Tag).Split(';')[0])));
            ReportUtils.CreateEmptyDataSource(wizardTable, t_tablePanel, gridView1);
            // Filling starts at the table's current row count, and StartIndex takes the index
            // createAndFillTable returns.
            StartIndex = ReportUtils.createAndFillTable(ReportPageInfo.IReport, this, wizardTable,
                wizardTable.Table.Rows.Count, t_tablePanel, _rowPanel, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition);


        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws 36 evenly spaced horizontal lines across panelControl1. The spacing uses integer
        /// division: at the designed height 861, spacing is 23, so lines fall at 0, 23, up to 805.
        /// </summary>
        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {
            int height = panelControl1.Height / 36;

            var pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 0, 0, 0));

            for (int i = 0; i < 36; i++)
            {
                e.Graphics.DrawLine(pen, 0, i * height, panelControl1.Width, i * height);
            }
        }

        public override bool CalculateContinuousPage(int nextEntryCount)
        {
            // Same Tag format the info constructor parses: table id, then rows per page.
            var tableParameters = t_tablePanel.Tag.ToString().Split(';');
            WizardTable table = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => (t.TableId == Convert.ToInt32(tableParameters[0])));
            // With no matching table, no further page is needed.
            if (table == null) { return false; }
            var rowcount = Convert.ToInt32(tableParameters[1]);
            PageCount = nextEntryCount;
            // Returns true when the rows need another page: the rows after page 3 and the pages 4 before it. For
            // example, 80 rows at 36 per page with nextEntryCount 2 gives 80 > 25 + 36, so another page follows.
            return table.Table.Rows.Count > firstRowIndex + rowcount * (nextEntryCount - 1);
        }   

        #region Component Designer generated code

        /// <summary>
        /// Container for designer-created components. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates and lays out every control of the page: 17 rotated header editors, the table
        /// panel holding the grid and a 20-editor row template, a side panel of 29 editors with
        /// separate PDF locations plus labels, and three framed rotated captions. Each editor's Tag
        /// holds a field number. The table panel's Tag holds "103;36", and the grid's
        /// CustomRowFilter and the side panel's Paint are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Greek_ELOT_HD384_4));
            this.comboBoxEdit0 = new RotatedTextEdit();
            this.comboBoxEdit1 = new RotatedTextEdit();
            this.comboBoxEdit2 = new RotatedTextEdit();
            this.comboBoxEdit3 = new RotatedTextEdit();
            this.comboBoxEdit4 = new RotatedTextEdit();
            this.comboBoxEdit5 = new RotatedTextEdit();
            this.comboBoxEdit6 = new RotatedTextEdit();
            this.comboBoxEdit7 = new RotatedTextEdit();
            this.comboBoxEdit8 = new RotatedTextEdit();
            this.comboBoxEdit9 = new RotatedTextEdit();
            this.comboBoxEdit10 = new RotatedTextEdit();
            this.comboBoxEdit11 = new RotatedTextEdit();
            this.comboBoxEdit12 = new RotatedTextEdit();
            this.comboBoxEdit13 = new RotatedTextEdit();
            this.comboBoxEdit14 = new RotatedTextEdit();
            this.comboBoxEdit15 = new RotatedTextEdit();
            this.comboBoxEdit16 = new RotatedTextEdit();
            this.comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit18 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit20 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit24 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit25 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit26 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit27 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit28 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit29 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit30 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit32 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit34 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit35 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit36 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit37 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit38 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit39 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit40 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit41 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit42 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit43 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit44 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit45 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit46 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit47 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit48 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit49 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit50 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit51 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit52 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit53 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit54 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit55 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit56 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit57 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit58 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit59 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit60 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit61 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit62 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit63 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit64 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit65 = new NewLocationToPdfTextEdit();
            this.comboBoxEdit66 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit67 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit68 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.t_tablePanel = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new Manager.DevHelper.AdvancedGUI.NoScrollGridControl();
            this.gridView1 = new Manager.DevHelper.AdvancedGUI.NoScrollGridView();
            this._rowPanel = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new NoToPdfLabel();
            this.labelControl20 = new NoToPdfLabel();
            this.labelControl19 = new NoToPdfLabel();
            this.labelControl18 = new NoToPdfLabel();
            this.labelControl11 = new NoToPdfLabel();
            this.labelControl10 = new NoToPdfLabel();
            this.labelControl9 = new NoToPdfLabel();
            this.panelControl4 = new NoToPdfPanel();
            this.labelControl23 = new RotatedTextEdit();
            this.panelControl3 = new NoToPdfPanel();
            this.labelControl22 = new RotatedTextEdit();
            this.panelControl2 = new NoToPdfPanel();
            this.labelControl21 = new RotatedTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit24.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit26.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit34.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit35.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit36.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit37.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit38.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit39.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit40.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit41.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit46.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit47.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit48.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit49.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit50.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit52.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit53.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit54.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit56.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit57.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit58.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit59.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit60.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit62.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit63.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit64.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit65.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit66.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit67.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit68.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).BeginInit();
            this.t_tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel)).BeginInit();
            this._rowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl23.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelControl21.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit0
            // 
            this.comboBoxEdit0.Location = new System.Drawing.Point(184, 52);
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.NewText = "111";
            this.comboBoxEdit0.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit0.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit0.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit0.Properties.AutoHeight = false;
            this.comboBoxEdit0.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit0.RotateAngle = 270;
            this.comboBoxEdit0.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit0.TabIndex = 1;
            this.comboBoxEdit0.Tag = "111";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(216, 52);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.NewText = "112";
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit1.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit1.Properties.AutoHeight = false;
            this.comboBoxEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit1.RotateAngle = 270;
            this.comboBoxEdit1.Size = new System.Drawing.Size(25, 111);
            this.comboBoxEdit1.TabIndex = 2;
            this.comboBoxEdit1.Tag = "112";
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.Location = new System.Drawing.Point(244, 52);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.NewText = "113";
            this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit2.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit2.Properties.AutoHeight = false;
            this.comboBoxEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit2.RotateAngle = 270;
            this.comboBoxEdit2.Size = new System.Drawing.Size(23, 111);
            this.comboBoxEdit2.TabIndex = 3;
            this.comboBoxEdit2.Tag = "113";
            // 
            // comboBoxEdit3
            // 
            this.comboBoxEdit3.Location = new System.Drawing.Point(273, 52);
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.NewText = "114";
            this.comboBoxEdit3.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit3.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit3.Properties.AutoHeight = false;
            this.comboBoxEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit3.RotateAngle = 270;
            this.comboBoxEdit3.Size = new System.Drawing.Size(24, 111);
            this.comboBoxEdit3.TabIndex = 4;
            this.comboBoxEdit3.Tag = "114";
            // 
            // comboBoxEdit4
            // 
            this.comboBoxEdit4.Location = new System.Drawing.Point(299, 52);
            this.comboBoxEdit4.Name = "comboBoxEdit4";
            this.comboBoxEdit4.NewText = "115";
            this.comboBoxEdit4.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit4.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit4.Properties.AutoHeight = false;
            this.comboBoxEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit4.RotateAngle = 270;
            this.comboBoxEdit4.Size = new System.Drawing.Size(25, 111);
            this.comboBoxEdit4.TabIndex = 5;
            this.comboBoxEdit4.Tag = "115";
            // 
            // comboBoxEdit5
            // 
            this.comboBoxEdit5.Location = new System.Drawing.Point(327, 52);
            this.comboBoxEdit5.Name = "comboBoxEdit5";
            this.comboBoxEdit5.NewText = "116";
            this.comboBoxEdit5.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit5.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit5.Properties.AutoHeight = false;
            this.comboBoxEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit5.RotateAngle = 270;
            this.comboBoxEdit5.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit5.TabIndex = 6;
            this.comboBoxEdit5.Tag = "116";
            // 
            // comboBoxEdit6
            // 
            this.comboBoxEdit6.Location = new System.Drawing.Point(355, 52);
            this.comboBoxEdit6.Name = "comboBoxEdit6";
            this.comboBoxEdit6.NewText = "117";
            this.comboBoxEdit6.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit6.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit6.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit6.Properties.AutoHeight = false;
            this.comboBoxEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit6.RotateAngle = 270;
            this.comboBoxEdit6.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit6.TabIndex = 7;
            this.comboBoxEdit6.Tag = "117";
            // 
            // comboBoxEdit7
            // 
            this.comboBoxEdit7.Location = new System.Drawing.Point(385, 52);
            this.comboBoxEdit7.Name = "comboBoxEdit7";
            this.comboBoxEdit7.NewText = "118";
            this.comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit7.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit7.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit7.Properties.AutoHeight = false;
            this.comboBoxEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit7.RotateAngle = 270;
            this.comboBoxEdit7.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit7.TabIndex = 8;
            this.comboBoxEdit7.Tag = "118";
            // 
            // comboBoxEdit8
            // 
            this.comboBoxEdit8.Location = new System.Drawing.Point(413, 52);
            this.comboBoxEdit8.Name = "comboBoxEdit8";
            this.comboBoxEdit8.NewText = "119";
            this.comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit8.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit8.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit8.Properties.AutoHeight = false;
            this.comboBoxEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit8.RotateAngle = 270;
            this.comboBoxEdit8.Size = new System.Drawing.Size(26, 111);
            this.comboBoxEdit8.TabIndex = 9;
            this.comboBoxEdit8.Tag = "119";
            // 
            // comboBoxEdit9
            // 
            this.comboBoxEdit9.Location = new System.Drawing.Point(441, 52);
            this.comboBoxEdit9.Name = "comboBoxEdit9";
            this.comboBoxEdit9.NewText = "120";
            this.comboBoxEdit9.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit9.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit9.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit9.Properties.AutoHeight = false;
            this.comboBoxEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit9.RotateAngle = 270;
            this.comboBoxEdit9.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit9.TabIndex = 10;
            this.comboBoxEdit9.Tag = "120";
            // 
            // comboBoxEdit10
            // 
            this.comboBoxEdit10.Location = new System.Drawing.Point(470, 52);
            this.comboBoxEdit10.Name = "comboBoxEdit10";
            this.comboBoxEdit10.NewText = "121";
            this.comboBoxEdit10.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit10.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit10.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit10.Properties.AutoHeight = false;
            this.comboBoxEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit10.RotateAngle = 270;
            this.comboBoxEdit10.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit10.TabIndex = 11;
            this.comboBoxEdit10.Tag = "121";
            // 
            // comboBoxEdit11
            // 
            this.comboBoxEdit11.Location = new System.Drawing.Point(498, 52);
            this.comboBoxEdit11.Name = "comboBoxEdit11";
            this.comboBoxEdit11.NewText = "122";
            this.comboBoxEdit11.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit11.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit11.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit11.Properties.AutoHeight = false;
            this.comboBoxEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit11.RotateAngle = 270;
            this.comboBoxEdit11.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit11.TabIndex = 12;
            this.comboBoxEdit11.Tag = "122";
            // 
            // comboBoxEdit12
            // 
            this.comboBoxEdit12.Location = new System.Drawing.Point(527, 52);
            this.comboBoxEdit12.Name = "comboBoxEdit12";
            this.comboBoxEdit12.NewText = "123";
            this.comboBoxEdit12.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit12.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit12.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit12.Properties.AutoHeight = false;
            this.comboBoxEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit12.RotateAngle = 270;
            this.comboBoxEdit12.Size = new System.Drawing.Size(26, 111);
            this.comboBoxEdit12.TabIndex = 13;
            this.comboBoxEdit12.Tag = "123";
            // 
            // comboBoxEdit13
            // 
            this.comboBoxEdit13.Location = new System.Drawing.Point(555, 52);
            this.comboBoxEdit13.Name = "comboBoxEdit13";
            this.comboBoxEdit13.NewText = "124";
            this.comboBoxEdit13.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit13.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit13.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit13.Properties.AutoHeight = false;
            this.comboBoxEdit13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit13.RotateAngle = 270;
            this.comboBoxEdit13.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit13.TabIndex = 14;
            this.comboBoxEdit13.Tag = "124";
            // 
            // comboBoxEdit14
            // 
            this.comboBoxEdit14.Location = new System.Drawing.Point(584, 52);
            this.comboBoxEdit14.Name = "comboBoxEdit14";
            this.comboBoxEdit14.NewText = "125";
            this.comboBoxEdit14.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit14.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit14.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit14.Properties.AutoHeight = false;
            this.comboBoxEdit14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit14.RotateAngle = 270;
            this.comboBoxEdit14.Size = new System.Drawing.Size(26, 111);
            this.comboBoxEdit14.TabIndex = 15;
            this.comboBoxEdit14.Tag = "125";
            // 
            // comboBoxEdit15
            // 
            this.comboBoxEdit15.Location = new System.Drawing.Point(612, 52);
            this.comboBoxEdit15.Name = "comboBoxEdit15";
            this.comboBoxEdit15.NewText = "126";
            this.comboBoxEdit15.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit15.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit15.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit15.Properties.AutoHeight = false;
            this.comboBoxEdit15.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit15.RotateAngle = 270;
            this.comboBoxEdit15.Size = new System.Drawing.Size(27, 111);
            this.comboBoxEdit15.TabIndex = 16;
            this.comboBoxEdit15.Tag = "126";
            // 
            // comboBoxEdit16
            // 
            this.comboBoxEdit16.Location = new System.Drawing.Point(640, 52);
            this.comboBoxEdit16.Name = "comboBoxEdit16";
            this.comboBoxEdit16.NewText = "127";
            this.comboBoxEdit16.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit16.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit16.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.comboBoxEdit16.Properties.AutoHeight = false;
            this.comboBoxEdit16.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit16.RotateAngle = 270;
            this.comboBoxEdit16.Size = new System.Drawing.Size(28, 111);
            this.comboBoxEdit16.TabIndex = 17;
            this.comboBoxEdit16.Tag = "127";
            // 
            // comboBoxEdit17
            // 
            this.comboBoxEdit17.EditValue = "131";
            this.comboBoxEdit17.Location = new System.Drawing.Point(0, 43);
            this.comboBoxEdit17.Name = "comboBoxEdit17";
            this.comboBoxEdit17.Properties.AutoHeight = false;
            this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit17.Properties.NullValuePrompt = null;
            this.comboBoxEdit17.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit17.TabIndex = 0;
            this.comboBoxEdit17.Tag = "131";
            // 
            // comboBoxEdit18
            // 
            this.comboBoxEdit18.EditValue = "132";
            this.comboBoxEdit18.Location = new System.Drawing.Point(27, 43);
            this.comboBoxEdit18.Name = "comboBoxEdit18";
            this.comboBoxEdit18.Properties.AutoHeight = false;
            this.comboBoxEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit18.Properties.NullValuePrompt = null;
            this.comboBoxEdit18.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit18.TabIndex = 1;
            this.comboBoxEdit18.Tag = "132";
            // 
            // comboBoxEdit19
            // 
            this.comboBoxEdit19.EditValue = "133";
            this.comboBoxEdit19.Location = new System.Drawing.Point(56, 43);
            this.comboBoxEdit19.Name = "comboBoxEdit19";
            this.comboBoxEdit19.Properties.AutoHeight = false;
            this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit19.Properties.NullValuePrompt = null;
            this.comboBoxEdit19.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit19.TabIndex = 2;
            this.comboBoxEdit19.Tag = "133";
            // 
            // comboBoxEdit20
            // 
            this.comboBoxEdit20.EditValue = "134";
            this.comboBoxEdit20.Location = new System.Drawing.Point(84, 43);
            this.comboBoxEdit20.Name = "comboBoxEdit20";
            this.comboBoxEdit20.Properties.AutoHeight = false;
            this.comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit20.Properties.NullValuePrompt = null;
            this.comboBoxEdit20.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit20.TabIndex = 3;
            this.comboBoxEdit20.Tag = "134";
            // 
            // comboBoxEdit21
            // 
            this.comboBoxEdit21.EditValue = "135";
            this.comboBoxEdit21.Location = new System.Drawing.Point(113, 43);
            this.comboBoxEdit21.Name = "comboBoxEdit21";
            this.comboBoxEdit21.Properties.AutoHeight = false;
            this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit21.Properties.NullValuePrompt = null;
            this.comboBoxEdit21.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit21.TabIndex = 4;
            this.comboBoxEdit21.Tag = "135";
            // 
            // comboBoxEdit22
            // 
            this.comboBoxEdit22.EditValue = "136";
            this.comboBoxEdit22.Location = new System.Drawing.Point(141, 43);
            this.comboBoxEdit22.Name = "comboBoxEdit22";
            this.comboBoxEdit22.Properties.AutoHeight = false;
            this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit22.Properties.NullValuePrompt = null;
            this.comboBoxEdit22.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit22.TabIndex = 5;
            this.comboBoxEdit22.Tag = "136";
            // 
            // comboBoxEdit23
            // 
            this.comboBoxEdit23.EditValue = "137";
            this.comboBoxEdit23.Location = new System.Drawing.Point(170, 43);
            this.comboBoxEdit23.Name = "comboBoxEdit23";
            this.comboBoxEdit23.Properties.AutoHeight = false;
            this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit23.Properties.NullValuePrompt = null;
            this.comboBoxEdit23.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit23.TabIndex = 6;
            this.comboBoxEdit23.Tag = "137";
            // 
            // comboBoxEdit24
            // 
            this.comboBoxEdit24.EditValue = "138";
            this.comboBoxEdit24.Location = new System.Drawing.Point(199, 43);
            this.comboBoxEdit24.Name = "comboBoxEdit24";
            this.comboBoxEdit24.Properties.AutoHeight = false;
            this.comboBoxEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit24.Properties.NullValuePrompt = null;
            this.comboBoxEdit24.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit24.TabIndex = 7;
            this.comboBoxEdit24.Tag = "138";
            // 
            // comboBoxEdit25
            // 
            this.comboBoxEdit25.EditValue = "139";
            this.comboBoxEdit25.Location = new System.Drawing.Point(227, 43);
            this.comboBoxEdit25.Name = "comboBoxEdit25";
            this.comboBoxEdit25.Properties.AutoHeight = false;
            this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit25.Properties.NullValuePrompt = null;
            this.comboBoxEdit25.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit25.TabIndex = 8;
            this.comboBoxEdit25.Tag = "139";
            // 
            // comboBoxEdit26
            // 
            this.comboBoxEdit26.EditValue = "140";
            this.comboBoxEdit26.Location = new System.Drawing.Point(255, 43);
            this.comboBoxEdit26.Name = "comboBoxEdit26";
            this.comboBoxEdit26.Properties.AutoHeight = false;
            this.comboBoxEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit26.Properties.NullValuePrompt = null;
            this.comboBoxEdit26.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit26.TabIndex = 9;
            this.comboBoxEdit26.Tag = "140";
            // 
            // comboBoxEdit27
            // 
            this.comboBoxEdit27.EditValue = "141";
            this.comboBoxEdit27.Location = new System.Drawing.Point(284, 43);
            this.comboBoxEdit27.Name = "comboBoxEdit27";
            this.comboBoxEdit27.Properties.AutoHeight = false;
            this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit27.Properties.NullValuePrompt = null;
            this.comboBoxEdit27.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit27.TabIndex = 10;
            this.comboBoxEdit27.Tag = "141";
            // 
            // comboBoxEdit28
            // 
            this.comboBoxEdit28.EditValue = "142";
            this.comboBoxEdit28.Location = new System.Drawing.Point(312, 43);
            this.comboBoxEdit28.Name = "comboBoxEdit28";
            this.comboBoxEdit28.Properties.AutoHeight = false;
            this.comboBoxEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit28.Properties.NullValuePrompt = null;
            this.comboBoxEdit28.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit28.TabIndex = 11;
            this.comboBoxEdit28.Tag = "142";
            // 
            // comboBoxEdit29
            // 
            this.comboBoxEdit29.EditValue = "143";
            this.comboBoxEdit29.Location = new System.Drawing.Point(341, 43);
            this.comboBoxEdit29.Name = "comboBoxEdit29";
            this.comboBoxEdit29.Properties.AutoHeight = false;
            this.comboBoxEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit29.Properties.NullValuePrompt = null;
            this.comboBoxEdit29.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit29.TabIndex = 12;
            this.comboBoxEdit29.Tag = "143";
            // 
            // comboBoxEdit30
            // 
            this.comboBoxEdit30.EditValue = "144";
            this.comboBoxEdit30.Location = new System.Drawing.Point(369, 43);
            this.comboBoxEdit30.Name = "comboBoxEdit30";
            this.comboBoxEdit30.Properties.AutoHeight = false;
            this.comboBoxEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit30.Properties.NullValuePrompt = null;
            this.comboBoxEdit30.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit30.TabIndex = 13;
            this.comboBoxEdit30.Tag = "144";
            // 
            // comboBoxEdit31
            // 
            this.comboBoxEdit31.EditValue = "145";
            this.comboBoxEdit31.Location = new System.Drawing.Point(399, 43);
            this.comboBoxEdit31.Name = "comboBoxEdit31";
            this.comboBoxEdit31.Properties.AutoHeight = false;
            this.comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit31.Properties.NullValuePrompt = null;
            this.comboBoxEdit31.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit31.TabIndex = 14;
            this.comboBoxEdit31.Tag = "145";
            // 
            // comboBoxEdit32
            // 
            this.comboBoxEdit32.EditValue = "146";
            this.comboBoxEdit32.Location = new System.Drawing.Point(426, 43);
            this.comboBoxEdit32.Name = "comboBoxEdit32";
            this.comboBoxEdit32.Properties.AutoHeight = false;
            this.comboBoxEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit32.Properties.NullValuePrompt = null;
            this.comboBoxEdit32.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit32.TabIndex = 15;
            this.comboBoxEdit32.Tag = "146";
            // 
            // comboBoxEdit33
            // 
            this.comboBoxEdit33.EditValue = "147";
            this.comboBoxEdit33.Location = new System.Drawing.Point(454, 43);
            this.comboBoxEdit33.Name = "comboBoxEdit33";
            this.comboBoxEdit33.Properties.AutoHeight = false;
            this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit33.Properties.NullValuePrompt = null;
            this.comboBoxEdit33.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit33.TabIndex = 16;
            this.comboBoxEdit33.Tag = "147";
            // 
            // comboBoxEdit34
            // 
            this.comboBoxEdit34.EditValue = "148";
            this.comboBoxEdit34.Location = new System.Drawing.Point(482, 43);
            this.comboBoxEdit34.Name = "comboBoxEdit34";
            this.comboBoxEdit34.Properties.AutoHeight = false;
            this.comboBoxEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit34.Properties.NullValuePrompt = null;
            this.comboBoxEdit34.Size = new System.Drawing.Size(29, 20);
            this.comboBoxEdit34.TabIndex = 17;
            this.comboBoxEdit34.Tag = "148";
            // 
            // comboBoxEdit35
            // 
            this.comboBoxEdit35.EditValue = "149";
            this.comboBoxEdit35.Location = new System.Drawing.Point(510, 43);
            this.comboBoxEdit35.Name = "comboBoxEdit35";
            this.comboBoxEdit35.Properties.AutoHeight = false;
            this.comboBoxEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit35.Properties.NullValuePrompt = null;
            this.comboBoxEdit35.Size = new System.Drawing.Size(28, 20);
            this.comboBoxEdit35.TabIndex = 18;
            this.comboBoxEdit35.Tag = "149";
            // 
            // comboBoxEdit36
            // 
            this.comboBoxEdit36.EditValue = "150";
            this.comboBoxEdit36.Location = new System.Drawing.Point(541, 43);
            this.comboBoxEdit36.Name = "comboBoxEdit36";
            this.comboBoxEdit36.Properties.AutoHeight = false;
            this.comboBoxEdit36.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit36.Properties.NullValuePrompt = null;
            this.comboBoxEdit36.Size = new System.Drawing.Size(40, 20);
            this.comboBoxEdit36.TabIndex = 19;
            this.comboBoxEdit36.Tag = "150";
            // 
            // comboBoxEdit37
            // 
            this.comboBoxEdit37.EditValue = "234";
            this.comboBoxEdit37.Location = new System.Drawing.Point(38, 26);
            this.comboBoxEdit37.Name = "comboBoxEdit37";
            this.comboBoxEdit37.PdfLocation = new System.Drawing.Point(42, 32);
            this.comboBoxEdit37.Properties.AutoHeight = false;
            this.comboBoxEdit37.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit37.Properties.NullValuePrompt = null;
            this.comboBoxEdit37.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit37.TabIndex = 18;
            this.comboBoxEdit37.Tag = "234";
            // 
            // comboBoxEdit38
            // 
            this.comboBoxEdit38.EditValue = "235";
            this.comboBoxEdit38.Location = new System.Drawing.Point(38, 49);
            this.comboBoxEdit38.Name = "comboBoxEdit38";
            this.comboBoxEdit38.PdfLocation = new System.Drawing.Point(42, 58);
            this.comboBoxEdit38.Properties.AutoHeight = false;
            this.comboBoxEdit38.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit38.Properties.NullValuePrompt = null;
            this.comboBoxEdit38.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit38.TabIndex = 19;
            this.comboBoxEdit38.Tag = "235";
            // 
            // comboBoxEdit39
            // 
            this.comboBoxEdit39.EditValue = "236";
            this.comboBoxEdit39.Location = new System.Drawing.Point(38, 73);
            this.comboBoxEdit39.Name = "comboBoxEdit39";
            this.comboBoxEdit39.PdfLocation = new System.Drawing.Point(42, 84);
            this.comboBoxEdit39.Properties.AutoHeight = false;
            this.comboBoxEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit39.Properties.NullValuePrompt = null;
            this.comboBoxEdit39.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit39.TabIndex = 20;
            this.comboBoxEdit39.Tag = "236";
            // 
            // comboBoxEdit40
            // 
            this.comboBoxEdit40.EditValue = "237";
            this.comboBoxEdit40.Location = new System.Drawing.Point(38, 96);
            this.comboBoxEdit40.Name = "comboBoxEdit40";
            this.comboBoxEdit40.PdfLocation = new System.Drawing.Point(42, 109);
            this.comboBoxEdit40.Properties.AutoHeight = false;
            this.comboBoxEdit40.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit40.Properties.NullValuePrompt = null;
            this.comboBoxEdit40.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit40.TabIndex = 21;
            this.comboBoxEdit40.Tag = "237";
            // 
            // comboBoxEdit41
            // 
            this.comboBoxEdit41.EditValue = "238";
            this.comboBoxEdit41.Location = new System.Drawing.Point(38, 119);
            this.comboBoxEdit41.Name = "comboBoxEdit41";
            this.comboBoxEdit41.PdfLocation = new System.Drawing.Point(42, 135);
            this.comboBoxEdit41.Properties.AutoHeight = false;
            this.comboBoxEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit41.Properties.NullValuePrompt = null;
            this.comboBoxEdit41.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit41.TabIndex = 22;
            this.comboBoxEdit41.Tag = "238";
            // 
            // comboBoxEdit42
            // 
            this.comboBoxEdit42.EditValue = "239";
            this.comboBoxEdit42.Location = new System.Drawing.Point(38, 142);
            this.comboBoxEdit42.Name = "comboBoxEdit42";
            this.comboBoxEdit42.PdfLocation = new System.Drawing.Point(42, 161);
            this.comboBoxEdit42.Properties.AutoHeight = false;
            this.comboBoxEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit42.Properties.NullValuePrompt = null;
            this.comboBoxEdit42.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit42.TabIndex = 23;
            this.comboBoxEdit42.Tag = "239";
            // 
            // comboBoxEdit43
            // 
            this.comboBoxEdit43.EditValue = "240";
            this.comboBoxEdit43.Location = new System.Drawing.Point(38, 166);
            this.comboBoxEdit43.Name = "comboBoxEdit43";
            this.comboBoxEdit43.PdfLocation = new System.Drawing.Point(42, 187);
            this.comboBoxEdit43.Properties.AutoHeight = false;
            this.comboBoxEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit43.Properties.NullValuePrompt = null;
            this.comboBoxEdit43.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit43.TabIndex = 24;
            this.comboBoxEdit43.Tag = "240";
            // 
            // comboBoxEdit44
            // 
            this.comboBoxEdit44.EditValue = "241";
            this.comboBoxEdit44.Location = new System.Drawing.Point(38, 189);
            this.comboBoxEdit44.Name = "comboBoxEdit44";
            this.comboBoxEdit44.PdfLocation = new System.Drawing.Point(42, 213);
            this.comboBoxEdit44.Properties.AutoHeight = false;
            this.comboBoxEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit44.Properties.NullValuePrompt = null;
            this.comboBoxEdit44.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit44.TabIndex = 25;
            this.comboBoxEdit44.Tag = "241";
            // 
            // comboBoxEdit45
            // 
            this.comboBoxEdit45.EditValue = "242";
            this.comboBoxEdit45.Location = new System.Drawing.Point(38, 282);
            this.comboBoxEdit45.Name = "comboBoxEdit45";
            this.comboBoxEdit45.PdfLocation = new System.Drawing.Point(42, 316);
            this.comboBoxEdit45.Properties.AutoHeight = false;
            this.comboBoxEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit45.Properties.NullValuePrompt = null;
            this.comboBoxEdit45.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit45.TabIndex = 26;
            this.comboBoxEdit45.Tag = "242";
            // 
            // comboBoxEdit46
            // 
            this.comboBoxEdit46.EditValue = "243";
            this.comboBoxEdit46.Location = new System.Drawing.Point(38, 305);
            this.comboBoxEdit46.Name = "comboBoxEdit46";
            this.comboBoxEdit46.PdfLocation = new System.Drawing.Point(42, 342);
            this.comboBoxEdit46.Properties.AutoHeight = false;
            this.comboBoxEdit46.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit46.Properties.NullValuePrompt = null;
            this.comboBoxEdit46.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit46.TabIndex = 27;
            this.comboBoxEdit46.Tag = "243";
            // 
            // comboBoxEdit47
            // 
            this.comboBoxEdit47.EditValue = "244";
            this.comboBoxEdit47.Location = new System.Drawing.Point(38, 328);
            this.comboBoxEdit47.Name = "comboBoxEdit47";
            this.comboBoxEdit47.PdfLocation = new System.Drawing.Point(42, 376);
            this.comboBoxEdit47.Properties.AutoHeight = false;
            this.comboBoxEdit47.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit47.Properties.NullValuePrompt = null;
            this.comboBoxEdit47.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit47.TabIndex = 28;
            this.comboBoxEdit47.Tag = "244";
            // 
            // comboBoxEdit48
            // 
            this.comboBoxEdit48.EditValue = "245";
            this.comboBoxEdit48.Location = new System.Drawing.Point(38, 351);
            this.comboBoxEdit48.Name = "comboBoxEdit48";
            this.comboBoxEdit48.PdfLocation = new System.Drawing.Point(42, 393);
            this.comboBoxEdit48.Properties.AutoHeight = false;
            this.comboBoxEdit48.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit48.Properties.NullValuePrompt = null;
            this.comboBoxEdit48.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit48.TabIndex = 29;
            this.comboBoxEdit48.Tag = "245";
            // 
            // comboBoxEdit49
            // 
            this.comboBoxEdit49.EditValue = "246";
            this.comboBoxEdit49.Location = new System.Drawing.Point(38, 375);
            this.comboBoxEdit49.Name = "comboBoxEdit49";
            this.comboBoxEdit49.PdfLocation = new System.Drawing.Point(42, 419);
            this.comboBoxEdit49.Properties.AutoHeight = false;
            this.comboBoxEdit49.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit49.Properties.NullValuePrompt = null;
            this.comboBoxEdit49.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit49.TabIndex = 30;
            this.comboBoxEdit49.Tag = "246";
            // 
            // comboBoxEdit50
            // 
            this.comboBoxEdit50.EditValue = "247";
            this.comboBoxEdit50.Location = new System.Drawing.Point(38, 398);
            this.comboBoxEdit50.Name = "comboBoxEdit50";
            this.comboBoxEdit50.PdfLocation = new System.Drawing.Point(42, 445);
            this.comboBoxEdit50.Properties.AutoHeight = false;
            this.comboBoxEdit50.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit50.Properties.NullValuePrompt = null;
            this.comboBoxEdit50.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit50.TabIndex = 31;
            this.comboBoxEdit50.Tag = "247";
            // 
            // comboBoxEdit51
            // 
            this.comboBoxEdit51.EditValue = "248";
            this.comboBoxEdit51.Location = new System.Drawing.Point(38, 421);
            this.comboBoxEdit51.Name = "comboBoxEdit51";
            this.comboBoxEdit51.PdfLocation = new System.Drawing.Point(42, 471);
            this.comboBoxEdit51.Properties.AutoHeight = false;
            this.comboBoxEdit51.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit51.Properties.NullValuePrompt = null;
            this.comboBoxEdit51.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit51.TabIndex = 32;
            this.comboBoxEdit51.Tag = "248";
            // 
            // comboBoxEdit52
            // 
            this.comboBoxEdit52.EditValue = "249";
            this.comboBoxEdit52.Location = new System.Drawing.Point(38, 444);
            this.comboBoxEdit52.Name = "comboBoxEdit52";
            this.comboBoxEdit52.PdfLocation = new System.Drawing.Point(42, 496);
            this.comboBoxEdit52.Properties.AutoHeight = false;
            this.comboBoxEdit52.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit52.Properties.NullValuePrompt = null;
            this.comboBoxEdit52.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit52.TabIndex = 33;
            this.comboBoxEdit52.Tag = "249";
            // 
            // comboBoxEdit53
            // 
            this.comboBoxEdit53.EditValue = "250";
            this.comboBoxEdit53.Location = new System.Drawing.Point(38, 468);
            this.comboBoxEdit53.Name = "comboBoxEdit53";
            this.comboBoxEdit53.PdfLocation = new System.Drawing.Point(42, 522);
            this.comboBoxEdit53.Properties.AutoHeight = false;
            this.comboBoxEdit53.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit53.Properties.NullValuePrompt = null;
            this.comboBoxEdit53.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit53.TabIndex = 34;
            this.comboBoxEdit53.Tag = "250";
            // 
            // comboBoxEdit54
            // 
            this.comboBoxEdit54.EditValue = "251";
            this.comboBoxEdit54.Location = new System.Drawing.Point(38, 491);
            this.comboBoxEdit54.Name = "comboBoxEdit54";
            this.comboBoxEdit54.PdfLocation = new System.Drawing.Point(42, 548);
            this.comboBoxEdit54.Properties.AutoHeight = false;
            this.comboBoxEdit54.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit54.Properties.NullValuePrompt = null;
            this.comboBoxEdit54.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit54.TabIndex = 35;
            this.comboBoxEdit54.Tag = "251";
            // 
            // comboBoxEdit55
            // 
            this.comboBoxEdit55.EditValue = "252";
            this.comboBoxEdit55.Location = new System.Drawing.Point(38, 514);
            this.comboBoxEdit55.Name = "comboBoxEdit55";
            this.comboBoxEdit55.PdfLocation = new System.Drawing.Point(42, 573);
            this.comboBoxEdit55.Properties.AutoHeight = false;
            this.comboBoxEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit55.Properties.NullValuePrompt = null;
            this.comboBoxEdit55.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit55.TabIndex = 36;
            this.comboBoxEdit55.Tag = "252";
            // 
            // comboBoxEdit56
            // 
            this.comboBoxEdit56.EditValue = "253";
            this.comboBoxEdit56.Location = new System.Drawing.Point(38, 537);
            this.comboBoxEdit56.Name = "comboBoxEdit56";
            this.comboBoxEdit56.PdfLocation = new System.Drawing.Point(42, 600);
            this.comboBoxEdit56.Properties.AutoHeight = false;
            this.comboBoxEdit56.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit56.Properties.NullValuePrompt = null;
            this.comboBoxEdit56.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit56.TabIndex = 37;
            this.comboBoxEdit56.Tag = "253";
            // 
            // comboBoxEdit57
            // 
            this.comboBoxEdit57.EditValue = "254";
            this.comboBoxEdit57.Location = new System.Drawing.Point(38, 561);
            this.comboBoxEdit57.Name = "comboBoxEdit57";
            this.comboBoxEdit57.PdfLocation = new System.Drawing.Point(42, 625);
            this.comboBoxEdit57.Properties.AutoHeight = false;
            this.comboBoxEdit57.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit57.Properties.NullValuePrompt = null;
            this.comboBoxEdit57.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit57.TabIndex = 38;
            this.comboBoxEdit57.Tag = "254";
            // 
            // comboBoxEdit58
            // 
            this.comboBoxEdit58.EditValue = "255";
            this.comboBoxEdit58.Location = new System.Drawing.Point(38, 584);
            this.comboBoxEdit58.Name = "comboBoxEdit58";
            this.comboBoxEdit58.PdfLocation = new System.Drawing.Point(42, 651);
            this.comboBoxEdit58.Properties.AutoHeight = false;
            this.comboBoxEdit58.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit58.Properties.NullValuePrompt = null;
            this.comboBoxEdit58.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit58.TabIndex = 39;
            this.comboBoxEdit58.Tag = "255";
            // 
            // comboBoxEdit59
            // 
            this.comboBoxEdit59.EditValue = "256";
            this.comboBoxEdit59.Location = new System.Drawing.Point(38, 607);
            this.comboBoxEdit59.Name = "comboBoxEdit59";
            this.comboBoxEdit59.PdfLocation = new System.Drawing.Point(42, 677);
            this.comboBoxEdit59.Properties.AutoHeight = false;
            this.comboBoxEdit59.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit59.Properties.NullValuePrompt = null;
            this.comboBoxEdit59.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit59.TabIndex = 40;
            this.comboBoxEdit59.Tag = "256";
            // 
            // comboBoxEdit60
            // 
            this.comboBoxEdit60.EditValue = "257";
            this.comboBoxEdit60.Location = new System.Drawing.Point(38, 631);
            this.comboBoxEdit60.Name = "comboBoxEdit60";
            this.comboBoxEdit60.PdfLocation = new System.Drawing.Point(42, 703);
            this.comboBoxEdit60.Properties.AutoHeight = false;
            this.comboBoxEdit60.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit60.Properties.NullValuePrompt = null;
            this.comboBoxEdit60.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit60.TabIndex = 41;
            this.comboBoxEdit60.Tag = "257";
            // 
            // comboBoxEdit61
            // 
            this.comboBoxEdit61.EditValue = "258";
            this.comboBoxEdit61.Location = new System.Drawing.Point(38, 655);
            this.comboBoxEdit61.Name = "comboBoxEdit61";
            this.comboBoxEdit61.PdfLocation = new System.Drawing.Point(42, 729);
            this.comboBoxEdit61.Properties.AutoHeight = false;
            this.comboBoxEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit61.Properties.NullValuePrompt = null;
            this.comboBoxEdit61.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit61.TabIndex = 42;
            this.comboBoxEdit61.Tag = "258";
            // 
            // comboBoxEdit62
            // 
            this.comboBoxEdit62.EditValue = "259";
            this.comboBoxEdit62.Location = new System.Drawing.Point(38, 678);
            this.comboBoxEdit62.Name = "comboBoxEdit62";
            this.comboBoxEdit62.PdfLocation = new System.Drawing.Point(42, 754);
            this.comboBoxEdit62.Properties.AutoHeight = false;
            this.comboBoxEdit62.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit62.Properties.NullValuePrompt = null;
            this.comboBoxEdit62.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit62.TabIndex = 43;
            this.comboBoxEdit62.Tag = "259";
            // 
            // comboBoxEdit63
            // 
            this.comboBoxEdit63.EditValue = "260";
            this.comboBoxEdit63.Location = new System.Drawing.Point(38, 701);
            this.comboBoxEdit63.Name = "comboBoxEdit63";
            this.comboBoxEdit63.PdfLocation = new System.Drawing.Point(42, 780);
            this.comboBoxEdit63.Properties.AutoHeight = false;
            this.comboBoxEdit63.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit63.Properties.NullValuePrompt = null;
            this.comboBoxEdit63.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit63.TabIndex = 44;
            this.comboBoxEdit63.Tag = "260";
            // 
            // comboBoxEdit64
            // 
            this.comboBoxEdit64.EditValue = "261";
            this.comboBoxEdit64.Location = new System.Drawing.Point(38, 724);
            this.comboBoxEdit64.Name = "comboBoxEdit64";
            this.comboBoxEdit64.PdfLocation = new System.Drawing.Point(42, 806);
            this.comboBoxEdit64.Properties.AutoHeight = false;
            this.comboBoxEdit64.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit64.Properties.NullValuePrompt = null;
            this.comboBoxEdit64.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit64.TabIndex = 45;
            this.comboBoxEdit64.Tag = "261";
            // 
            // comboBoxEdit65
            // 
            this.comboBoxEdit65.EditValue = "262";
            this.comboBoxEdit65.Location = new System.Drawing.Point(38, 748);
            this.comboBoxEdit65.Name = "comboBoxEdit65";
            this.comboBoxEdit65.PdfLocation = new System.Drawing.Point(42, 832);
            this.comboBoxEdit65.Properties.AutoHeight = false;
            this.comboBoxEdit65.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit65.Properties.NullValuePrompt = null;
            this.comboBoxEdit65.Size = new System.Drawing.Size(85, 20);
            this.comboBoxEdit65.TabIndex = 46;
            this.comboBoxEdit65.Tag = "262";
            // 
            // comboBoxEdit66
            // 
            this.comboBoxEdit66.EditValue = "152";
            this.comboBoxEdit66.Location = new System.Drawing.Point(711, 1026);
            this.comboBoxEdit66.Name = "comboBoxEdit66";
            this.comboBoxEdit66.Properties.AutoHeight = false;
            this.comboBoxEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit66.Properties.NullValuePrompt = null;
            this.comboBoxEdit66.Size = new System.Drawing.Size(55, 20);
            this.comboBoxEdit66.TabIndex = 47;
            this.comboBoxEdit66.Tag = "152";
            // 
            // comboBoxEdit67
            // 
            this.comboBoxEdit67.EditValue = "0";
            this.comboBoxEdit67.Location = new System.Drawing.Point(670, 29);
            this.comboBoxEdit67.Name = "comboBoxEdit67";
            this.comboBoxEdit67.Properties.AutoHeight = false;
            this.comboBoxEdit67.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit67.Properties.NullValuePrompt = null;
            this.comboBoxEdit67.Size = new System.Drawing.Size(23, 20);
            this.comboBoxEdit67.TabIndex = 48;
            this.comboBoxEdit67.TabStop = false;
            this.comboBoxEdit67.Tag = "0";
            // 
            // comboBoxEdit68
            // 
            this.comboBoxEdit68.EditValue = "92";
            this.comboBoxEdit68.Location = new System.Drawing.Point(722, 29);
            this.comboBoxEdit68.Name = "comboBoxEdit68";
            this.comboBoxEdit68.Properties.AutoHeight = false;
            this.comboBoxEdit68.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit68.Properties.NullValuePrompt = null;
            this.comboBoxEdit68.Size = new System.Drawing.Size(22, 20);
            this.comboBoxEdit68.TabIndex = 49;
            this.comboBoxEdit68.TabStop = false;
            this.comboBoxEdit68.Tag = "92";
            // 
            // t_tablePanel
            // 
            this.t_tablePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel.Appearance.Options.UseBackColor = true;
            this.t_tablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel.Controls.Add(this.gridControl1);
            this.t_tablePanel.Controls.Add(this._rowPanel);
            this.t_tablePanel.Location = new System.Drawing.Point(183, 165);
            this.t_tablePanel.Name = "t_tablePanel";
            this.t_tablePanel.Size = new System.Drawing.Size(585, 861);
            this.t_tablePanel.TabIndex = 0;
            this.t_tablePanel.Tag = "103;36";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(158, 416);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(400, 200);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsNavigation.UseTabKey = false;
            this.gridView1.RowHeight = 22;
            this.gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gridView1_CustomRowFilter);
            // 
            // _rowPanel
            // 
            this._rowPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._rowPanel.Appearance.Options.UseBackColor = true;
            this._rowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel.Controls.Add(this.comboBoxEdit36);
            this._rowPanel.Controls.Add(this.comboBoxEdit35);
            this._rowPanel.Controls.Add(this.comboBoxEdit17);
            this._rowPanel.Controls.Add(this.comboBoxEdit18);
            this._rowPanel.Controls.Add(this.comboBoxEdit34);
            this._rowPanel.Controls.Add(this.comboBoxEdit19);
            this._rowPanel.Controls.Add(this.comboBoxEdit33);
            this._rowPanel.Controls.Add(this.comboBoxEdit20);
            this._rowPanel.Controls.Add(this.comboBoxEdit32);
            this._rowPanel.Controls.Add(this.comboBoxEdit21);
            this._rowPanel.Controls.Add(this.comboBoxEdit31);
            this._rowPanel.Controls.Add(this.comboBoxEdit22);
            this._rowPanel.Controls.Add(this.comboBoxEdit30);
            this._rowPanel.Controls.Add(this.comboBoxEdit23);
            this._rowPanel.Controls.Add(this.comboBoxEdit29);
            this._rowPanel.Controls.Add(this.comboBoxEdit24);
            this._rowPanel.Controls.Add(this.comboBoxEdit28);
            this._rowPanel.Controls.Add(this.comboBoxEdit25);
            this._rowPanel.Controls.Add(this.comboBoxEdit27);
            this._rowPanel.Controls.Add(this.comboBoxEdit26);
            this._rowPanel.Location = new System.Drawing.Point(2, 38);
            this._rowPanel.Name = "_rowPanel";
            this._rowPanel.Size = new System.Drawing.Size(580, 100);
            this._rowPanel.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl20);
            this.panelControl1.Controls.Add(this.labelControl19);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.comboBoxEdit37);
            this.panelControl1.Controls.Add(this.comboBoxEdit38);
            this.panelControl1.Controls.Add(this.comboBoxEdit39);
            this.panelControl1.Controls.Add(this.comboBoxEdit40);
            this.panelControl1.Controls.Add(this.comboBoxEdit41);
            this.panelControl1.Controls.Add(this.comboBoxEdit42);
            this.panelControl1.Controls.Add(this.comboBoxEdit43);
            this.panelControl1.Controls.Add(this.comboBoxEdit44);
            this.panelControl1.Controls.Add(this.comboBoxEdit45);
            this.panelControl1.Controls.Add(this.comboBoxEdit46);
            this.panelControl1.Controls.Add(this.comboBoxEdit47);
            this.panelControl1.Controls.Add(this.comboBoxEdit48);
            this.panelControl1.Controls.Add(this.comboBoxEdit49);
            this.panelControl1.Controls.Add(this.comboBoxEdit50);
            this.panelControl1.Controls.Add(this.comboBoxEdit51);
            this.panelControl1.Controls.Add(this.comboBoxEdit52);
            this.panelControl1.Controls.Add(this.comboBoxEdit53);
            this.panelControl1.Controls.Add(this.comboBoxEdit54);
            this.panelControl1.Controls.Add(this.comboBoxEdit55);
            this.panelControl1.Controls.Add(this.comboBoxEdit65);
            this.panelControl1.Controls.Add(this.comboBoxEdit64);
            this.panelControl1.Controls.Add(this.comboBoxEdit63);
            this.panelControl1.Controls.Add(this.comboBoxEdit62);
            this.panelControl1.Controls.Add(this.comboBoxEdit61);
            this.panelControl1.Controls.Add(this.comboBoxEdit60);
            this.panelControl1.Controls.Add(this.comboBoxEdit59);
            this.panelControl1.Controls.Add(this.comboBoxEdit58);
            this.panelControl1.Controls.Add(this.comboBoxEdit57);
            this.panelControl1.Controls.Add(this.comboBoxEdit56);
            this.panelControl1.Location = new System.Drawing.Point(60, 163);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(123, 861);
            this.panelControl1.TabIndex = 50;
            this.panelControl1.Tag = "1";
            this.panelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl1_Paint);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(37, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 13);
            this.labelControl1.TabIndex = 53;
            this.labelControl1.Text = "Πίνακας διανομής";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(74, 820);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(43, 13);
            this.labelControl20.TabIndex = 52;
            this.labelControl20.Text = "Ο,5 ΚνtΓ";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(68, 794);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(49, 13);
            this.labelControl19.TabIndex = 51;
            this.labelControl19.Text = "Πολλαπλό";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(92, 771);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(25, 13);
            this.labelControl18.TabIndex = 50;
            this.labelControl18.Text = "Απλό";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(25, 259);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(92, 13);
            this.labelControl11.TabIndex = 49;
            this.labelControl11.Text = "Πρίζα σούκο τριπλή";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(30, 235);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(87, 13);
            this.labelControl10.TabIndex = 48;
            this.labelControl10.Text = "Πρίζα σούκο διπλή";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(32, 212);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(85, 13);
            this.labelControl9.TabIndex = 47;
            this.labelControl9.Text = "Πρίζα σούκο μονή";
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl4.Controls.Add(this.labelControl23);
            this.panelControl4.Location = new System.Drawing.Point(19, 923);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(38, 92);
            this.panelControl4.TabIndex = 67;
            // 
            // labelControl23
            // 
            this.labelControl23.EditValue = "labelControl23";
            this.labelControl23.Location = new System.Drawing.Point(9, 1);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.NewText = "Φωτιστικό σημείο";
            this.labelControl23.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl23.Properties.Appearance.Options.UseBackColor = true;
            this.labelControl23.Properties.AutoHeight = false;
            this.labelControl23.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl23.RotateAngle = 270;
            this.labelControl23.Size = new System.Drawing.Size(22, 90);
            this.labelControl23.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl3.Controls.Add(this.labelControl22);
            this.panelControl3.Location = new System.Drawing.Point(19, 649);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(38, 272);
            this.panelControl3.TabIndex = 67;
            // 
            // labelControl22
            // 
            this.labelControl22.EditValue = "labelControl22";
            this.labelControl22.Location = new System.Drawing.Point(5, 49);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.NewText = "Γραμμές σταθερών ηλεκτρικών \\r συσκευών & κινητήρων";
            this.labelControl22.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.labelControl22.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl22.Properties.Appearance.Options.UseBackColor = true;
            this.labelControl22.Properties.AutoHeight = false;
            this.labelControl22.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl22.RotateAngle = 270;
            this.labelControl22.Size = new System.Drawing.Size(30, 196);
            this.labelControl22.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl2.Controls.Add(this.labelControl21);
            this.panelControl2.Location = new System.Drawing.Point(19, 167);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(38, 481);
            this.panelControl2.TabIndex = 66;
            // 
            // labelControl21
            // 
            this.labelControl21.EditValue = "labelControl21";
            this.labelControl21.Location = new System.Drawing.Point(10, 113);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.NewText = "Ηλεκτρολογικό υλικό";
            this.labelControl21.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl21.Properties.Appearance.Options.UseBackColor = true;
            this.labelControl21.Properties.AutoHeight = false;
            this.labelControl21.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl21.Properties.ReadOnly = true;
            this.labelControl21.RotateAngle = 270;
            this.labelControl21.Size = new System.Drawing.Size(21, 136);
            this.labelControl21.TabIndex = 0;
            // 
            // Greek_ELOT_HD384_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.t_tablePanel);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.comboBoxEdit2);
            this.Controls.Add(this.comboBoxEdit3);
            this.Controls.Add(this.comboBoxEdit4);
            this.Controls.Add(this.comboBoxEdit5);
            this.Controls.Add(this.comboBoxEdit6);
            this.Controls.Add(this.comboBoxEdit7);
            this.Controls.Add(this.comboBoxEdit8);
            this.Controls.Add(this.comboBoxEdit9);
            this.Controls.Add(this.comboBoxEdit10);
            this.Controls.Add(this.comboBoxEdit11);
            this.Controls.Add(this.comboBoxEdit12);
            this.Controls.Add(this.comboBoxEdit13);
            this.Controls.Add(this.comboBoxEdit14);
            this.Controls.Add(this.comboBoxEdit15);
            this.Controls.Add(this.comboBoxEdit16);
            this.Controls.Add(this.comboBoxEdit66);
            this.Controls.Add(this.comboBoxEdit67);
            this.Controls.Add(this.comboBoxEdit68);
            this.Name = "Greek_ELOT_HD384_4";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit24.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit26.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit34.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit35.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit36.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit37.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit38.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit39.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit40.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit41.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit46.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit47.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit48.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit49.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit50.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit52.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit53.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit54.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit56.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit57.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit58.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit59.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit60.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit62.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit63.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit64.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit65.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit66.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit67.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit68.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).EndInit();
            this.t_tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel)).EndInit();
            this._rowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelControl23.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelControl22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelControl21.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The 17 rotated editors placed directly on the page above the table. Each Tag is a field
        /// number.
        /// </summary>
        private RotatedTextEdit comboBoxEdit0;
        private RotatedTextEdit comboBoxEdit1;
        private RotatedTextEdit comboBoxEdit2;
        private RotatedTextEdit comboBoxEdit3;
        private RotatedTextEdit comboBoxEdit4;
        private RotatedTextEdit comboBoxEdit5;
        private RotatedTextEdit comboBoxEdit6;
        private RotatedTextEdit comboBoxEdit7;
        private RotatedTextEdit comboBoxEdit8;
        private RotatedTextEdit comboBoxEdit9;
        private RotatedTextEdit comboBoxEdit10;
        private RotatedTextEdit comboBoxEdit11;
        private RotatedTextEdit comboBoxEdit12;
        private RotatedTextEdit comboBoxEdit13;
        private RotatedTextEdit comboBoxEdit14;
        private RotatedTextEdit comboBoxEdit15;
        private RotatedTextEdit comboBoxEdit16;
        /// <summary>
        /// The 20 editors of the row template in _rowPanel. The info constructor orders them by
        /// Left, retags them from page 3's row fields, and removes any beyond that list's length.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit19;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit20;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit21;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit22;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit23;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit24;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit25;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit26;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit27;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit28;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit29;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit30;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit31;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit32;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit34;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit35;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit36;
        /// <summary>
        /// Side-panel editors that each carry a PdfLocation in addition to their on-screen
        /// Location.
        /// </summary>
        private NewLocationToPdfTextEdit comboBoxEdit37;
        private NewLocationToPdfTextEdit comboBoxEdit38;
        private NewLocationToPdfTextEdit comboBoxEdit39;
        private NewLocationToPdfTextEdit comboBoxEdit40;
        private NewLocationToPdfTextEdit comboBoxEdit41;
        private NewLocationToPdfTextEdit comboBoxEdit42;
        private NewLocationToPdfTextEdit comboBoxEdit43;
        private NewLocationToPdfTextEdit comboBoxEdit44;
        private NewLocationToPdfTextEdit comboBoxEdit45;
        private NewLocationToPdfTextEdit comboBoxEdit46;
        private NewLocationToPdfTextEdit comboBoxEdit47;
        private NewLocationToPdfTextEdit comboBoxEdit48;
        private NewLocationToPdfTextEdit comboBoxEdit49;
        private NewLocationToPdfTextEdit comboBoxEdit50;
        private NewLocationToPdfTextEdit comboBoxEdit51;
        private NewLocationToPdfTextEdit comboBoxEdit52;
        private NewLocationToPdfTextEdit comboBoxEdit53;
        private NewLocationToPdfTextEdit comboBoxEdit54;
        private NewLocationToPdfTextEdit comboBoxEdit55;
        private NewLocationToPdfTextEdit comboBoxEdit56;
        private NewLocationToPdfTextEdit comboBoxEdit57;
        private NewLocationToPdfTextEdit comboBoxEdit58;
        private NewLocationToPdfTextEdit comboBoxEdit59;
        private NewLocationToPdfTextEdit comboBoxEdit60;
        private NewLocationToPdfTextEdit comboBoxEdit61;
        private NewLocationToPdfTextEdit comboBoxEdit62;
        private NewLocationToPdfTextEdit comboBoxEdit63;
        private NewLocationToPdfTextEdit comboBoxEdit64;
        private NewLocationToPdfTextEdit comboBoxEdit65;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit66;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit67;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit68;
        /// <summary>
        /// Its Tag "103;36" is the source of tableId and rowCount for the constructor and
        /// CalculateContinuousPage.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl t_tablePanel;
        private DevExpress.XtraEditors.PanelControl _rowPanel;
        private Manager.DevHelper.AdvancedGUI.NoScrollGridControl gridControl1;
        private Manager.DevHelper.AdvancedGUI.NoScrollGridView gridView1;
        /// <summary>
        /// Holds the side-panel labels and editors, and is ruled with 36 lines by
        /// panelControl1_Paint.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private NoToPdfLabel labelControl9;
        private NoToPdfLabel labelControl10;
        private NoToPdfLabel labelControl11;
        private NoToPdfLabel labelControl18;
        private NoToPdfLabel labelControl19;
        private NoToPdfLabel labelControl20;
        private NoToPdfLabel labelControl1;
        private NoToPdfPanel panelControl4;
        private RotatedTextEdit labelControl23;
        private NoToPdfPanel panelControl3;
        private RotatedTextEdit labelControl22;
        private NoToPdfPanel panelControl2;
        private RotatedTextEdit labelControl21;

        #endregion
    }
}
