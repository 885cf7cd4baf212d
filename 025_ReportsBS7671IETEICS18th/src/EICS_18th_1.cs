/*
 * Defines the first page of a portrait A4 report: a form of DevExpress editors, each given a
 * numeric string in its Tag, laid over the PDF page named in the constructor. Three drop-down
 * buttons share one popup that holds a read-only grid and OK/Cancel buttons, and all three raise
 * the same handler. Opening any of them calls ReportUtils.ShowDropDownControl, which fills the
 * grid and returns the opened button and the field names in activeDropDownButton and fields. OK
 * then passes the focused grid row, those field names and the page's editors to
 * ReportUtils.fillControlWithAffiliationFromFileRow and closes the popup, while Cancel only closes
 * it.
 */
using Reports.CustomControls;

namespace Reports.BS7671.IET.EICS_18th
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Manager;
    using Manager.WindowsComponents;
    using Manager.Database.AffiliationFromFile;
    using Manager.Database.StructureDefinition;
    using Manager.Database.StructureDefinition.Parameters;

    /// <summary>
    /// Page 1 of the EICS (18th edition) report
    /// </summary>
    public class EICS_18th_1 : Reports.PageA4Portrait
    {
        #region variables

        /// <summary>
        /// Button whose drop-down is currently open. The show handler writes it through an out
        /// parameter, and it is null until the first drop-down opens, which is why OK and Cancel
        /// check it before hiding.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton activeDropDownButton;
        /// <summary>
        /// Owns the popup container and the bar manager, since both are constructed with it in
        /// InitializeComponent. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit12;
        private DevExpress.XtraEditors.DateEdit dateEdit14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit19;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit20;
        private DevExpress.XtraEditors.CheckEdit checkEdit21;
        private DevExpress.XtraEditors.CheckEdit checkEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit23;
        private DevExpress.XtraEditors.CheckEdit checkEdit24;
        private DevExpress.XtraEditors.CheckEdit checkEdit25;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private DevExpress.XtraEditors.CheckEdit checkEdit27;
        private DevExpress.XtraEditors.CheckEdit checkEdit28;
        private DevExpress.XtraEditors.CheckEdit checkEdit29;
        private DevExpress.XtraEditors.CheckEdit checkEdit30;
        private DevExpress.XtraEditors.CheckEdit checkEdit32;
        private DevExpress.XtraEditors.CheckEdit checkEdit33;
        private DevExpress.XtraEditors.CheckEdit checkEdit34;
        private DevExpress.XtraEditors.CheckEdit checkEdit35;
        private DevExpress.XtraEditors.CheckEdit checkEdit36;
        private DevExpress.XtraEditors.CheckEdit checkEdit37;
        private NoUnitComboBoxEdit comboBoxEdit38;
        private NoUnitComboBoxEdit comboBoxEdit39;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit40;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit41;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit42;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit43;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit44;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit45;
        /// <summary>
        /// These three drop-down buttons all use popupControlContainer1 and
        /// _ddbClient1_ShowDropDownControl. They differ only in their semicolon-separated Tag lists
        /// ("1;2;", "3;4;", "15;16;17;18;19").
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton _ddbClient1;
        private DevExpress.XtraEditors.DropDownButton _dropOccupier1;
        private DevExpress.XtraEditors.DropDownButton _dropInspection;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        /// <summary>
        /// Read-only grid inside the shared popup. Rows cannot be added, deleted or edited, and its
        /// focused row is the one OK copies into the editors.
        /// </summary>
        private DevExpress.XtraGrid.GridControl _gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton _btnCancel;
        private DevExpress.XtraEditors.SimpleButton _btnOK;
        /// <summary>
        /// Editor field names and Tag strings do not follow the same numbering: comboBoxEdit5
        /// carries Tag "11" and comboBoxEdit3 carries "72", so find an editor by its Tag, not by
        /// its name.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private Manager.WindowsComponents.MemoEditMWheel memoEdit6;
        private Manager.WindowsComponents.MemoEditMWheel memoEdit1;
        private Manager.WindowsComponents.MemoEditMWheel memoEdit4;
        private Manager.WindowsComponents.MemoEditMWheel memoEdit3;
        private Manager.WindowsComponents.MemoEditMWheel memoEdit5;
        private Manager.WindowsComponents.MemoEditMWheel memoEditMWheel1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit17;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private Manager.WindowsComponents.MemoEditMWheel memoEditMWheel2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit16;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit21;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit23;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit24;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit25;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit26;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit27;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit28;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit29;
        private DevExpress.XtraEditors.ComboBoxEdit _comboBoxEdit25;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit30;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit32;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit31;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
        /// <summary>
        /// affiliation objects read from file
        /// </summary>
        private AffiliationObjectTypedList coll = AffiliationObjectCollection.AffObjectColl;
        
        /// <summary>
        /// field names of the record chosen in the drop down
        /// </summary>
        private string[] fields = new string[0];
        
        #endregion

        #region Constructor

        /// <summary>
        /// Ctr
        /// </summary>
        public EICS_18th_1()
        {
            // Creates every editor and hooks up the drop-down, OK and Cancel handlers. It must run
            // before anything touches the controls.
            InitializeComponent();

            // page info: pdf page + counter
            PdfPageFilePath = "EICS_18th_1.pdf";
            PageStreamNumber = "1";
        }

        /// <summary>
        /// Ctr
        /// </summary>
        /// <param name="info"></param>
        public EICS_18th_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            // The drop-down and OK handlers read base.ReportPageInfo, so a page built with the
            // parameterless constructor needs this property set before a drop-down is used.
            this.ReportPageInfo = info;
            // The form caption takes the wizard object's name, so info and its WizardObject must
            // not be null here.
            this.Text = info.WizardObject.Name;
        }

        /// <summary>
        /// Clean Resources
        /// </summary>
		/// <param name="disposing"></param>

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from a finalizer. It is null
			// if InitializeComponent never ran.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base class releases the rest, including the child controls, whether or not
			// disposing is true.
			base.Dispose( disposing );
		}

        #endregion

        #region Form Events


        /// <summary>
        /// get table name and fill the dropdowns with its columns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ddbClient1_ShowDropDownControl(object sender, DevExpress.XtraEditors.ShowDropDownControlEventArgs e)
        {
            // Each opening overwrites activeDropDownButton and fields through the out parameters,
            // so a later OK applies the focused row using the field names and button of the
            // drop-down opened last. The same grid view and grid control serve all three buttons,
            // and the certificate definition comes from the page info.
            ReportUtils.ShowDropDownControl(sender,e,gridView1,_gridControl1,base.ReportPageInfo.IReport.CertificateDefinition,out activeDropDownButton,out fields);
        }

        /// <summary>
        /// update the form and close the dropdown panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnOK_Click(object sender, System.EventArgs e)
        {
            //get Row
            GenericValueParameter gvp = gridView1.GetRow(gridView1.FocusedRowHandle) as GenericValueParameter;

            //Fill controls
            if (gvp != null)
                ReportUtils.fillControlWithAffiliationFromFileRow(gvp,fields, base.ReportPageInfo, this.Controls);
	
            //close drop down
            if (activeDropDownButton != null)
                activeDropDownButton.HideDropDown();

        }

        /// <summary>
        /// Closes the shared popup without copying any grid row, leaving every editor unchanged.
        /// The null check covers a click made before any drop-down has been opened.
        /// </summary>
        private void _btnCancel_Click(object sender, System.EventArgs e)
        {
            //close drop down
            if (activeDropDownButton != null)
                activeDropDownButton.HideDropDown();
        }

        #endregion

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EICS_18th_1));
			this.memoEdit6 = new Manager.WindowsComponents.MemoEditMWheel();
			this.comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit12 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEdit14 = new DevExpress.XtraEditors.DateEdit();
			this.comboBoxEdit15 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit18 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit20 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit21 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit22 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit23 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit24 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit25 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit26 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit27 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit28 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit29 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit30 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit32 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit33 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit34 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit35 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit36 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit37 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit38 = new Reports.CustomControls.NoUnitComboBoxEdit();
			this.comboBoxEdit39 = new Reports.CustomControls.NoUnitComboBoxEdit();
			this.comboBoxEdit40 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit41 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit42 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit43 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit44 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit45 = new DevExpress.XtraEditors.ComboBoxEdit();
			this._ddbClient1 = new DevExpress.XtraEditors.DropDownButton();
			this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this._gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this._btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this._btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this._dropOccupier1 = new DevExpress.XtraEditors.DropDownButton();
			this._dropInspection = new DevExpress.XtraEditors.DropDownButton();
			this.comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.memoEdit1 = new Manager.WindowsComponents.MemoEditMWheel();
			this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.memoEdit3 = new Manager.WindowsComponents.MemoEditMWheel();
			this.memoEdit4 = new Manager.WindowsComponents.MemoEditMWheel();
			this.memoEdit5 = new Manager.WindowsComponents.MemoEditMWheel();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.memoEditMWheel1 = new Manager.WindowsComponents.MemoEditMWheel();
			this.comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.memoEditMWheel2 = new Manager.WindowsComponents.MemoEditMWheel();
			this.comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit9 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit10 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit11 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit13 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit14 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit16 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit13 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit24 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit25 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit26 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit27 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit28 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit29 = new DevExpress.XtraEditors.ComboBoxEdit();
			this._comboBoxEdit25 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit30 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit14 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit32 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit14.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit21.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit22.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit23.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit24.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit26.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit27.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit28.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit33.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit38.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit39.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit40.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit41.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
			this.popupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditMWheel1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditMWheel2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit24.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit26.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._comboBoxEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// memoEdit6
			// 
			resources.ApplyResources(this.memoEdit6, "memoEdit6");
			this.memoEdit6.Name = "memoEdit6";
			this.memoEdit6.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit6.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEdit6.Properties.Appearance.Font")));
			this.memoEdit6.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit6.Properties.Appearance.Options.UseFont = true;
			this.memoEdit6.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit6.Tag = "6";
			// 
			// comboBoxEdit7
			// 
			resources.ApplyResources(this.comboBoxEdit7, "comboBoxEdit7");
			this.comboBoxEdit7.Name = "comboBoxEdit7";
			this.comboBoxEdit7.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.comboBoxEdit7.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit7.Properties.Appearance.Font")));
			this.comboBoxEdit7.Properties.Appearance.Options.UseBackColor = true;
			this.comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit7.Properties.AutoHeight")));
			this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit7.Properties.Buttons"))))});
			this.comboBoxEdit7.Tag = "7";
			// 
			// checkEdit8
			// 
			resources.ApplyResources(this.checkEdit8, "checkEdit8");
			this.checkEdit8.Name = "checkEdit8";
			this.checkEdit8.Properties.Appearance.Options.UseFont = true;
			this.checkEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit8.Properties.AutoHeight")));
			this.checkEdit8.Properties.Caption = resources.GetString("checkEdit8.Properties.Caption");
			this.checkEdit8.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit8.Properties.GlyphAlignment")));
			this.checkEdit8.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit8.Tag = "8";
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
			this.checkEdit9.Tag = "9";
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
			this.checkEdit10.Tag = "10";
			// 
			// comboBoxEdit12
			// 
			resources.ApplyResources(this.comboBoxEdit12, "comboBoxEdit12");
			this.comboBoxEdit12.Name = "comboBoxEdit12";
			this.comboBoxEdit12.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit12.Properties.Appearance.Font")));
			this.comboBoxEdit12.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit12.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit12.Properties.AutoHeight")));
			this.comboBoxEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit12.Properties.Buttons"))))});
			this.comboBoxEdit12.Tag = "12";
			// 
			// dateEdit14
			// 
			resources.ApplyResources(this.dateEdit14, "dateEdit14");
			this.dateEdit14.Name = "dateEdit14";
			this.dateEdit14.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dateEdit14.Properties.Appearance.Font")));
			this.dateEdit14.Properties.Appearance.Options.UseFont = true;
			this.dateEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit14.Properties.AutoHeight")));
			this.dateEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit14.Properties.Buttons"))))});
			this.dateEdit14.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit14.Tag = "14";
			// 
			// comboBoxEdit15
			// 
			resources.ApplyResources(this.comboBoxEdit15, "comboBoxEdit15");
			this.comboBoxEdit15.Name = "comboBoxEdit15";
			this.comboBoxEdit15.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit15.Properties.Appearance.Font")));
			this.comboBoxEdit15.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit15.Properties.AutoHeight")));
			this.comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit15.Properties.Buttons"))))});
			this.comboBoxEdit15.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.comboBoxEdit15.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.comboBoxEdit15.Tag = "15";
			// 
			// comboBoxEdit18
			// 
			resources.ApplyResources(this.comboBoxEdit18, "comboBoxEdit18");
			this.comboBoxEdit18.Name = "comboBoxEdit18";
			this.comboBoxEdit18.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit18.Properties.Appearance.Font")));
			this.comboBoxEdit18.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit18.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit18.Properties.AutoHeight")));
			this.comboBoxEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit18.Properties.Buttons"))))});
			this.comboBoxEdit18.Tag = "18";
			// 
			// comboBoxEdit19
			// 
			resources.ApplyResources(this.comboBoxEdit19, "comboBoxEdit19");
			this.comboBoxEdit19.Name = "comboBoxEdit19";
			this.comboBoxEdit19.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit19.Properties.Appearance.Font")));
			this.comboBoxEdit19.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit19.Properties.AutoHeight")));
			this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit19.Properties.Buttons"))))});
			this.comboBoxEdit19.Tag = "19";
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
			this.comboBoxEdit20.Tag = "20";
			// 
			// checkEdit21
			// 
			resources.ApplyResources(this.checkEdit21, "checkEdit21");
			this.checkEdit21.Name = "checkEdit21";
			this.checkEdit21.Properties.Appearance.Options.UseFont = true;
			this.checkEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit21.Properties.AutoHeight")));
			this.checkEdit21.Properties.Caption = resources.GetString("checkEdit21.Properties.Caption");
			this.checkEdit21.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit21.Properties.GlyphAlignment")));
			this.checkEdit21.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit21.Tag = "21";
			// 
			// checkEdit22
			// 
			resources.ApplyResources(this.checkEdit22, "checkEdit22");
			this.checkEdit22.Name = "checkEdit22";
			this.checkEdit22.Properties.Appearance.Options.UseFont = true;
			this.checkEdit22.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit22.Properties.AutoHeight")));
			this.checkEdit22.Properties.Caption = resources.GetString("checkEdit22.Properties.Caption");
			this.checkEdit22.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit22.Properties.GlyphAlignment")));
			this.checkEdit22.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit22.Tag = "22";
			// 
			// checkEdit23
			// 
			resources.ApplyResources(this.checkEdit23, "checkEdit23");
			this.checkEdit23.Name = "checkEdit23";
			this.checkEdit23.Properties.Appearance.Options.UseFont = true;
			this.checkEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit23.Properties.AutoHeight")));
			this.checkEdit23.Properties.Caption = resources.GetString("checkEdit23.Properties.Caption");
			this.checkEdit23.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit23.Properties.GlyphAlignment")));
			this.checkEdit23.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit23.Tag = "23";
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
			this.checkEdit24.Tag = "24";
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
			this.checkEdit25.Tag = "25";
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
			this.checkEdit26.Tag = "26";
			// 
			// checkEdit27
			// 
			resources.ApplyResources(this.checkEdit27, "checkEdit27");
			this.checkEdit27.Name = "checkEdit27";
			this.checkEdit27.Properties.Appearance.Options.UseFont = true;
			this.checkEdit27.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit27.Properties.AutoHeight")));
			this.checkEdit27.Properties.Caption = resources.GetString("checkEdit27.Properties.Caption");
			this.checkEdit27.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit27.Properties.GlyphAlignment")));
			this.checkEdit27.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit27.Tag = "27";
			// 
			// checkEdit28
			// 
			resources.ApplyResources(this.checkEdit28, "checkEdit28");
			this.checkEdit28.Name = "checkEdit28";
			this.checkEdit28.Properties.Appearance.Options.UseFont = true;
			this.checkEdit28.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit28.Properties.AutoHeight")));
			this.checkEdit28.Properties.Caption = resources.GetString("checkEdit28.Properties.Caption");
			this.checkEdit28.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit28.Properties.GlyphAlignment")));
			this.checkEdit28.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit28.Tag = "28";
			// 
			// checkEdit29
			// 
			resources.ApplyResources(this.checkEdit29, "checkEdit29");
			this.checkEdit29.Name = "checkEdit29";
			this.checkEdit29.Properties.Appearance.Options.UseFont = true;
			this.checkEdit29.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit29.Properties.AutoHeight")));
			this.checkEdit29.Properties.Caption = resources.GetString("checkEdit29.Properties.Caption");
			this.checkEdit29.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit29.Properties.GlyphAlignment")));
			this.checkEdit29.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit29.Tag = "29";
			// 
			// checkEdit30
			// 
			resources.ApplyResources(this.checkEdit30, "checkEdit30");
			this.checkEdit30.Name = "checkEdit30";
			this.checkEdit30.Properties.Appearance.Options.UseFont = true;
			this.checkEdit30.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit30.Properties.AutoHeight")));
			this.checkEdit30.Properties.Caption = resources.GetString("checkEdit30.Properties.Caption");
			this.checkEdit30.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit30.Properties.GlyphAlignment")));
			this.checkEdit30.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit30.Tag = "30";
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
			this.checkEdit32.Tag = "32";
			// 
			// checkEdit33
			// 
			resources.ApplyResources(this.checkEdit33, "checkEdit33");
			this.checkEdit33.Name = "checkEdit33";
			this.checkEdit33.Properties.Appearance.Options.UseFont = true;
			this.checkEdit33.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit33.Properties.AutoHeight")));
			this.checkEdit33.Properties.Caption = resources.GetString("checkEdit33.Properties.Caption");
			this.checkEdit33.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit33.Properties.GlyphAlignment")));
			this.checkEdit33.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit33.Tag = "33";
			// 
			// checkEdit34
			// 
			resources.ApplyResources(this.checkEdit34, "checkEdit34");
			this.checkEdit34.Name = "checkEdit34";
			this.checkEdit34.Properties.Appearance.Options.UseFont = true;
			this.checkEdit34.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit34.Properties.AutoHeight")));
			this.checkEdit34.Properties.Caption = resources.GetString("checkEdit34.Properties.Caption");
			this.checkEdit34.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit34.Properties.GlyphAlignment")));
			this.checkEdit34.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit34.Tag = "34";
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
			this.checkEdit35.Tag = "35";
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
			this.checkEdit36.Tag = "36";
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
			this.checkEdit37.Tag = "37";
			// 
			// comboBoxEdit38
			// 
			resources.ApplyResources(this.comboBoxEdit38, "comboBoxEdit38");
			this.comboBoxEdit38.Name = "comboBoxEdit38";
			this.comboBoxEdit38.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit38.Properties.Appearance.Font")));
			this.comboBoxEdit38.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit38.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit38.Properties.AutoHeight")));
			this.comboBoxEdit38.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit38.Properties.Buttons"))))});
			this.comboBoxEdit38.Tag = "38";
			// 
			// comboBoxEdit39
			// 
			resources.ApplyResources(this.comboBoxEdit39, "comboBoxEdit39");
			this.comboBoxEdit39.Name = "comboBoxEdit39";
			this.comboBoxEdit39.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit39.Properties.Appearance.Font")));
			this.comboBoxEdit39.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit39.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit39.Properties.AutoHeight")));
			this.comboBoxEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit39.Properties.Buttons"))))});
			this.comboBoxEdit39.Tag = "39";
			// 
			// comboBoxEdit40
			// 
			resources.ApplyResources(this.comboBoxEdit40, "comboBoxEdit40");
			this.comboBoxEdit40.Name = "comboBoxEdit40";
			this.comboBoxEdit40.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit40.Properties.Appearance.Font")));
			this.comboBoxEdit40.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit40.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit40.Properties.AutoHeight")));
			this.comboBoxEdit40.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit40.Properties.Buttons"))))});
			this.comboBoxEdit40.Tag = "40";
			// 
			// comboBoxEdit41
			// 
			resources.ApplyResources(this.comboBoxEdit41, "comboBoxEdit41");
			this.comboBoxEdit41.Name = "comboBoxEdit41";
			this.comboBoxEdit41.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit41.Properties.Appearance.Font")));
			this.comboBoxEdit41.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit41.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit41.Properties.AutoHeight")));
			this.comboBoxEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit41.Properties.Buttons"))))});
			this.comboBoxEdit41.Tag = "41";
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
			this.comboBoxEdit42.Tag = "42";
			// 
			// comboBoxEdit43
			// 
			resources.ApplyResources(this.comboBoxEdit43, "comboBoxEdit43");
			this.comboBoxEdit43.Name = "comboBoxEdit43";
			this.comboBoxEdit43.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit43.Properties.Appearance.Font")));
			this.comboBoxEdit43.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit43.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit43.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit43.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit43.Properties.AutoHeight")));
			this.comboBoxEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit43.Properties.Buttons"))))});
			this.comboBoxEdit43.Tag = "43";
			// 
			// comboBoxEdit44
			// 
			resources.ApplyResources(this.comboBoxEdit44, "comboBoxEdit44");
			this.comboBoxEdit44.Name = "comboBoxEdit44";
			this.comboBoxEdit44.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit44.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit44.Properties.AutoHeight")));
			this.comboBoxEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit44.Properties.Buttons"))))});
			this.comboBoxEdit44.TabStop = false;
			this.comboBoxEdit44.Tag = "44";
			// 
			// comboBoxEdit45
			// 
			resources.ApplyResources(this.comboBoxEdit45, "comboBoxEdit45");
			this.comboBoxEdit45.Name = "comboBoxEdit45";
			this.comboBoxEdit45.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit45.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit45.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.comboBoxEdit45.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit45.Properties.AutoHeight")));
			this.comboBoxEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit45.Properties.Buttons"))))});
			this.comboBoxEdit45.TabStop = false;
			this.comboBoxEdit45.Tag = "45";
			// 
			// _ddbClient1
			// 
			this._ddbClient1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_ddbClient1.Appearance.Font")));
			this._ddbClient1.Appearance.Options.UseFont = true;
			this._ddbClient1.Appearance.Options.UseTextOptions = true;
			this._ddbClient1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._ddbClient1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this._ddbClient1.DropDownControl = this.popupControlContainer1;
			resources.ApplyResources(this._ddbClient1, "_ddbClient1");
			this._ddbClient1.MenuManager = this.barManager1;
			this._ddbClient1.Name = "_ddbClient1";
			this._ddbClient1.Tag = "1;2;";
			this._ddbClient1.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
			// 
			// popupControlContainer1
			// 
			resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
			this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popupControlContainer1.Controls.Add(this._gridControl1);
			this.popupControlContainer1.Controls.Add(this.panelControl1);
			this.popupControlContainer1.Manager = this.barManager1;
			this.popupControlContainer1.Name = "popupControlContainer1";
			this.popupControlContainer1.ShowSizeGrip = true;
			// 
			// _gridControl1
			// 
			this._gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._gridControl1, "_gridControl1");
			this._gridControl1.MainView = this.gridView1;
			this._gridControl1.Name = "_gridControl1";
			this._gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this._gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowDetailButtons = false;
			this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this._btnCancel);
			this.panelControl1.Controls.Add(this._btnOK);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnOK
			// 
			resources.ApplyResources(this._btnOK, "_btnOK");
			this._btnOK.Name = "_btnOK";
			this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Manager = this.barManager1;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Manager = this.barManager1;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Manager = this.barManager1;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Manager = this.barManager1;
			// 
			// _dropOccupier1
			// 
			this._dropOccupier1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_dropOccupier1.Appearance.Font")));
			this._dropOccupier1.Appearance.Options.UseFont = true;
			this._dropOccupier1.Appearance.Options.UseTextOptions = true;
			this._dropOccupier1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._dropOccupier1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this._dropOccupier1.DropDownControl = this.popupControlContainer1;
			resources.ApplyResources(this._dropOccupier1, "_dropOccupier1");
			this._dropOccupier1.MenuManager = this.barManager1;
			this._dropOccupier1.Name = "_dropOccupier1";
			this._dropOccupier1.Tag = "3;4;";
			this._dropOccupier1.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
			// 
			// _dropInspection
			// 
			this._dropInspection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_dropInspection.Appearance.Font")));
			this._dropInspection.Appearance.Options.UseFont = true;
			this._dropInspection.Appearance.Options.UseTextOptions = true;
			this._dropInspection.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this._dropInspection.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this._dropInspection.DropDownControl = this.popupControlContainer1;
			resources.ApplyResources(this._dropInspection, "_dropInspection");
			this._dropInspection.MenuManager = this.barManager1;
			this._dropInspection.Name = "_dropInspection";
			this._dropInspection.Tag = "15;16;17;18;19";
			this._dropInspection.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
			// 
			// comboBoxEdit5
			// 
			resources.ApplyResources(this.comboBoxEdit5, "comboBoxEdit5");
			this.comboBoxEdit5.Name = "comboBoxEdit5";
			this.comboBoxEdit5.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit5.Properties.Appearance.Font")));
			this.comboBoxEdit5.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit5.Properties.AutoHeight")));
			this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit5.Properties.Buttons"))))});
			this.comboBoxEdit5.Tag = "11";
			// 
			// memoEdit1
			// 
			resources.ApplyResources(this.memoEdit1, "memoEdit1");
			this.memoEdit1.Name = "memoEdit1";
			this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEdit1.Properties.Appearance.Font")));
			this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit1.Properties.Appearance.Options.UseFont = true;
			this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit1.Tag = "3";
			// 
			// checkEdit1
			// 
			resources.ApplyResources(this.checkEdit1, "checkEdit1");
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.checkEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit1.Properties.Appearance.Options.UseFont = true;
			this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
			this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
			this.checkEdit1.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit1.Properties.GlyphAlignment")));
			this.checkEdit1.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit1.Tag = "71";
			// 
			// comboBoxEdit3
			// 
			resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
			this.comboBoxEdit3.Name = "comboBoxEdit3";
			this.comboBoxEdit3.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.comboBoxEdit3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit3.Properties.Appearance.Font")));
			this.comboBoxEdit3.Properties.Appearance.Options.UseBackColor = true;
			this.comboBoxEdit3.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit3.Properties.AutoHeight")));
			this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
			this.comboBoxEdit3.Tag = "72";
			// 
			// memoEdit3
			// 
			resources.ApplyResources(this.memoEdit3, "memoEdit3");
			this.memoEdit3.Name = "memoEdit3";
			this.memoEdit3.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEdit3.Properties.Appearance.Font")));
			this.memoEdit3.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit3.Properties.Appearance.Options.UseFont = true;
			this.memoEdit3.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit3.Tag = "1";
			// 
			// memoEdit4
			// 
			resources.ApplyResources(this.memoEdit4, "memoEdit4");
			this.memoEdit4.Name = "memoEdit4";
			this.memoEdit4.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit4.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEdit4.Properties.Appearance.Font")));
			this.memoEdit4.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit4.Properties.Appearance.Options.UseFont = true;
			this.memoEdit4.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit4.Tag = "5";
			// 
			// memoEdit5
			// 
			resources.ApplyResources(this.memoEdit5, "memoEdit5");
			this.memoEdit5.Name = "memoEdit5";
			this.memoEdit5.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit5.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEdit5.Properties.Appearance.Font")));
			this.memoEdit5.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit5.Properties.Appearance.Options.UseFont = true;
			this.memoEdit5.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit5.Tag = "13";
			// 
			// comboBoxEdit1
			// 
			resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit1.Properties.Appearance.Font")));
			this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
			this.comboBoxEdit1.Tag = "31";
			// 
			// comboBoxEdit2
			// 
			resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
			this.comboBoxEdit2.Name = "comboBoxEdit2";
			this.comboBoxEdit2.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.comboBoxEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit2.Properties.Appearance.Font")));
			this.comboBoxEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit2.Properties.AutoHeight")));
			this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
			this.comboBoxEdit2.Tag = "17";
			// 
			// memoEditMWheel1
			// 
			resources.ApplyResources(this.memoEditMWheel1, "memoEditMWheel1");
			this.memoEditMWheel1.Name = "memoEditMWheel1";
			this.memoEditMWheel1.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEditMWheel1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEditMWheel1.Properties.Appearance.Font")));
			this.memoEditMWheel1.Properties.Appearance.Options.UseBackColor = true;
			this.memoEditMWheel1.Properties.Appearance.Options.UseFont = true;
			this.memoEditMWheel1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEditMWheel1.Tag = "16";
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
			this.comboBoxEdit17.Tag = "62";
			// 
			// comboBoxEdit4
			// 
			resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
			this.comboBoxEdit4.Name = "comboBoxEdit4";
			this.comboBoxEdit4.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit4.Properties.Appearance.Font")));
			this.comboBoxEdit4.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit4.Properties.AutoHeight")));
			this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit4.Properties.Buttons"))))});
			this.comboBoxEdit4.Tag = "64";
			// 
			// memoEditMWheel2
			// 
			resources.ApplyResources(this.memoEditMWheel2, "memoEditMWheel2");
			this.memoEditMWheel2.Name = "memoEditMWheel2";
			this.memoEditMWheel2.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEditMWheel2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoEditMWheel2.Properties.Appearance.Font")));
			this.memoEditMWheel2.Properties.Appearance.Options.UseBackColor = true;
			this.memoEditMWheel2.Properties.Appearance.Options.UseFont = true;
			this.memoEditMWheel2.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEditMWheel2.Tag = "63";
			// 
			// comboBoxEdit6
			// 
			resources.ApplyResources(this.comboBoxEdit6, "comboBoxEdit6");
			this.comboBoxEdit6.Name = "comboBoxEdit6";
			this.comboBoxEdit6.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.comboBoxEdit6.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit6.Properties.Appearance.Font")));
			this.comboBoxEdit6.Properties.Appearance.Options.UseBackColor = true;
			this.comboBoxEdit6.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit6.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit6.Properties.AutoHeight")));
			this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit6.Properties.Buttons"))))});
			this.comboBoxEdit6.Tag = "79";
			// 
			// comboBoxEdit8
			// 
			resources.ApplyResources(this.comboBoxEdit8, "comboBoxEdit8");
			this.comboBoxEdit8.Name = "comboBoxEdit8";
			this.comboBoxEdit8.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.comboBoxEdit8.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit8.Properties.Appearance.Font")));
			this.comboBoxEdit8.Properties.Appearance.Options.UseBackColor = true;
			this.comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit8.Properties.AutoHeight")));
			this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit8.Properties.Buttons"))))});
			this.comboBoxEdit8.Tag = "78";
			// 
			// checkEdit7
			// 
			resources.ApplyResources(this.checkEdit7, "checkEdit7");
			this.checkEdit7.Name = "checkEdit7";
			this.checkEdit7.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.checkEdit7.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit7.Properties.Appearance.Options.UseFont = true;
			this.checkEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit7.Properties.AutoHeight")));
			this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
			this.checkEdit7.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit7.Properties.GlyphAlignment")));
			this.checkEdit7.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit7.Tag = "77";
			// 
			// checkEdit6
			// 
			resources.ApplyResources(this.checkEdit6, "checkEdit6");
			this.checkEdit6.Name = "checkEdit6";
			this.checkEdit6.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.checkEdit6.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit6.Properties.Appearance.Options.UseFont = true;
			this.checkEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit6.Properties.AutoHeight")));
			this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
			this.checkEdit6.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit6.Properties.GlyphAlignment")));
			this.checkEdit6.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit6.Tag = "76";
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
			this.checkEdit2.Tag = "46";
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
			this.checkEdit3.Tag = "47";
			// 
			// comboBoxEdit9
			// 
			resources.ApplyResources(this.comboBoxEdit9, "comboBoxEdit9");
			this.comboBoxEdit9.Name = "comboBoxEdit9";
			this.comboBoxEdit9.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit9.Properties.Appearance.Font")));
			this.comboBoxEdit9.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit9.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit9.Properties.AutoHeight")));
			this.comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit9.Properties.Buttons"))))});
			this.comboBoxEdit9.Tag = "48";
			// 
			// comboBoxEdit10
			// 
			resources.ApplyResources(this.comboBoxEdit10, "comboBoxEdit10");
			this.comboBoxEdit10.Name = "comboBoxEdit10";
			this.comboBoxEdit10.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit10.Properties.Appearance.Font")));
			this.comboBoxEdit10.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit10.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit10.Properties.AutoHeight")));
			this.comboBoxEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit10.Properties.Buttons"))))});
			this.comboBoxEdit10.Tag = "49";
			// 
			// comboBoxEdit11
			// 
			resources.ApplyResources(this.comboBoxEdit11, "comboBoxEdit11");
			this.comboBoxEdit11.Name = "comboBoxEdit11";
			this.comboBoxEdit11.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit11.Properties.Appearance.Font")));
			this.comboBoxEdit11.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit11.Properties.AutoHeight")));
			this.comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit11.Properties.Buttons"))))});
			this.comboBoxEdit11.Tag = "50";
			// 
			// comboBoxEdit13
			// 
			resources.ApplyResources(this.comboBoxEdit13, "comboBoxEdit13");
			this.comboBoxEdit13.Name = "comboBoxEdit13";
			this.comboBoxEdit13.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit13.Properties.Appearance.Font")));
			this.comboBoxEdit13.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit13.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit13.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit13.Properties.AutoHeight")));
			this.comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit13.Properties.Buttons"))))});
			this.comboBoxEdit13.Tag = "51";
			// 
			// comboBoxEdit14
			// 
			resources.ApplyResources(this.comboBoxEdit14, "comboBoxEdit14");
			this.comboBoxEdit14.Name = "comboBoxEdit14";
			this.comboBoxEdit14.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit14.Properties.Appearance.Font")));
			this.comboBoxEdit14.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit14.Properties.AutoHeight")));
			this.comboBoxEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit14.Properties.Buttons"))))});
			this.comboBoxEdit14.Tag = "52";
			// 
			// comboBoxEdit16
			// 
			resources.ApplyResources(this.comboBoxEdit16, "comboBoxEdit16");
			this.comboBoxEdit16.Name = "comboBoxEdit16";
			this.comboBoxEdit16.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit16.Properties.Appearance.Font")));
			this.comboBoxEdit16.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit16.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit16.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit16.Properties.AutoHeight")));
			this.comboBoxEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit16.Properties.Buttons"))))});
			this.comboBoxEdit16.Tag = "53";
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
			this.checkEdit4.Tag = "54";
			// 
			// comboBoxEdit21
			// 
			resources.ApplyResources(this.comboBoxEdit21, "comboBoxEdit21");
			this.comboBoxEdit21.Name = "comboBoxEdit21";
			this.comboBoxEdit21.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit21.Properties.Appearance.Font")));
			this.comboBoxEdit21.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit21.Properties.AutoHeight")));
			this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit21.Properties.Buttons"))))});
			this.comboBoxEdit21.Tag = "55";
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
			this.comboBoxEdit22.Tag = "56";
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
			this.checkEdit12.Tag = "57";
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
			this.checkEdit13.Tag = "58";
			// 
			// comboBoxEdit23
			// 
			resources.ApplyResources(this.comboBoxEdit23, "comboBoxEdit23");
			this.comboBoxEdit23.Name = "comboBoxEdit23";
			this.comboBoxEdit23.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit23.Properties.Appearance.Font")));
			this.comboBoxEdit23.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit23.Properties.AutoHeight")));
			this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit23.Properties.Buttons"))))});
			this.comboBoxEdit23.Tag = "59";
			// 
			// comboBoxEdit24
			// 
			resources.ApplyResources(this.comboBoxEdit24, "comboBoxEdit24");
			this.comboBoxEdit24.Name = "comboBoxEdit24";
			this.comboBoxEdit24.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit24.Properties.Appearance.Font")));
			this.comboBoxEdit24.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit24.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit24.Properties.AutoHeight")));
			this.comboBoxEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit24.Properties.Buttons"))))});
			this.comboBoxEdit24.Tag = "60";
			// 
			// comboBoxEdit25
			// 
			resources.ApplyResources(this.comboBoxEdit25, "comboBoxEdit25");
			this.comboBoxEdit25.Name = "comboBoxEdit25";
			this.comboBoxEdit25.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit25.Properties.Appearance.Font")));
			this.comboBoxEdit25.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit25.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit25.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit25.Properties.AutoHeight")));
			this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit25.Properties.Buttons"))))});
			this.comboBoxEdit25.Tag = "61";
			// 
			// comboBoxEdit26
			// 
			resources.ApplyResources(this.comboBoxEdit26, "comboBoxEdit26");
			this.comboBoxEdit26.Name = "comboBoxEdit26";
			this.comboBoxEdit26.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit26.Properties.Appearance.Font")));
			this.comboBoxEdit26.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit26.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit26.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit26.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit26.Properties.AutoHeight")));
			this.comboBoxEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit26.Properties.Buttons"))))});
			this.comboBoxEdit26.Tag = "65";
			// 
			// comboBoxEdit27
			// 
			resources.ApplyResources(this.comboBoxEdit27, "comboBoxEdit27");
			this.comboBoxEdit27.Name = "comboBoxEdit27";
			this.comboBoxEdit27.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit27.Properties.Appearance.Font")));
			this.comboBoxEdit27.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit27.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit27.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit27.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit27.Properties.AutoHeight")));
			this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit27.Properties.Buttons"))))});
			this.comboBoxEdit27.Tag = "66";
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
			this.comboBoxEdit28.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit28.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit28.Tag = "68";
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
			this.comboBoxEdit29.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit29.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit29.Tag = "69";
			// 
			// _comboBoxEdit25
			// 
			resources.ApplyResources(this._comboBoxEdit25, "_comboBoxEdit25");
			this._comboBoxEdit25.Name = "_comboBoxEdit25";
			this._comboBoxEdit25.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_comboBoxEdit25.Properties.Appearance.Font")));
			this._comboBoxEdit25.Properties.Appearance.Options.UseFont = true;
			this._comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_comboBoxEdit25.Properties.Buttons"))))});
			this._comboBoxEdit25.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this._comboBoxEdit25.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this._comboBoxEdit25.Tag = "44";
			// 
			// comboBoxEdit30
			// 
			resources.ApplyResources(this.comboBoxEdit30, "comboBoxEdit30");
			this.comboBoxEdit30.Name = "comboBoxEdit30";
			this.comboBoxEdit30.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit30.Properties.Appearance.Font")));
			this.comboBoxEdit30.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit30.Properties.Buttons"))))});
			this.comboBoxEdit30.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit30.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit30.Tag = "45";
			// 
			// checkEdit5
			// 
			resources.ApplyResources(this.checkEdit5, "checkEdit5");
			this.checkEdit5.Name = "checkEdit5";
			this.checkEdit5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.checkEdit5.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit5.Properties.Appearance.Options.UseFont = true;
			this.checkEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit5.Properties.AutoHeight")));
			this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
			this.checkEdit5.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit5.Properties.GlyphAlignment")));
			this.checkEdit5.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit5.Tag = "75";
			// 
			// checkEdit11
			// 
			resources.ApplyResources(this.checkEdit11, "checkEdit11");
			this.checkEdit11.Name = "checkEdit11";
			this.checkEdit11.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.checkEdit11.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit11.Properties.Appearance.Options.UseFont = true;
			this.checkEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit11.Properties.AutoHeight")));
			this.checkEdit11.Properties.Caption = resources.GetString("checkEdit11.Properties.Caption");
			this.checkEdit11.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit11.Properties.GlyphAlignment")));
			this.checkEdit11.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit11.Tag = "74";
			// 
			// checkEdit14
			// 
			resources.ApplyResources(this.checkEdit14, "checkEdit14");
			this.checkEdit14.Name = "checkEdit14";
			this.checkEdit14.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.checkEdit14.Properties.Appearance.Options.UseBackColor = true;
			this.checkEdit14.Properties.Appearance.Options.UseFont = true;
			this.checkEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit14.Properties.AutoHeight")));
			this.checkEdit14.Properties.Caption = resources.GetString("checkEdit14.Properties.Caption");
			this.checkEdit14.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit14.Properties.GlyphAlignment")));
			this.checkEdit14.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit14.Tag = "73";
			// 
			// comboBoxEdit31
			// 
			resources.ApplyResources(this.comboBoxEdit31, "comboBoxEdit31");
			this.comboBoxEdit31.Name = "comboBoxEdit31";
			this.comboBoxEdit31.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.comboBoxEdit31.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit31.Properties.Appearance.Font")));
			this.comboBoxEdit31.Properties.Appearance.Options.UseBackColor = true;
			this.comboBoxEdit31.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit31.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit31.Properties.AutoHeight")));
			this.comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit31.Properties.Buttons"))))});
			this.comboBoxEdit31.Tag = "70";
			// 
			// comboBoxEdit32
			// 
			resources.ApplyResources(this.comboBoxEdit32, "comboBoxEdit32");
			this.comboBoxEdit32.Name = "comboBoxEdit32";
			this.comboBoxEdit32.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit32.Properties.Appearance.Font")));
			this.comboBoxEdit32.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit32.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit32.Properties.AutoHeight")));
			this.comboBoxEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit32.Properties.Buttons"))))});
			this.comboBoxEdit32.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit32.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit32.Tag = "67";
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
			this.comboBoxEdit33.Tag = "355";
			// 
			// EICS_18th_1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBoxEdit33);
			this.Controls.Add(this.comboBoxEdit32);
			this.Controls.Add(this.comboBoxEdit31);
			this.Controls.Add(this.comboBoxEdit17);
			this.Controls.Add(this.comboBoxEdit4);
			this.Controls.Add(this.memoEditMWheel2);
			this.Controls.Add(this.comboBoxEdit6);
			this.Controls.Add(this.comboBoxEdit8);
			this.Controls.Add(this.checkEdit7);
			this.Controls.Add(this.checkEdit6);
			this.Controls.Add(this.checkEdit2);
			this.Controls.Add(this.checkEdit3);
			this.Controls.Add(this.comboBoxEdit9);
			this.Controls.Add(this.comboBoxEdit10);
			this.Controls.Add(this.comboBoxEdit11);
			this.Controls.Add(this.comboBoxEdit13);
			this.Controls.Add(this.comboBoxEdit14);
			this.Controls.Add(this.comboBoxEdit16);
			this.Controls.Add(this.checkEdit4);
			this.Controls.Add(this.comboBoxEdit21);
			this.Controls.Add(this.comboBoxEdit22);
			this.Controls.Add(this.checkEdit12);
			this.Controls.Add(this.checkEdit13);
			this.Controls.Add(this.comboBoxEdit23);
			this.Controls.Add(this.comboBoxEdit24);
			this.Controls.Add(this.comboBoxEdit25);
			this.Controls.Add(this.comboBoxEdit26);
			this.Controls.Add(this.comboBoxEdit27);
			this.Controls.Add(this.comboBoxEdit28);
			this.Controls.Add(this.comboBoxEdit29);
			this.Controls.Add(this._comboBoxEdit25);
			this.Controls.Add(this.comboBoxEdit30);
			this.Controls.Add(this.checkEdit5);
			this.Controls.Add(this.checkEdit11);
			this.Controls.Add(this.checkEdit14);
			this.Controls.Add(this.memoEditMWheel1);
			this.Controls.Add(this.comboBoxEdit2);
			this.Controls.Add(this.comboBoxEdit3);
			this.Controls.Add(this.comboBoxEdit18);
			this.Controls.Add(this.comboBoxEdit19);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.memoEdit5);
			this.Controls.Add(this.memoEdit4);
			this.Controls.Add(this.memoEdit3);
			this.Controls.Add(this.checkEdit1);
			this.Controls.Add(this.memoEdit1);
			this.Controls.Add(this.comboBoxEdit5);
			this.Controls.Add(this.popupControlContainer1);
			this.Controls.Add(this._dropInspection);
			this.Controls.Add(this._dropOccupier1);
			this.Controls.Add(this._ddbClient1);
			this.Controls.Add(this.memoEdit6);
			this.Controls.Add(this.comboBoxEdit7);
			this.Controls.Add(this.checkEdit8);
			this.Controls.Add(this.checkEdit9);
			this.Controls.Add(this.checkEdit10);
			this.Controls.Add(this.comboBoxEdit12);
			this.Controls.Add(this.dateEdit14);
			this.Controls.Add(this.comboBoxEdit15);
			this.Controls.Add(this.comboBoxEdit20);
			this.Controls.Add(this.checkEdit21);
			this.Controls.Add(this.checkEdit22);
			this.Controls.Add(this.checkEdit23);
			this.Controls.Add(this.checkEdit24);
			this.Controls.Add(this.checkEdit25);
			this.Controls.Add(this.checkEdit26);
			this.Controls.Add(this.checkEdit27);
			this.Controls.Add(this.checkEdit28);
			this.Controls.Add(this.checkEdit29);
			this.Controls.Add(this.checkEdit30);
			this.Controls.Add(this.checkEdit32);
			this.Controls.Add(this.checkEdit33);
			this.Controls.Add(this.checkEdit34);
			this.Controls.Add(this.checkEdit35);
			this.Controls.Add(this.checkEdit36);
			this.Controls.Add(this.checkEdit37);
			this.Controls.Add(this.comboBoxEdit38);
			this.Controls.Add(this.comboBoxEdit39);
			this.Controls.Add(this.comboBoxEdit40);
			this.Controls.Add(this.comboBoxEdit41);
			this.Controls.Add(this.comboBoxEdit42);
			this.Controls.Add(this.comboBoxEdit43);
			this.Controls.Add(this.comboBoxEdit44);
			this.Controls.Add(this.comboBoxEdit45);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "EICS_18th_1";
			((System.ComponentModel.ISupportInitialize)(this.memoEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit14.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit21.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit22.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit23.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit24.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit26.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit27.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit28.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit33.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit38.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit39.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit40.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit41.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
			this.popupControlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditMWheel1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditMWheel2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit24.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit26.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._comboBoxEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

    }
}
