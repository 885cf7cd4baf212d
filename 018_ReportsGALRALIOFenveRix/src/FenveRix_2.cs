/*
 * Lays out a form-style report page on an A4 portrait base, tied to a PDF page, whose fields can
 * be filled from a row the user picks in a popup grid. Drop-down buttons and combo box buttons
 * both call ReportUtils.ShowDropDownControl with the grid and the report's certificate definition.
 * That call hands back, through out parameters, the control that opened the popup and the field
 * list for the pick. These shared fields drive the OK handler, which copies the focused grid row
 * into the page's controls and then closes whichever popup is open. Cancel only closes the popup,
 * and a custom row filter limits the grid to gridViewMaxRows rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Manager.Database.AffiliationFromFile;
using Manager.Database.StructureDefinition.Parameters;
using Manager.WindowsComponents;
using Reports.CustomControls;
using Reports.Helper;

namespace Reports.GALRALIO.FenveRix
{
    /// <summary>
    /// ReportPage with A4 Portrait format
    /// </summary>
    public partial class FenveRix_2 : PageA4Portrait
    {
        /// <summary>
        /// Set through the out parameter when a drop-down button opens the grid. OK and Cancel hide
        /// its drop-down when it is non-null.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton activeDropDownButton;
        /// <summary>
        /// Set through the out parameter when a combo box button opens the grid. A non-null value
        /// makes OK and Cancel hide popupControlContainer1. Neither this nor activeDropDownButton
        /// is set back to null here, so once both kinds have been used, both hide calls run.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit activeComboBoxEdit;
        /// <summary>
        /// Designer component container, disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit0;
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
        private DevExpress.XtraEditors.CheckEdit checkEdit34;
        private DevExpress.XtraEditors.CheckEdit checkEdit35;
        private DevExpress.XtraEditors.CheckEdit checkEdit36;
        private DevExpress.XtraEditors.CheckEdit checkEdit37;
        private DevExpress.XtraEditors.CheckEdit checkEdit38;
        private DevExpress.XtraEditors.CheckEdit checkEdit39;
        private DevExpress.XtraEditors.CheckEdit checkEdit40;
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
        private DevExpress.XtraEditors.CheckEdit checkEdit87;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit88;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit89;
        private DevExpress.XtraEditors.CheckEdit checkEdit91;
        private DevExpress.XtraEditors.CheckEdit checkEdit92;
        private DevExpress.XtraEditors.CheckEdit checkEdit93;
        private DevExpress.XtraEditors.CheckEdit checkEdit94;
        private DevExpress.XtraEditors.CheckEdit checkEdit95;
        private DevExpress.XtraEditors.CheckEdit checkEdit96;
        private DevExpress.XtraEditors.CheckEdit checkEdit97;
        private DevExpress.XtraEditors.CheckEdit checkEdit111;
        private DevExpress.XtraEditors.CheckEdit checkEdit112;
        private DevExpress.XtraEditors.CheckEdit checkEdit113;
        private DevExpress.XtraEditors.CheckEdit checkEdit114;
        private DevExpress.XtraEditors.CheckEdit checkEdit115;
        private DevExpress.XtraEditors.CheckEdit checkEdit116;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit117;
        private DevExpress.XtraEditors.CheckEdit checkEdit118;
        private DevExpress.XtraEditors.CheckEdit checkEdit120;
        private DevExpress.XtraEditors.CheckEdit checkEdit121;
        private DevExpress.XtraEditors.DateEdit dateEdit123;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit124;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit125;
        private DevExpress.XtraEditors.DropDownButton _ddbClient2;
        private DevExpress.XtraEditors.DropDownButton _ddbInstallation;
        private DevExpress.XtraEditors.DropDownButton _ddbClient1;
        /// <summary>
        /// Passed to ShowPopup as the bar manager that owns popupControlContainer1.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Popup that comboBoxEdit_ButtonClick opens under a combo box and that OK and Cancel hide.
        /// </summary>
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraGrid.GridControl _gridControl1;
        /// <summary>
        /// View whose focused row the OK handler reads and whose rows gridView1_CustomRowFilter
        /// limits.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton _brnCancel;
        private DevExpress.XtraEditors.SimpleButton _btnOK;
        private MemoEditMWheel memoEdit41;
        private MemoEditMWheel memoEdit50;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit20;
        private DevExpress.XtraEditors.CheckEdit checkEdit19;
        private DevExpress.XtraEditors.CheckEdit checkEdit18;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private DevExpress.XtraEditors.CheckEdit checkEdit23;
        private DevExpress.XtraEditors.CheckEdit checkEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit21;
        private DevExpress.XtraEditors.CheckEdit checkEdit25;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit31;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit30;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit29;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit22;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit32;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit34;
        private SignaturePlaceholder signaturePlaceholder1;
        private SignaturePictureEdit _pictSignature;
        

        /// <summary>
        /// Reference taken from the static AffiliationObjectCollection.AffObjectColl when the
        /// instance is created.
        /// </summary>
        private AffiliationObjectTypedList coll = AffiliationObjectCollection.AffObjectColl;

        /// <summary>
        /// Starts as an empty array, so an OK click before any popup has opened passes no fields
        /// rather than null. Each popup opening replaces it through an out parameter.
        /// </summary>
        private System.String[] fields = new System.String[0];
        /// <summary>
        /// Row limit for the popup grid: list source rows 0 through 7 stay visible and later rows
        /// are hidden.
        /// </summary>
        private int gridViewMaxRows = 8;

        public FenveRix_2()
        {
            // Builds the designer controls before the PDF settings below are assigned.
            InitializeComponent();
            // Assigns the PDF file and stream number for this page to the inherited page
            // properties.
            this.PdfPageFilePath = "JalvaBex_2.pdf";
            this.PageStreamNumber = "1";
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and PDF settings exist before
        /// ReportPageInfo is stored. A null info throws on info.WizardObject.
        /// </summary>
        public FenveRix_2(ReportPageInfo info)
            : this()
        {
            this.ReportPageInfo = info;
            // The window title comes from the wizard object's name.
            this.Text = info.WizardObject.Name;            
        }
        #region Dispose

		protected override void Dispose(bool disposing)
		{
            // Clears the background image before the components and the base class are disposed.
            this.BackgroundImage = null;
            // components is disposed only on an explicit Dispose call. It stays null when the
            // designer created no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
        #endregion

        #region //Code for popup filling wizard

        /// <summary>
        /// Creating the drop down memu
        /// </summary>
        private void _ddbClient1_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {   
            // The out parameters overwrite activeDropDownButton and fields, so a later OK click
            // uses the field list of the button that opened the grid most recently.
            ReportUtils.ShowDropDownControl(sender, e, this.gridView2, this._gridControl1, this.ReportPageInfo.IReport.CertificateDefinition, out this.activeDropDownButton, out this.fields);
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // The "as" cast yields null when no row is focused or the row is not a
            // GenericValueParameter. In that case nothing is filled, but the popup still closes
            // below.
            GenericValueParameter selectedDataRow = this.gridView2.GetRow(this.gridView2.FocusedRowHandle) as GenericValueParameter;

            if (selectedDataRow != null)
            {
                // Hands the row, the field list from the last opening and this form's control
                // collection to ReportUtils, which writes the values into the page's controls.
                ReportUtils.fillControlWithAffiliationFromFileRow(selectedDataRow, this.fields, this.ReportPageInfo, this.Controls);
            }
            
            // The two checks are independent, so either kind of opener has its popup closed.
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
        /// Closes the popup without copying any row. fields and the active openers keep their
        /// values until the next opening.
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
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

        private void comboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same routine as the drop-down buttons, but the opener comes back in
            // activeComboBoxEdit. Unlike the drop-down buttons, the combo box popup is not shown
            // by this call, so it is shown on the next line.
            ReportUtils.ShowDropDownControl(sender, e, this.gridView2, this._gridControl1, this.ReportPageInfo.IReport.CertificateDefinition, out this.activeComboBoxEdit, out this.fields);
            // Places the popup at the combo box's bottom-left corner. For example, Left 100, Top
            // 40 and Height 20 give the point (100, 60), which PointToScreen converts to screen
            // coordinates. The sender must be a ComboBoxEdit, or the cast yields null and the
            // property access throws.
            this.popupControlContainer1.ShowPopup(this.barManager1, this.PointToScreen(new Point((sender as ComboBoxEdit).Left, (sender as ComboBoxEdit).Top + (sender as ComboBoxEdit).Height)));            
        }

        private void gridView1_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            // Hides rows by their index in the list source. With 10 rows, indexes 0 to 7 stay
            // visible and 8 and 9 are hidden, whatever their content.
            if (e.ListSourceRow >= this.gridViewMaxRows)
            {
                e.Visible = false;
            }
            // Setting Handled for every row makes the grid take e.Visible as the final answer.
            // Rows below the limit keep the Visible value the event arrived with.
            e.Handled = true;
        }



        #endregion
    }
}
