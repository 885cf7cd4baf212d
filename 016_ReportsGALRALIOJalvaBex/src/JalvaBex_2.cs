/*
 * Provides an A4 portrait report page that edits one wizard table through gridView1 and many input
 * controls, and then draws that data onto a PDF page. FillAndModifyPageControls reads the table
 * panel's Tag, creates and registers the wizard table on first use, and hands the loading of the
 * grid and controls to ReportUtils. CalculateContinuousPage uses the same Tag to tell whether the
 * rows overflow this page, and gridView1_CustomRowFilter hides rows past the limit. Drop-down
 * buttons and combo box buttons all open one shared picker grid (gridView2). OK copies the focused
 * picker row into the page controls, using the field list captured when the picker opened, and
 * both OK and Cancel close whichever popup is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Linq;
using Manager.Database.StructureDefinition.Parameters;
using Manager.WindowsComponents;
using Manager.Database.AffiliationFromFile;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using ResourceDealer;
using System.Drawing.Printing;

using Reports.Interfaces;
using Reports.Helper;
using DevExpress.XtraGrid.Views.Grid;

using WData;
using Reports.GALRALIO;

namespace Reports.GALRALIO.JalvaBex
{
	public partial class JalvaBex_2 : PageA4Portrait
	{
		#region Privates
		/// <summary>
		/// Filled through the out parameter of ShowDropDownControl when a drop-down button opens
		/// the picker; OK and Cancel close its drop-down when it is non-null.
		/// </summary>
		private DropDownButton activeDropDownButton = null;
		/// <summary>
		/// Filled the same way when a combo box button opens the picker; when it is non-null, OK
		/// and Cancel hide popupControlContainer1 instead of a drop-down.
		/// </summary>
		private ComboBoxEdit activeComboBoxEdit = null;
		private Manager.Database.AffiliationFromFile.AffiliationObjectTypedList coll = Manager.Database.AffiliationFromFile.AffiliationObjectCollection.AffObjectColl;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit0;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
		private DevExpress.XtraEditors.CheckEdit checkEdit5;
		private DevExpress.XtraEditors.CheckEdit checkEdit6;
		private DevExpress.XtraEditors.CheckEdit checkEdit7;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit9;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit10;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit11;
		private DevExpress.XtraEditors.CheckEdit checkEdit12;
		private DevExpress.XtraEditors.CheckEdit checkEdit13;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit14;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit15;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit16;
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
		private DevExpress.XtraEditors.CheckEdit checkEdit29;
		private DevExpress.XtraEditors.CheckEdit checkEdit30;
		private DevExpress.XtraEditors.CheckEdit checkEdit31;
		private DevExpress.XtraEditors.CheckEdit checkEdit32;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
		private DevExpress.XtraEditors.CheckEdit checkEdit34;
		private DevExpress.XtraEditors.CheckEdit checkEdit35;
		private DevExpress.XtraEditors.CheckEdit checkEdit36;
		private DevExpress.XtraEditors.CheckEdit checkEdit37;
		private DevExpress.XtraEditors.CheckEdit checkEdit38;
		private DevExpress.XtraEditors.CheckEdit checkEdit39;
		private DevExpress.XtraEditors.CheckEdit checkEdit40;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit41;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit42;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit43;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit44;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit45;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit46;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit47;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit48;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit49;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit50;
		private DevExpress.XtraEditors.CheckEdit checkEdit51;
		private DevExpress.XtraEditors.CheckEdit checkEdit52;
		private DevExpress.XtraEditors.CheckEdit checkEdit53;
		private DevExpress.XtraEditors.CheckEdit checkEdit54;
		private DevExpress.XtraEditors.CheckEdit checkEdit55;
		private DevExpress.XtraEditors.CheckEdit checkEdit56;
		private DevExpress.XtraEditors.CheckEdit checkEdit57;
		private DevExpress.XtraEditors.CheckEdit checkEdit58;
		private DevExpress.XtraEditors.CheckEdit checkEdit59;
		private DevExpress.XtraEditors.CheckEdit checkEdit60;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit61;
		private DevExpress.XtraEditors.CheckEdit checkEdit62;
		private DevExpress.XtraEditors.CheckEdit checkEdit63;
		private DevExpress.XtraEditors.CheckEdit checkEdit64;
		private DevExpress.XtraEditors.CheckEdit checkEdit65;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit66;
		private DevExpress.XtraEditors.CheckEdit checkEdit67;
		private DevExpress.XtraEditors.CheckEdit checkEdit68;
		private DevExpress.XtraEditors.CheckEdit checkEdit69;
		private DevExpress.XtraEditors.CheckEdit checkEdit70;
		private DevExpress.XtraEditors.CheckEdit checkEdit71;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit72;
		private DevExpress.XtraEditors.CheckEdit checkEdit73;
		private DevExpress.XtraEditors.CheckEdit checkEdit74;
		private DevExpress.XtraEditors.CheckEdit checkEdit75;
		private DevExpress.XtraEditors.CheckEdit checkEdit76;
		private DevExpress.XtraEditors.CheckEdit checkEdit77;
		private DevExpress.XtraEditors.CheckEdit checkEdit78;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit79;
		private DevExpress.XtraEditors.CheckEdit checkEdit80;
		private DevExpress.XtraEditors.CheckEdit checkEdit81;
		private DevExpress.XtraEditors.CheckEdit checkEdit82;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit83;
		private DevExpress.XtraEditors.CheckEdit checkEdit84;
		private DevExpress.XtraEditors.CheckEdit checkEdit85;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit86;
		private DevExpress.XtraEditors.CheckEdit checkEdit87;
		/// <summary>
		/// Its Tag holds two semicolon-separated values, the table id and the maximum row count;
		/// for example "1;8" means table 1 with at most 8 rows on this page.
		/// </summary>
		private Reports.PanelControlEx t_tablePanel;
		/// <summary>
		/// Passed to ReportUtils both when columns are built and when the table is filled, and
		/// passed to the PDF helper when table texts are drawn.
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
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
		private RepositoryItemComboBox repositoryItemComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private DevExpress.XtraEditors.DropDownButton _ddbClient2;
		private DevExpress.XtraEditors.DropDownButton _ddbInstallation;
		private DevExpress.XtraEditors.DropDownButton _ddbClient1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit117;
		private DevExpress.XtraEditors.CheckEdit checkEdit118;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit119;
		private DevExpress.XtraEditors.CheckEdit checkEdit120;
		private DevExpress.XtraEditors.CheckEdit checkEdit111;
		private DevExpress.XtraEditors.CheckEdit checkEdit112;
		private DevExpress.XtraEditors.CheckEdit checkEdit113;
		private DevExpress.XtraEditors.CheckEdit checkEdit114;
		private DevExpress.XtraEditors.CheckEdit checkEdit115;
		private DevExpress.XtraEditors.CheckEdit checkEdit116;
		private DevExpress.XtraEditors.CheckEdit checkEdit121;
		private DevExpress.XtraEditors.CheckEdit checkEdit95;
		private DevExpress.XtraEditors.CheckEdit checkEdit96;
		private DevExpress.XtraEditors.CheckEdit checkEdit97;
		private DevExpress.XtraEditors.CheckEdit checkEdit94;
		private DevExpress.XtraEditors.CheckEdit checkEdit91;
		private DevExpress.XtraEditors.CheckEdit checkEdit92;
		private DevExpress.XtraEditors.CheckEdit checkEdit93;
		private Manager.WindowsComponents.MemoEditMWheel memoEdit90;
		private DevExpress.XtraEditors.DateEdit dateEdit122;
		private DevExpress.XtraEditors.DateEdit dateEdit123;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit124;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit125;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit89;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit88;
		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;

		private PopupControlContainer popupControlContainer1;
		/// <summary>
		/// Picker grid shared by every drop-down source; ShowDropDownControl loads it with the rows
		/// to choose from.
		/// </summary>
		private GridControl _gridControl1;
		private GridView gridView2;
		private PanelControl panelControl1;
		private SimpleButton _brnCancel;
		private SimpleButton _btnOK;
		/// <summary>
		/// Field list returned by ShowDropDownControl for the current picker and read by
		/// _btnOK_Click; it stays an empty array until a picker has been opened.
		/// </summary>
		private string[] fields = new string[0];
		/// <summary>
		/// Starts at 8 but is overwritten from the table panel's Tag on each fill; the row filter
		/// and the best-fit row count both read it.
		/// </summary>
		private int gridViewMaxRows = 8;
		/// <summary>
		/// Id used to find the wizard table, or to create it, in FillAndModifyPageControls.
		/// </summary>
		private int tableId = 1;
		#endregion  

		#region Constructors

		private System.ComponentModel.IContainer components;

		public JalvaBex_2() 
		{
			InitializeComponent();
			
			// Base-class settings that link this page to its PDF file and to page stream 2.
			base.PdfPageFilePath	= "JalvaBex_2.pdf";
			PageStreamNumber		= "2";
		

		}


		#endregion

		/// <summary>
		/// Chains to the parameterless constructor so that every control exists before the page
		/// info is stored; info must not be null, because info.WizardObject is read right away.
		/// </summary>
		public JalvaBex_2(Reports.Helper.ReportPageInfo info):this()
		{
			this.ReportPageInfo  = info; 
			this.Text = info.WizardObject.Name;
		}
		

		public override void FillAndModifyPageControls()
		{
			// The base fill runs first; the table-specific setup below follows it.
			base.FillAndModifyPageControls();

			var wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == tableId);
			// Tag must be non-null and contain at least two parts, or the indexing or conversion
			// below throws.
			var parameters = t_tablePanel.Tag.ToString().Split(';');
			gridViewMaxRows = Convert.ToInt32(parameters[1]);
			// On first use the table does not exist yet, so it is built with an auto-increment
			// column and with columns taken from the row panel controls. It is also bound to an
			// empty data source and added to the wizard data, so later fills, the PDF output and
			// the continuation check can find it.
			if (wizardTable == null)
			{
				wizardTable = new WizardTable(tableId);
				WizardTable.addAutoIncrementColumn(wizardTable.Table);
				ReportUtils.CreateColumnsInDataTable(ReportPageInfo.IReport, this, wizardTable, this._rowPanel, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition);
				ReportUtils.CreateEmptyDataSource(wizardTable, t_tablePanel, gridView1);
				ReportPageInfo.WizardObject.WizardObjectData.WizardTables.Add(wizardTable);

			}

			// Runs on every fill, whether the table is new or existing, and loads the table rows
			// and the edit controls starting at StartIndex.
			ReportUtils.createAndFillTableForEdit(ReportPageInfo.IReport, this, wizardTable, StartIndex, t_tablePanel, _rowPanel, gridControl1, gridView1, ReportPageInfo.IReport.CertificateDefinition);

			// Best-fit sizing looks only at as many rows as one page shows.
			gridView1.OptionsView.BestFitMaxRowCount = gridViewMaxRows;
		}

		public override void CreateAndFillPdfPages(PdfSharp.Pdf.PdfPage referencedPage, PdfdocumentInfo pdfDoc, PdfPrintSettings prSettings)
		{
			int lastStartPosition = 0;
			using (PdfCreatorHelper pdfCreatorHelper = new PdfCreatorHelper(ReportPageInfo, this))
			{
				// The PDF text uses the grid's font, so the printed table matches what is on
				// screen.
				prSettings.Font = gridControl1.Font;
				// Looks up table id 1 directly and does not use the tableId field or the Tag.
				var wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == 1);

				// create PDF page
				PdfSharp.Pdf.PdfPage tmpPdfPage = pdfDoc.AddPage(referencedPage, this);
				// The graphics object is disposed before the helper, because of the nested using
				// blocks.
				using (XGraphics graphics = XGraphics.FromPdfPage(tmpPdfPage))
				{
					// Table rows are drawn first, and then the remaining page controls from
					// StartIndex onward.
					lastStartPosition = pdfCreatorHelper.generateTableTexts(t_tablePanel, _rowPanel, graphics, prSettings, wizardTable, lastStartPosition);
					pdfCreatorHelper.generatePDFTexts(this.Controls, graphics, prSettings, StartIndex);
				}
			}
		}

		/// <summary>
		/// Returns true only when the table has more rows than the page limit in the Tag. For
		/// example, with Tag "1;8", 9 rows give true, 8 rows give false, and a missing table gives
		/// false.
		/// </summary>
		public override bool CalculateContinuousPage()
		{
			WizardTable wizardTable;
			int numberOfRows;

			var tableParameters = t_tablePanel.Tag.ToString().Split(';');
			wizardTable = ReportPageInfo.WizardObject.WizardObjectData.WizardTables.FirstOrDefault(t => t.TableId == Convert.ToInt32(tableParameters[0]));
			if (wizardTable == null)
			{
				return false;
			}
			numberOfRows = Convert.ToInt32(tableParameters[1]);
			if (wizardTable.Table.Rows.Count > numberOfRows)
			{
				return true;
			}

			return false;

		}

		protected override void Dispose( bool disposing )
		{
			// The background image is cleared whether or not disposing is true; components are
			// released only on explicit disposal.
			BackgroundImage = null;

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


	
		/// <summary>
		/// Fills the picker grid for the clicked drop-down button, records that button as active
		/// and captures its field list.
		/// </summary>
		private void _ddbClient1_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
		{
			Reports.ReportUtils.ShowDropDownControl(sender, e, this.gridView2, this._gridControl1, base.ReportPageInfo.IReport.CertificateDefinition, out this.activeDropDownButton, out this.fields);
		}

		private void _btnOK_Click(object sender, System.EventArgs e)
		{
			// The result is null when no row is focused or the row is not a GenericValueParameter;
			// in that case nothing is copied, but the popup still closes.
			Manager.Database.StructureDefinition.Parameters.GenericValueParameter genericValueParameter = this.gridView2.GetRow(this.gridView2.FocusedRowHandle) as Manager.Database.StructureDefinition.Parameters.GenericValueParameter;
			if (genericValueParameter != null)
			{
				// Writes the chosen row's values into the page controls that the captured field
				// list names.
				Reports.ReportUtils.fillControlWithAffiliationFromFileRow(genericValueParameter, this.fields, base.ReportPageInfo, base.Controls);
			}
			if (this.activeDropDownButton != null)
			{
				this.activeDropDownButton.HideDropDown();
			}
			if (this.activeComboBoxEdit != null)
			{
				this.popupControlContainer1.HidePopup();
			}
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
			if (this.activeDropDownButton != null)
			{
				this.activeDropDownButton.HideDropDown();
			}
			if (this.activeComboBoxEdit != null)
			{
				this.popupControlContainer1.HidePopup();
			}
		}	
		
		/// <summary>
		/// Loads the picker grid for the clicked combo box, records it as active, then opens the
		/// shared popup just below the combo box.
		/// </summary>
		private void comboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			Reports.ReportUtils.ShowDropDownControl(sender, e, this.gridView2, this._gridControl1, base.ReportPageInfo.IReport.CertificateDefinition, out this.activeComboBoxEdit, out this.fields);
			// The point is built from the combo box's Left, Top and Height and converted with this
			// page's PointToScreen. For example, Left 100, Top 50 and Height 20 place the popup at
			// page point (100, 70).
			this.popupControlContainer1.ShowPopup(this.barManager1, this.PointToScreen(new Point((sender as ComboBoxEdit).Left, (sender as ComboBoxEdit).Top + (sender as ComboBoxEdit).Height)));
		}

		private void gridView1_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
			// ListSourceRow is zero-based, so with a limit of 8, rows 0 to 7 keep their visibility
			// and rows 8 and beyond are hidden.
			if(e.ListSourceRow >= gridViewMaxRows)
			{
				e.Visible = false; 
			}
			// Set for every row, so the grid applies the Visible value given here; rows below the
			// limit keep the value the grid supplied.
			e.Handled = true;
		}
	}
}
