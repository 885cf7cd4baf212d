using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Manager;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using Reports.CustomControls;

namespace Reports.GALRALIO.FenveRix
{
	public partial class FenveRix_2 : PageA4Portrait
	{
		/// <summary>
		/// Each editor's Tag holds its field number; the three dropdown buttons share one popup
		/// grid and handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenveRix_2));
			this.comboBoxEdit0 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit9 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit10 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit11 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit13 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit14 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit15 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit16 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit18 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit20 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit24 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit25 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit26 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit27 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit28 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit29 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit30 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit31 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit32 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit34 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit35 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit36 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit37 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit38 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit39 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit40 = new DevExpress.XtraEditors.CheckEdit();
			this.memoEdit41 = new Manager.WindowsComponents.MemoEditMWheel();
			this.memoEdit50 = new Manager.WindowsComponents.MemoEditMWheel();
			this.checkEdit51 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit52 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit53 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit54 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit55 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit56 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit57 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit58 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit59 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit60 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit61 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit62 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit63 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit64 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit65 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit66 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit67 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit68 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit69 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit70 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit71 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit72 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit73 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit74 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit75 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit76 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit77 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit78 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit79 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit80 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit81 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit82 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit83 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit84 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit85 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit87 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit88 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit89 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit91 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit92 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit93 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit94 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit95 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit96 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit97 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit111 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit112 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit113 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit114 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit115 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit116 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit117 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit118 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit120 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit121 = new DevExpress.XtraEditors.CheckEdit();
			this.dateEdit123 = new DevExpress.XtraEditors.DateEdit();
			this.comboBoxEdit124 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit125 = new DevExpress.XtraEditors.ComboBoxEdit();
			this._ddbClient2 = new DevExpress.XtraEditors.DropDownButton();
			this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this._gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this._brnCancel = new DevExpress.XtraEditors.SimpleButton();
			this._btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this._ddbInstallation = new DevExpress.XtraEditors.DropDownButton();
			this._ddbClient1 = new DevExpress.XtraEditors.DropDownButton();
			this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit14 = new DevExpress.XtraEditors.CheckEdit();
			this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
			this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
			this.checkEdit15 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit16 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit17 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit18 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit19 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit20 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit21 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit22 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit23 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit25 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit12 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit13 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit29 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit30 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit32 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit34 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.signaturePlaceholder1 = new Reports.CustomControls.SignaturePlaceholder();
			this._pictSignature = new Reports.CustomControls.SignaturePictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit24.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit26.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit31.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit39.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit40.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit41.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit50.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit51.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit52.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit53.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit54.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit55.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit56.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit57.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit58.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit59.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit60.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit62.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit63.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit64.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit65.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit66.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit67.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit68.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit69.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit70.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit71.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit72.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit73.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit74.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit75.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit76.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit77.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit78.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit79.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit80.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit81.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit82.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit83.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit84.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit85.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit87.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit88.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit89.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit91.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit92.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit93.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit94.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit95.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit96.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit97.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit111.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit112.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit113.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit114.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit115.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit116.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit117.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit118.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit120.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit121.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit124.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit125.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
			this.popupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit17.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit19.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit20.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit21.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit22.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit23.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit34.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxEdit0
			// 
			resources.ApplyResources(this.comboBoxEdit0, "comboBoxEdit0");
			this.comboBoxEdit0.Name = "comboBoxEdit0";
			this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit0.Properties.Buttons"))))});
			this.comboBoxEdit0.Tag = "1";
			// 
			// comboBoxEdit3
			// 
			resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
			this.comboBoxEdit3.Name = "comboBoxEdit3";
			this.comboBoxEdit3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit3.Properties.Appearance.Font")));
			this.comboBoxEdit3.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
			this.comboBoxEdit3.TabStop = false;
			this.comboBoxEdit3.Tag = "2";
			// 
			// comboBoxEdit4
			// 
			resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
			this.comboBoxEdit4.Name = "comboBoxEdit4";
			this.comboBoxEdit4.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit4.Properties.Appearance.Font")));
			this.comboBoxEdit4.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit4.Properties.Buttons"))))});
			this.comboBoxEdit4.TabStop = false;
			this.comboBoxEdit4.Tag = "3";
			// 
			// checkEdit5
			// 
			resources.ApplyResources(this.checkEdit5, "checkEdit5");
			this.checkEdit5.Name = "checkEdit5";
			this.checkEdit5.Properties.Appearance.Options.UseFont = true;
			this.checkEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit5.Properties.AutoHeight")));
			this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
			this.checkEdit5.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit5.Properties.GlyphAlignment")));
			this.checkEdit5.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit5.Tag = "78";
			// 
			// checkEdit6
			// 
			resources.ApplyResources(this.checkEdit6, "checkEdit6");
			this.checkEdit6.Name = "checkEdit6";
			this.checkEdit6.Properties.Appearance.Options.UseFont = true;
			this.checkEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit6.Properties.AutoHeight")));
			this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
			this.checkEdit6.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit6.Properties.GlyphAlignment")));
			this.checkEdit6.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit6.Tag = "79";
			// 
			// checkEdit7
			// 
			resources.ApplyResources(this.checkEdit7, "checkEdit7");
			this.checkEdit7.Name = "checkEdit7";
			this.checkEdit7.Properties.Appearance.Options.UseFont = true;
			this.checkEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit7.Properties.AutoHeight")));
			this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
			this.checkEdit7.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit7.Properties.GlyphAlignment")));
			this.checkEdit7.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit7.Tag = "80";
			// 
			// comboBoxEdit8
			// 
			resources.ApplyResources(this.comboBoxEdit8, "comboBoxEdit8");
			this.comboBoxEdit8.Name = "comboBoxEdit8";
			this.comboBoxEdit8.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit8.Properties.Appearance.Font")));
			this.comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit8.Properties.AutoHeight")));
			this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit8.Properties.Buttons"))))});
			this.comboBoxEdit8.Tag = "81";
			// 
			// comboBoxEdit9
			// 
			resources.ApplyResources(this.comboBoxEdit9, "comboBoxEdit9");
			this.comboBoxEdit9.Name = "comboBoxEdit9";
			this.comboBoxEdit9.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit9.Properties.Appearance.Font")));
			this.comboBoxEdit9.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit9.Properties.AutoHeight")));
			this.comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit9.Properties.Buttons"))))});
			this.comboBoxEdit9.Tag = "82";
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
			this.comboBoxEdit10.Tag = "83";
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
			this.comboBoxEdit11.Tag = "84";
			// 
			// checkEdit12
			// 
			resources.ApplyResources(this.checkEdit12, "checkEdit12");
			this.checkEdit12.Name = "checkEdit12";
			this.checkEdit12.Properties.Appearance.Options.UseFont = true;
			this.checkEdit12.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit12.Properties.AutoHeight")));
			this.checkEdit12.Properties.Caption = resources.GetString("checkEdit12.Properties.Caption");
			this.checkEdit12.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit12.Properties.GlyphAlignment")));
			this.checkEdit12.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit12.Tag = "85";
			// 
			// checkEdit13
			// 
			resources.ApplyResources(this.checkEdit13, "checkEdit13");
			this.checkEdit13.Name = "checkEdit13";
			this.checkEdit13.Properties.Appearance.Options.UseFont = true;
			this.checkEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit13.Properties.AutoHeight")));
			this.checkEdit13.Properties.Caption = resources.GetString("checkEdit13.Properties.Caption");
			this.checkEdit13.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit13.Properties.GlyphAlignment")));
			this.checkEdit13.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit13.Tag = "86";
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
			this.comboBoxEdit14.Tag = "87";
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
			this.comboBoxEdit15.Tag = "88";
			// 
			// comboBoxEdit16
			// 
			resources.ApplyResources(this.comboBoxEdit16, "comboBoxEdit16");
			this.comboBoxEdit16.Name = "comboBoxEdit16";
			this.comboBoxEdit16.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit16.Properties.Appearance.Font")));
			this.comboBoxEdit16.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit16.Properties.AutoHeight")));
			this.comboBoxEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit16.Properties.Buttons"))))});
			this.comboBoxEdit16.Tag = "89";
			// 
			// comboBoxEdit17
			// 
			resources.ApplyResources(this.comboBoxEdit17, "comboBoxEdit17");
			this.comboBoxEdit17.Name = "comboBoxEdit17";
			this.comboBoxEdit17.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit17.Properties.Appearance.Font")));
			this.comboBoxEdit17.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit17.Properties.AutoHeight")));
			this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit17.Properties.Buttons"))))});
			this.comboBoxEdit17.Tag = "90";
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
			this.comboBoxEdit18.Tag = "91";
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
			this.comboBoxEdit19.Tag = "92";
			// 
			// comboBoxEdit20
			// 
			resources.ApplyResources(this.comboBoxEdit20, "comboBoxEdit20");
			this.comboBoxEdit20.Name = "comboBoxEdit20";
			this.comboBoxEdit20.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit20.Properties.Appearance.Font")));
			this.comboBoxEdit20.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit20.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit20.Properties.AutoHeight")));
			this.comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit20.Properties.Buttons"))))});
			this.comboBoxEdit20.Tag = "93";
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
			this.comboBoxEdit21.Tag = "94";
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
			this.comboBoxEdit23.Tag = "96";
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
			this.comboBoxEdit24.Tag = "97";
			// 
			// comboBoxEdit25
			// 
			resources.ApplyResources(this.comboBoxEdit25, "comboBoxEdit25");
			this.comboBoxEdit25.Name = "comboBoxEdit25";
			this.comboBoxEdit25.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit25.Properties.Appearance.Font")));
			this.comboBoxEdit25.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit25.Properties.AutoHeight")));
			this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit25.Properties.Buttons"))))});
			this.comboBoxEdit25.Tag = "98";
			// 
			// comboBoxEdit26
			// 
			resources.ApplyResources(this.comboBoxEdit26, "comboBoxEdit26");
			this.comboBoxEdit26.Name = "comboBoxEdit26";
			this.comboBoxEdit26.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit26.Properties.Appearance.Font")));
			this.comboBoxEdit26.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit26.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit26.Properties.AutoHeight")));
			this.comboBoxEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit26.Properties.Buttons"))))});
			this.comboBoxEdit26.Tag = "99";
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
			this.comboBoxEdit27.Tag = "100";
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
			this.comboBoxEdit28.Tag = "101";
			// 
			// checkEdit29
			// 
			resources.ApplyResources(this.checkEdit29, "checkEdit29");
			this.checkEdit29.Name = "checkEdit29";
			this.checkEdit29.Properties.Appearance.Options.UseFont = true;
			this.checkEdit29.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit29.Properties.AutoHeight")));
			this.checkEdit29.Properties.Caption = resources.GetString("checkEdit29.Properties.Caption");
			this.checkEdit29.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit29.Properties.GlyphAlignment")));
			this.checkEdit29.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit29.Tag = "102";
			// 
			// checkEdit30
			// 
			resources.ApplyResources(this.checkEdit30, "checkEdit30");
			this.checkEdit30.Name = "checkEdit30";
			this.checkEdit30.Properties.Appearance.Options.UseFont = true;
			this.checkEdit30.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit30.Properties.AutoHeight")));
			this.checkEdit30.Properties.Caption = resources.GetString("checkEdit30.Properties.Caption");
			this.checkEdit30.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit30.Properties.GlyphAlignment")));
			this.checkEdit30.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit30.Tag = "103";
			// 
			// checkEdit31
			// 
			resources.ApplyResources(this.checkEdit31, "checkEdit31");
			this.checkEdit31.Name = "checkEdit31";
			this.checkEdit31.Properties.Appearance.Options.UseFont = true;
			this.checkEdit31.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit31.Properties.AutoHeight")));
			this.checkEdit31.Properties.Caption = resources.GetString("checkEdit31.Properties.Caption");
			this.checkEdit31.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit31.Properties.GlyphAlignment")));
			this.checkEdit31.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit31.Tag = "104";
			// 
			// checkEdit32
			// 
			resources.ApplyResources(this.checkEdit32, "checkEdit32");
			this.checkEdit32.Name = "checkEdit32";
			this.checkEdit32.Properties.Appearance.Options.UseFont = true;
			this.checkEdit32.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit32.Properties.AutoHeight")));
			this.checkEdit32.Properties.Caption = resources.GetString("checkEdit32.Properties.Caption");
			this.checkEdit32.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit32.Properties.GlyphAlignment")));
			this.checkEdit32.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit32.Tag = "105";
			// 
			// checkEdit34
			// 
			resources.ApplyResources(this.checkEdit34, "checkEdit34");
			this.checkEdit34.Name = "checkEdit34";
			this.checkEdit34.Properties.Appearance.Options.UseFont = true;
			this.checkEdit34.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit34.Properties.AutoHeight")));
			this.checkEdit34.Properties.Caption = resources.GetString("checkEdit34.Properties.Caption");
			this.checkEdit34.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit34.Properties.GlyphAlignment")));
			this.checkEdit34.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit34.Tag = "107";
			// 
			// checkEdit35
			// 
			resources.ApplyResources(this.checkEdit35, "checkEdit35");
			this.checkEdit35.Name = "checkEdit35";
			this.checkEdit35.Properties.Appearance.Options.UseFont = true;
			this.checkEdit35.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit35.Properties.AutoHeight")));
			this.checkEdit35.Properties.Caption = resources.GetString("checkEdit35.Properties.Caption");
			this.checkEdit35.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit35.Properties.GlyphAlignment")));
			this.checkEdit35.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit35.Tag = "108";
			// 
			// checkEdit36
			// 
			resources.ApplyResources(this.checkEdit36, "checkEdit36");
			this.checkEdit36.Name = "checkEdit36";
			this.checkEdit36.Properties.Appearance.Options.UseFont = true;
			this.checkEdit36.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit36.Properties.AutoHeight")));
			this.checkEdit36.Properties.Caption = resources.GetString("checkEdit36.Properties.Caption");
			this.checkEdit36.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit36.Properties.GlyphAlignment")));
			this.checkEdit36.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit36.Tag = "109";
			// 
			// checkEdit37
			// 
			resources.ApplyResources(this.checkEdit37, "checkEdit37");
			this.checkEdit37.Name = "checkEdit37";
			this.checkEdit37.Properties.Appearance.Options.UseFont = true;
			this.checkEdit37.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit37.Properties.AutoHeight")));
			this.checkEdit37.Properties.Caption = resources.GetString("checkEdit37.Properties.Caption");
			this.checkEdit37.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit37.Properties.GlyphAlignment")));
			this.checkEdit37.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit37.Tag = "110";
			// 
			// checkEdit38
			// 
			resources.ApplyResources(this.checkEdit38, "checkEdit38");
			this.checkEdit38.Name = "checkEdit38";
			this.checkEdit38.Properties.Appearance.Options.UseFont = true;
			this.checkEdit38.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit38.Properties.AutoHeight")));
			this.checkEdit38.Properties.Caption = resources.GetString("checkEdit38.Properties.Caption");
			this.checkEdit38.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit38.Properties.GlyphAlignment")));
			this.checkEdit38.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit38.Tag = "111";
			// 
			// checkEdit39
			// 
			resources.ApplyResources(this.checkEdit39, "checkEdit39");
			this.checkEdit39.Name = "checkEdit39";
			this.checkEdit39.Properties.Appearance.Options.UseFont = true;
			this.checkEdit39.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit39.Properties.AutoHeight")));
			this.checkEdit39.Properties.Caption = resources.GetString("checkEdit39.Properties.Caption");
			this.checkEdit39.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit39.Properties.GlyphAlignment")));
			this.checkEdit39.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit39.Tag = "112";
			// 
			// checkEdit40
			// 
			resources.ApplyResources(this.checkEdit40, "checkEdit40");
			this.checkEdit40.Name = "checkEdit40";
			this.checkEdit40.Properties.Appearance.Options.UseFont = true;
			this.checkEdit40.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit40.Properties.AutoHeight")));
			this.checkEdit40.Properties.Caption = resources.GetString("checkEdit40.Properties.Caption");
			this.checkEdit40.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit40.Properties.GlyphAlignment")));
			this.checkEdit40.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit40.Tag = "113";
			// 
			// memoEdit41
			// 
			resources.ApplyResources(this.memoEdit41, "memoEdit41");
			this.memoEdit41.Name = "memoEdit41";
			this.memoEdit41.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit41.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit41.Properties.Appearance.Options.UseFont = true;
			this.memoEdit41.Properties.LinesCount = 3;
			this.memoEdit41.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit41.Properties.WordWrap = false;
			this.memoEdit41.Tag = "114;3";
			// 
			// memoEdit50
			// 
			resources.ApplyResources(this.memoEdit50, "memoEdit50");
			this.memoEdit50.Name = "memoEdit50";
			this.memoEdit50.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.memoEdit50.Properties.Appearance.Options.UseBackColor = true;
			this.memoEdit50.Properties.Appearance.Options.UseFont = true;
			this.memoEdit50.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.memoEdit50.Tag = "106;2";
			// 
			// checkEdit51
			// 
			resources.ApplyResources(this.checkEdit51, "checkEdit51");
			this.checkEdit51.Name = "checkEdit51";
			this.checkEdit51.Properties.Appearance.Options.UseFont = true;
			this.checkEdit51.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit51.Properties.AutoHeight")));
			this.checkEdit51.Properties.Caption = resources.GetString("checkEdit51.Properties.Caption");
			this.checkEdit51.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit51.Properties.GlyphAlignment")));
			this.checkEdit51.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit51.Tag = "124";
			// 
			// checkEdit52
			// 
			resources.ApplyResources(this.checkEdit52, "checkEdit52");
			this.checkEdit52.Name = "checkEdit52";
			this.checkEdit52.Properties.Appearance.Options.UseFont = true;
			this.checkEdit52.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit52.Properties.AutoHeight")));
			this.checkEdit52.Properties.Caption = resources.GetString("checkEdit52.Properties.Caption");
			this.checkEdit52.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit52.Properties.GlyphAlignment")));
			this.checkEdit52.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit52.Tag = "125";
			// 
			// checkEdit53
			// 
			resources.ApplyResources(this.checkEdit53, "checkEdit53");
			this.checkEdit53.Name = "checkEdit53";
			this.checkEdit53.Properties.Appearance.Options.UseFont = true;
			this.checkEdit53.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit53.Properties.AutoHeight")));
			this.checkEdit53.Properties.Caption = resources.GetString("checkEdit53.Properties.Caption");
			this.checkEdit53.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit53.Properties.GlyphAlignment")));
			this.checkEdit53.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit53.Tag = "126";
			// 
			// checkEdit54
			// 
			resources.ApplyResources(this.checkEdit54, "checkEdit54");
			this.checkEdit54.Name = "checkEdit54";
			this.checkEdit54.Properties.Appearance.Options.UseFont = true;
			this.checkEdit54.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit54.Properties.AutoHeight")));
			this.checkEdit54.Properties.Caption = resources.GetString("checkEdit54.Properties.Caption");
			this.checkEdit54.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit54.Properties.GlyphAlignment")));
			this.checkEdit54.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit54.Tag = "127";
			// 
			// checkEdit55
			// 
			resources.ApplyResources(this.checkEdit55, "checkEdit55");
			this.checkEdit55.Name = "checkEdit55";
			this.checkEdit55.Properties.Appearance.Options.UseFont = true;
			this.checkEdit55.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit55.Properties.AutoHeight")));
			this.checkEdit55.Properties.Caption = resources.GetString("checkEdit55.Properties.Caption");
			this.checkEdit55.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit55.Properties.GlyphAlignment")));
			this.checkEdit55.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit55.Tag = "128";
			// 
			// checkEdit56
			// 
			resources.ApplyResources(this.checkEdit56, "checkEdit56");
			this.checkEdit56.Name = "checkEdit56";
			this.checkEdit56.Properties.Appearance.Options.UseFont = true;
			this.checkEdit56.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit56.Properties.AutoHeight")));
			this.checkEdit56.Properties.Caption = resources.GetString("checkEdit56.Properties.Caption");
			this.checkEdit56.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit56.Properties.GlyphAlignment")));
			this.checkEdit56.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit56.Tag = "129";
			// 
			// checkEdit57
			// 
			resources.ApplyResources(this.checkEdit57, "checkEdit57");
			this.checkEdit57.Name = "checkEdit57";
			this.checkEdit57.Properties.Appearance.Options.UseFont = true;
			this.checkEdit57.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit57.Properties.AutoHeight")));
			this.checkEdit57.Properties.Caption = resources.GetString("checkEdit57.Properties.Caption");
			this.checkEdit57.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit57.Properties.GlyphAlignment")));
			this.checkEdit57.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit57.Tag = "130";
			// 
			// checkEdit58
			// 
			resources.ApplyResources(this.checkEdit58, "checkEdit58");
			this.checkEdit58.Name = "checkEdit58";
			this.checkEdit58.Properties.Appearance.Options.UseFont = true;
			this.checkEdit58.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit58.Properties.AutoHeight")));
			this.checkEdit58.Properties.Caption = resources.GetString("checkEdit58.Properties.Caption");
			this.checkEdit58.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit58.Properties.GlyphAlignment")));
			this.checkEdit58.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit58.Tag = "131";
			// 
			// checkEdit59
			// 
			resources.ApplyResources(this.checkEdit59, "checkEdit59");
			this.checkEdit59.Name = "checkEdit59";
			this.checkEdit59.Properties.Appearance.Options.UseFont = true;
			this.checkEdit59.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit59.Properties.AutoHeight")));
			this.checkEdit59.Properties.Caption = resources.GetString("checkEdit59.Properties.Caption");
			this.checkEdit59.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit59.Properties.GlyphAlignment")));
			this.checkEdit59.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit59.Tag = "132";
			// 
			// checkEdit60
			// 
			resources.ApplyResources(this.checkEdit60, "checkEdit60");
			this.checkEdit60.Name = "checkEdit60";
			this.checkEdit60.Properties.Appearance.Options.UseFont = true;
			this.checkEdit60.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit60.Properties.AutoHeight")));
			this.checkEdit60.Properties.Caption = resources.GetString("checkEdit60.Properties.Caption");
			this.checkEdit60.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit60.Properties.GlyphAlignment")));
			this.checkEdit60.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit60.Tag = "133";
			// 
			// comboBoxEdit61
			// 
			resources.ApplyResources(this.comboBoxEdit61, "comboBoxEdit61");
			this.comboBoxEdit61.Name = "comboBoxEdit61";
			this.comboBoxEdit61.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit61.Properties.Appearance.Font")));
			this.comboBoxEdit61.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit61.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit61.Properties.AutoHeight")));
			this.comboBoxEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit61.Properties.Buttons"))))});
			this.comboBoxEdit61.Tag = "134";
			// 
			// checkEdit62
			// 
			resources.ApplyResources(this.checkEdit62, "checkEdit62");
			this.checkEdit62.Name = "checkEdit62";
			this.checkEdit62.Properties.Appearance.Options.UseFont = true;
			this.checkEdit62.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit62.Properties.AutoHeight")));
			this.checkEdit62.Properties.Caption = resources.GetString("checkEdit62.Properties.Caption");
			this.checkEdit62.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit62.Properties.GlyphAlignment")));
			this.checkEdit62.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit62.Tag = "135";
			// 
			// checkEdit63
			// 
			resources.ApplyResources(this.checkEdit63, "checkEdit63");
			this.checkEdit63.Name = "checkEdit63";
			this.checkEdit63.Properties.Appearance.Options.UseFont = true;
			this.checkEdit63.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit63.Properties.AutoHeight")));
			this.checkEdit63.Properties.Caption = resources.GetString("checkEdit63.Properties.Caption");
			this.checkEdit63.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit63.Properties.GlyphAlignment")));
			this.checkEdit63.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit63.Tag = "136";
			// 
			// checkEdit64
			// 
			resources.ApplyResources(this.checkEdit64, "checkEdit64");
			this.checkEdit64.Name = "checkEdit64";
			this.checkEdit64.Properties.Appearance.Options.UseFont = true;
			this.checkEdit64.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit64.Properties.AutoHeight")));
			this.checkEdit64.Properties.Caption = resources.GetString("checkEdit64.Properties.Caption");
			this.checkEdit64.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit64.Properties.GlyphAlignment")));
			this.checkEdit64.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit64.Tag = "137";
			// 
			// checkEdit65
			// 
			resources.ApplyResources(this.checkEdit65, "checkEdit65");
			this.checkEdit65.Name = "checkEdit65";
			this.checkEdit65.Properties.Appearance.Options.UseFont = true;
			this.checkEdit65.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit65.Properties.AutoHeight")));
			this.checkEdit65.Properties.Caption = resources.GetString("checkEdit65.Properties.Caption");
			this.checkEdit65.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit65.Properties.GlyphAlignment")));
			this.checkEdit65.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit65.Tag = "138";
			// 
			// comboBoxEdit66
			// 
			resources.ApplyResources(this.comboBoxEdit66, "comboBoxEdit66");
			this.comboBoxEdit66.Name = "comboBoxEdit66";
			this.comboBoxEdit66.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit66.Properties.Appearance.Font")));
			this.comboBoxEdit66.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit66.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit66.Properties.AutoHeight")));
			this.comboBoxEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit66.Properties.Buttons"))))});
			this.comboBoxEdit66.Tag = "139";
			// 
			// checkEdit67
			// 
			resources.ApplyResources(this.checkEdit67, "checkEdit67");
			this.checkEdit67.Name = "checkEdit67";
			this.checkEdit67.Properties.Appearance.Options.UseFont = true;
			this.checkEdit67.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit67.Properties.AutoHeight")));
			this.checkEdit67.Properties.Caption = resources.GetString("checkEdit67.Properties.Caption");
			this.checkEdit67.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit67.Properties.GlyphAlignment")));
			this.checkEdit67.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit67.Tag = "140";
			// 
			// checkEdit68
			// 
			resources.ApplyResources(this.checkEdit68, "checkEdit68");
			this.checkEdit68.Name = "checkEdit68";
			this.checkEdit68.Properties.Appearance.Options.UseFont = true;
			this.checkEdit68.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit68.Properties.AutoHeight")));
			this.checkEdit68.Properties.Caption = resources.GetString("checkEdit68.Properties.Caption");
			this.checkEdit68.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit68.Properties.GlyphAlignment")));
			this.checkEdit68.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit68.Tag = "141";
			// 
			// checkEdit69
			// 
			resources.ApplyResources(this.checkEdit69, "checkEdit69");
			this.checkEdit69.Name = "checkEdit69";
			this.checkEdit69.Properties.Appearance.Options.UseFont = true;
			this.checkEdit69.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit69.Properties.AutoHeight")));
			this.checkEdit69.Properties.Caption = resources.GetString("checkEdit69.Properties.Caption");
			this.checkEdit69.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit69.Properties.GlyphAlignment")));
			this.checkEdit69.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit69.Tag = "142";
			// 
			// checkEdit70
			// 
			resources.ApplyResources(this.checkEdit70, "checkEdit70");
			this.checkEdit70.Name = "checkEdit70";
			this.checkEdit70.Properties.Appearance.Options.UseFont = true;
			this.checkEdit70.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit70.Properties.AutoHeight")));
			this.checkEdit70.Properties.Caption = resources.GetString("checkEdit70.Properties.Caption");
			this.checkEdit70.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit70.Properties.GlyphAlignment")));
			this.checkEdit70.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit70.Tag = "143";
			// 
			// checkEdit71
			// 
			resources.ApplyResources(this.checkEdit71, "checkEdit71");
			this.checkEdit71.Name = "checkEdit71";
			this.checkEdit71.Properties.Appearance.Options.UseFont = true;
			this.checkEdit71.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit71.Properties.AutoHeight")));
			this.checkEdit71.Properties.Caption = resources.GetString("checkEdit71.Properties.Caption");
			this.checkEdit71.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit71.Properties.GlyphAlignment")));
			this.checkEdit71.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit71.Tag = "144";
			// 
			// comboBoxEdit72
			// 
			resources.ApplyResources(this.comboBoxEdit72, "comboBoxEdit72");
			this.comboBoxEdit72.Name = "comboBoxEdit72";
			this.comboBoxEdit72.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit72.Properties.Appearance.Font")));
			this.comboBoxEdit72.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit72.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit72.Properties.AutoHeight")));
			this.comboBoxEdit72.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit72.Properties.Buttons"))))});
			this.comboBoxEdit72.Tag = "145";
			// 
			// checkEdit73
			// 
			resources.ApplyResources(this.checkEdit73, "checkEdit73");
			this.checkEdit73.Name = "checkEdit73";
			this.checkEdit73.Properties.Appearance.Options.UseFont = true;
			this.checkEdit73.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit73.Properties.AutoHeight")));
			this.checkEdit73.Properties.Caption = resources.GetString("checkEdit73.Properties.Caption");
			this.checkEdit73.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit73.Properties.GlyphAlignment")));
			this.checkEdit73.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit73.Tag = "146";
			// 
			// checkEdit74
			// 
			resources.ApplyResources(this.checkEdit74, "checkEdit74");
			this.checkEdit74.Name = "checkEdit74";
			this.checkEdit74.Properties.Appearance.Options.UseFont = true;
			this.checkEdit74.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit74.Properties.AutoHeight")));
			this.checkEdit74.Properties.Caption = resources.GetString("checkEdit74.Properties.Caption");
			this.checkEdit74.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit74.Properties.GlyphAlignment")));
			this.checkEdit74.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit74.Tag = "147";
			// 
			// checkEdit75
			// 
			resources.ApplyResources(this.checkEdit75, "checkEdit75");
			this.checkEdit75.Name = "checkEdit75";
			this.checkEdit75.Properties.Appearance.Options.UseFont = true;
			this.checkEdit75.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit75.Properties.AutoHeight")));
			this.checkEdit75.Properties.Caption = resources.GetString("checkEdit75.Properties.Caption");
			this.checkEdit75.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit75.Properties.GlyphAlignment")));
			this.checkEdit75.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit75.Tag = "148";
			// 
			// checkEdit76
			// 
			resources.ApplyResources(this.checkEdit76, "checkEdit76");
			this.checkEdit76.Name = "checkEdit76";
			this.checkEdit76.Properties.Appearance.Options.UseFont = true;
			this.checkEdit76.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit76.Properties.AutoHeight")));
			this.checkEdit76.Properties.Caption = resources.GetString("checkEdit76.Properties.Caption");
			this.checkEdit76.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit76.Properties.GlyphAlignment")));
			this.checkEdit76.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit76.Tag = "149";
			// 
			// checkEdit77
			// 
			resources.ApplyResources(this.checkEdit77, "checkEdit77");
			this.checkEdit77.Name = "checkEdit77";
			this.checkEdit77.Properties.Appearance.Options.UseFont = true;
			this.checkEdit77.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit77.Properties.AutoHeight")));
			this.checkEdit77.Properties.Caption = resources.GetString("checkEdit77.Properties.Caption");
			this.checkEdit77.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit77.Properties.GlyphAlignment")));
			this.checkEdit77.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit77.Tag = "150";
			// 
			// checkEdit78
			// 
			resources.ApplyResources(this.checkEdit78, "checkEdit78");
			this.checkEdit78.Name = "checkEdit78";
			this.checkEdit78.Properties.Appearance.Options.UseFont = true;
			this.checkEdit78.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit78.Properties.AutoHeight")));
			this.checkEdit78.Properties.Caption = resources.GetString("checkEdit78.Properties.Caption");
			this.checkEdit78.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit78.Properties.GlyphAlignment")));
			this.checkEdit78.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit78.Tag = "151";
			// 
			// comboBoxEdit79
			// 
			resources.ApplyResources(this.comboBoxEdit79, "comboBoxEdit79");
			this.comboBoxEdit79.Name = "comboBoxEdit79";
			this.comboBoxEdit79.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit79.Properties.Appearance.Font")));
			this.comboBoxEdit79.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit79.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit79.Properties.AutoHeight")));
			this.comboBoxEdit79.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit79.Properties.Buttons"))))});
			this.comboBoxEdit79.Tag = "152";
			// 
			// checkEdit80
			// 
			resources.ApplyResources(this.checkEdit80, "checkEdit80");
			this.checkEdit80.Name = "checkEdit80";
			this.checkEdit80.Properties.Appearance.Options.UseFont = true;
			this.checkEdit80.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit80.Properties.AutoHeight")));
			this.checkEdit80.Properties.Caption = resources.GetString("checkEdit80.Properties.Caption");
			this.checkEdit80.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit80.Properties.GlyphAlignment")));
			this.checkEdit80.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit80.Tag = "153";
			// 
			// checkEdit81
			// 
			resources.ApplyResources(this.checkEdit81, "checkEdit81");
			this.checkEdit81.Name = "checkEdit81";
			this.checkEdit81.Properties.Appearance.Options.UseFont = true;
			this.checkEdit81.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit81.Properties.AutoHeight")));
			this.checkEdit81.Properties.Caption = resources.GetString("checkEdit81.Properties.Caption");
			this.checkEdit81.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit81.Properties.GlyphAlignment")));
			this.checkEdit81.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit81.Tag = "154";
			// 
			// checkEdit82
			// 
			resources.ApplyResources(this.checkEdit82, "checkEdit82");
			this.checkEdit82.Name = "checkEdit82";
			this.checkEdit82.Properties.Appearance.Options.UseFont = true;
			this.checkEdit82.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit82.Properties.AutoHeight")));
			this.checkEdit82.Properties.Caption = resources.GetString("checkEdit82.Properties.Caption");
			this.checkEdit82.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit82.Properties.GlyphAlignment")));
			this.checkEdit82.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit82.Tag = "155";
			// 
			// comboBoxEdit83
			// 
			resources.ApplyResources(this.comboBoxEdit83, "comboBoxEdit83");
			this.comboBoxEdit83.Name = "comboBoxEdit83";
			this.comboBoxEdit83.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit83.Properties.Appearance.Font")));
			this.comboBoxEdit83.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit83.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit83.Properties.AutoHeight")));
			this.comboBoxEdit83.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit83.Properties.Buttons"))))});
			this.comboBoxEdit83.Tag = "156";
			// 
			// checkEdit84
			// 
			resources.ApplyResources(this.checkEdit84, "checkEdit84");
			this.checkEdit84.Name = "checkEdit84";
			this.checkEdit84.Properties.Appearance.Options.UseFont = true;
			this.checkEdit84.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit84.Properties.AutoHeight")));
			this.checkEdit84.Properties.Caption = resources.GetString("checkEdit84.Properties.Caption");
			this.checkEdit84.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit84.Properties.GlyphAlignment")));
			this.checkEdit84.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit84.Tag = "157";
			// 
			// checkEdit85
			// 
			resources.ApplyResources(this.checkEdit85, "checkEdit85");
			this.checkEdit85.Name = "checkEdit85";
			this.checkEdit85.Properties.Appearance.Options.UseFont = true;
			this.checkEdit85.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit85.Properties.AutoHeight")));
			this.checkEdit85.Properties.Caption = resources.GetString("checkEdit85.Properties.Caption");
			this.checkEdit85.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit85.Properties.GlyphAlignment")));
			this.checkEdit85.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit85.Tag = "158";
			// 
			// checkEdit87
			// 
			resources.ApplyResources(this.checkEdit87, "checkEdit87");
			this.checkEdit87.Name = "checkEdit87";
			this.checkEdit87.Properties.Appearance.Options.UseFont = true;
			this.checkEdit87.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit87.Properties.AutoHeight")));
			this.checkEdit87.Properties.Caption = resources.GetString("checkEdit87.Properties.Caption");
			this.checkEdit87.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit87.Properties.GlyphAlignment")));
			this.checkEdit87.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit87.Tag = "160";
			// 
			// comboBoxEdit88
			// 
			resources.ApplyResources(this.comboBoxEdit88, "comboBoxEdit88");
			this.comboBoxEdit88.Name = "comboBoxEdit88";
			this.comboBoxEdit88.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit88.Properties.Appearance.Font")));
			this.comboBoxEdit88.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit88.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit88.Properties.AutoHeight")));
			this.comboBoxEdit88.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit88.Properties.Buttons"))))});
			this.comboBoxEdit88.Tag = "161";
			// 
			// comboBoxEdit89
			// 
			resources.ApplyResources(this.comboBoxEdit89, "comboBoxEdit89");
			this.comboBoxEdit89.Name = "comboBoxEdit89";
			this.comboBoxEdit89.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit89.Properties.Appearance.Font")));
			this.comboBoxEdit89.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit89.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit89.Properties.AutoHeight")));
			this.comboBoxEdit89.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit89.Properties.Buttons"))))});
			this.comboBoxEdit89.Tag = "162";
			// 
			// checkEdit91
			// 
			resources.ApplyResources(this.checkEdit91, "checkEdit91");
			this.checkEdit91.Name = "checkEdit91";
			this.checkEdit91.Properties.Appearance.Options.UseFont = true;
			this.checkEdit91.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit91.Properties.AutoHeight")));
			this.checkEdit91.Properties.Caption = resources.GetString("checkEdit91.Properties.Caption");
			this.checkEdit91.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit91.Properties.GlyphAlignment")));
			this.checkEdit91.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit91.Tag = "164";
			// 
			// checkEdit92
			// 
			resources.ApplyResources(this.checkEdit92, "checkEdit92");
			this.checkEdit92.Name = "checkEdit92";
			this.checkEdit92.Properties.Appearance.Options.UseFont = true;
			this.checkEdit92.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit92.Properties.AutoHeight")));
			this.checkEdit92.Properties.Caption = resources.GetString("checkEdit92.Properties.Caption");
			this.checkEdit92.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit92.Properties.GlyphAlignment")));
			this.checkEdit92.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit92.Tag = "165";
			// 
			// checkEdit93
			// 
			resources.ApplyResources(this.checkEdit93, "checkEdit93");
			this.checkEdit93.Name = "checkEdit93";
			this.checkEdit93.Properties.Appearance.Options.UseFont = true;
			this.checkEdit93.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit93.Properties.AutoHeight")));
			this.checkEdit93.Properties.Caption = resources.GetString("checkEdit93.Properties.Caption");
			this.checkEdit93.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit93.Properties.GlyphAlignment")));
			this.checkEdit93.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit93.Tag = "166";
			// 
			// checkEdit94
			// 
			resources.ApplyResources(this.checkEdit94, "checkEdit94");
			this.checkEdit94.Name = "checkEdit94";
			this.checkEdit94.Properties.Appearance.Options.UseFont = true;
			this.checkEdit94.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit94.Properties.AutoHeight")));
			this.checkEdit94.Properties.Caption = resources.GetString("checkEdit94.Properties.Caption");
			this.checkEdit94.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit94.Properties.GlyphAlignment")));
			this.checkEdit94.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit94.Tag = "167";
			// 
			// checkEdit95
			// 
			resources.ApplyResources(this.checkEdit95, "checkEdit95");
			this.checkEdit95.Name = "checkEdit95";
			this.checkEdit95.Properties.Appearance.Options.UseFont = true;
			this.checkEdit95.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit95.Properties.AutoHeight")));
			this.checkEdit95.Properties.Caption = resources.GetString("checkEdit95.Properties.Caption");
			this.checkEdit95.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit95.Properties.GlyphAlignment")));
			this.checkEdit95.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit95.Tag = "168";
			// 
			// checkEdit96
			// 
			resources.ApplyResources(this.checkEdit96, "checkEdit96");
			this.checkEdit96.Name = "checkEdit96";
			this.checkEdit96.Properties.Appearance.Options.UseFont = true;
			this.checkEdit96.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit96.Properties.AutoHeight")));
			this.checkEdit96.Properties.Caption = resources.GetString("checkEdit96.Properties.Caption");
			this.checkEdit96.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit96.Properties.GlyphAlignment")));
			this.checkEdit96.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit96.Tag = "169";
			// 
			// checkEdit97
			// 
			resources.ApplyResources(this.checkEdit97, "checkEdit97");
			this.checkEdit97.Name = "checkEdit97";
			this.checkEdit97.Properties.Appearance.Options.UseFont = true;
			this.checkEdit97.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit97.Properties.AutoHeight")));
			this.checkEdit97.Properties.Caption = resources.GetString("checkEdit97.Properties.Caption");
			this.checkEdit97.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit97.Properties.GlyphAlignment")));
			this.checkEdit97.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit97.Tag = "170";
			// 
			// checkEdit111
			// 
			resources.ApplyResources(this.checkEdit111, "checkEdit111");
			this.checkEdit111.Name = "checkEdit111";
			this.checkEdit111.Properties.Appearance.Options.UseFont = true;
			this.checkEdit111.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit111.Properties.AutoHeight")));
			this.checkEdit111.Properties.Caption = resources.GetString("checkEdit111.Properties.Caption");
			this.checkEdit111.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit111.Properties.GlyphAlignment")));
			this.checkEdit111.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit111.Tag = "171";
			// 
			// checkEdit112
			// 
			resources.ApplyResources(this.checkEdit112, "checkEdit112");
			this.checkEdit112.Name = "checkEdit112";
			this.checkEdit112.Properties.Appearance.Options.UseFont = true;
			this.checkEdit112.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit112.Properties.AutoHeight")));
			this.checkEdit112.Properties.Caption = resources.GetString("checkEdit112.Properties.Caption");
			this.checkEdit112.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit112.Properties.GlyphAlignment")));
			this.checkEdit112.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit112.Tag = "172";
			// 
			// checkEdit113
			// 
			resources.ApplyResources(this.checkEdit113, "checkEdit113");
			this.checkEdit113.Name = "checkEdit113";
			this.checkEdit113.Properties.Appearance.Options.UseFont = true;
			this.checkEdit113.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit113.Properties.AutoHeight")));
			this.checkEdit113.Properties.Caption = resources.GetString("checkEdit113.Properties.Caption");
			this.checkEdit113.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit113.Properties.GlyphAlignment")));
			this.checkEdit113.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit113.Tag = "173";
			// 
			// checkEdit114
			// 
			resources.ApplyResources(this.checkEdit114, "checkEdit114");
			this.checkEdit114.Name = "checkEdit114";
			this.checkEdit114.Properties.Appearance.Options.UseFont = true;
			this.checkEdit114.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit114.Properties.AutoHeight")));
			this.checkEdit114.Properties.Caption = resources.GetString("checkEdit114.Properties.Caption");
			this.checkEdit114.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit114.Properties.GlyphAlignment")));
			this.checkEdit114.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit114.Tag = "174";
			// 
			// checkEdit115
			// 
			resources.ApplyResources(this.checkEdit115, "checkEdit115");
			this.checkEdit115.Name = "checkEdit115";
			this.checkEdit115.Properties.Appearance.Options.UseFont = true;
			this.checkEdit115.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit115.Properties.AutoHeight")));
			this.checkEdit115.Properties.Caption = resources.GetString("checkEdit115.Properties.Caption");
			this.checkEdit115.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit115.Properties.GlyphAlignment")));
			this.checkEdit115.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit115.Tag = "175";
			// 
			// checkEdit116
			// 
			resources.ApplyResources(this.checkEdit116, "checkEdit116");
			this.checkEdit116.Name = "checkEdit116";
			this.checkEdit116.Properties.Appearance.Options.UseFont = true;
			this.checkEdit116.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit116.Properties.AutoHeight")));
			this.checkEdit116.Properties.Caption = resources.GetString("checkEdit116.Properties.Caption");
			this.checkEdit116.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit116.Properties.GlyphAlignment")));
			this.checkEdit116.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit116.Tag = "176";
			// 
			// comboBoxEdit117
			// 
			resources.ApplyResources(this.comboBoxEdit117, "comboBoxEdit117");
			this.comboBoxEdit117.Name = "comboBoxEdit117";
			this.comboBoxEdit117.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit117.Properties.Appearance.Font")));
			this.comboBoxEdit117.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit117.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit117.Properties.AutoHeight")));
			this.comboBoxEdit117.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit117.Properties.Buttons"))))});
			this.comboBoxEdit117.Tag = "177";
			// 
			// checkEdit118
			// 
			resources.ApplyResources(this.checkEdit118, "checkEdit118");
			this.checkEdit118.Name = "checkEdit118";
			this.checkEdit118.Properties.Appearance.Options.UseFont = true;
			this.checkEdit118.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit118.Properties.AutoHeight")));
			this.checkEdit118.Properties.Caption = resources.GetString("checkEdit118.Properties.Caption");
			this.checkEdit118.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit118.Properties.GlyphAlignment")));
			this.checkEdit118.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit118.Tag = "178";
			// 
			// checkEdit120
			// 
			resources.ApplyResources(this.checkEdit120, "checkEdit120");
			this.checkEdit120.Name = "checkEdit120";
			this.checkEdit120.Properties.Appearance.Options.UseFont = true;
			this.checkEdit120.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit120.Properties.AutoHeight")));
			this.checkEdit120.Properties.Caption = resources.GetString("checkEdit120.Properties.Caption");
			this.checkEdit120.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit120.Properties.GlyphAlignment")));
			this.checkEdit120.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit120.Tag = "180";
			// 
			// checkEdit121
			// 
			resources.ApplyResources(this.checkEdit121, "checkEdit121");
			this.checkEdit121.Name = "checkEdit121";
			this.checkEdit121.Properties.Appearance.Options.UseFont = true;
			this.checkEdit121.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit121.Properties.AutoHeight")));
			this.checkEdit121.Properties.Caption = resources.GetString("checkEdit121.Properties.Caption");
			this.checkEdit121.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit121.Properties.GlyphAlignment")));
			this.checkEdit121.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit121.Tag = "181";
			// 
			// dateEdit123
			// 
			resources.ApplyResources(this.dateEdit123, "dateEdit123");
			this.dateEdit123.Name = "dateEdit123";
			this.dateEdit123.Properties.Appearance.Options.UseFont = true;
			this.dateEdit123.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit123.Properties.AutoHeight")));
			this.dateEdit123.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit123.Properties.Buttons"))))});
			this.dateEdit123.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit123.Tag = "183";
			// 
			// comboBoxEdit124
			// 
			resources.ApplyResources(this.comboBoxEdit124, "comboBoxEdit124");
			this.comboBoxEdit124.Name = "comboBoxEdit124";
			this.comboBoxEdit124.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit124.Properties.Appearance.Font")));
			this.comboBoxEdit124.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit124.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit124.Properties.AutoHeight")));
			this.comboBoxEdit124.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit124.Properties.Buttons"))))});
			this.comboBoxEdit124.Tag = "184";
			// 
			// comboBoxEdit125
			// 
			resources.ApplyResources(this.comboBoxEdit125, "comboBoxEdit125");
			this.comboBoxEdit125.Name = "comboBoxEdit125";
			this.comboBoxEdit125.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit125.Properties.Appearance.Font")));
			this.comboBoxEdit125.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit125.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit125.Properties.AutoHeight")));
			this.comboBoxEdit125.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit125.Properties.Buttons"))))});
			this.comboBoxEdit125.Tag = "185";
			// 
			// _ddbClient2
			// 
			this._ddbClient2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_ddbClient2.Appearance.Font")));
			this._ddbClient2.Appearance.Options.UseFont = true;
			this._ddbClient2.Appearance.Options.UseTextOptions = true;
			this._ddbClient2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._ddbClient2.Cursor = System.Windows.Forms.Cursors.Default;
			this._ddbClient2.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this._ddbClient2.DropDownControl = this.popupControlContainer1;
			resources.ApplyResources(this._ddbClient2, "_ddbClient2");
			this._ddbClient2.MenuManager = this.barManager1;
			this._ddbClient2.Name = "_ddbClient2";
			this._ddbClient2.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
			this._ddbClient2.TabStop = false;
			this._ddbClient2.Tag = "87;88;89;90;221;";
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
			this._gridControl1.MainView = this.gridView2;
			this._gridControl1.Name = "_gridControl1";
			this._gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
			// 
			// gridView2
			// 
			this.gridView2.GridControl = this._gridControl1;
			this.gridView2.Name = "gridView2";
			this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView2.OptionsBehavior.Editable = false;
			this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView2.OptionsView.ShowDetailButtons = false;
			this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView2.OptionsView.ShowGroupPanel = false;
			this.gridView2.OptionsView.ShowIndicator = false;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this._brnCancel);
			this.panelControl1.Controls.Add(this._btnOK);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// _brnCancel
			// 
			resources.ApplyResources(this._brnCancel, "_brnCancel");
			this._brnCancel.Name = "_brnCancel";
			this._brnCancel.Click += new System.EventHandler(this._btnCancel_Click);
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
			// _ddbInstallation
			// 
			this._ddbInstallation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_ddbInstallation.Appearance.Font")));
			this._ddbInstallation.Appearance.Options.UseFont = true;
			this._ddbInstallation.Appearance.Options.UseTextOptions = true;
			this._ddbInstallation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._ddbInstallation.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this._ddbInstallation.DropDownControl = this.popupControlContainer1;
			resources.ApplyResources(this._ddbInstallation, "_ddbInstallation");
			this._ddbInstallation.MenuManager = this.barManager1;
			this._ddbInstallation.Name = "_ddbInstallation";
			this._ddbInstallation.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
			this._ddbInstallation.TabStop = false;
			this._ddbInstallation.Tag = "92;93;";
			// 
			// _ddbClient1
			// 
			this._ddbClient1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_ddbClient1.Appearance.Font")));
			this._ddbClient1.Appearance.Options.UseFont = true;
			this._ddbClient1.Appearance.Options.UseTextOptions = true;
			this._ddbClient1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._ddbClient1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this._ddbClient1.DropDownControl = this.popupControlContainer1;
			resources.ApplyResources(this._ddbClient1, "_ddbClient1");
			this._ddbClient1.MenuManager = this.barManager1;
			this._ddbClient1.Name = "_ddbClient1";
			this._ddbClient1.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
			this._ddbClient1.TabStop = false;
			this._ddbClient1.Tag = "81;82;83;84;220";
			// 
			// checkEdit1
			// 
			resources.ApplyResources(this.checkEdit1, "checkEdit1");
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.Appearance.Options.UseFont = true;
			this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
			this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
			this.checkEdit1.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit1.Properties.GlyphAlignment")));
			this.checkEdit1.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit1.Tag = "179";
			// 
			// checkEdit2
			// 
			resources.ApplyResources(this.checkEdit2, "checkEdit2");
			this.checkEdit2.Name = "checkEdit2";
			this.checkEdit2.Properties.Appearance.Options.UseFont = true;
			this.checkEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit2.Properties.AutoHeight")));
			this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
			this.checkEdit2.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit2.Properties.GlyphAlignment")));
			this.checkEdit2.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit2.Tag = "77";
			// 
			// checkEdit3
			// 
			resources.ApplyResources(this.checkEdit3, "checkEdit3");
			this.checkEdit3.Name = "checkEdit3";
			this.checkEdit3.Properties.Appearance.Options.UseFont = true;
			this.checkEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit3.Properties.AutoHeight")));
			this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
			this.checkEdit3.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit3.Properties.GlyphAlignment")));
			this.checkEdit3.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit3.Tag = "107";
			// 
			// checkEdit4
			// 
			resources.ApplyResources(this.checkEdit4, "checkEdit4");
			this.checkEdit4.Name = "checkEdit4";
			this.checkEdit4.Properties.Appearance.Options.UseFont = true;
			this.checkEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit4.Properties.AutoHeight")));
			this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
			this.checkEdit4.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit4.Properties.GlyphAlignment")));
			this.checkEdit4.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit4.Tag = "119";
			// 
			// checkEdit8
			// 
			resources.ApplyResources(this.checkEdit8, "checkEdit8");
			this.checkEdit8.Name = "checkEdit8";
			this.checkEdit8.Properties.Appearance.Options.UseFont = true;
			this.checkEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit8.Properties.AutoHeight")));
			this.checkEdit8.Properties.Caption = resources.GetString("checkEdit8.Properties.Caption");
			this.checkEdit8.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit8.Properties.GlyphAlignment")));
			this.checkEdit8.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit8.Tag = "120";
			// 
			// checkEdit9
			// 
			resources.ApplyResources(this.checkEdit9, "checkEdit9");
			this.checkEdit9.Name = "checkEdit9";
			this.checkEdit9.Properties.Appearance.Options.UseFont = true;
			this.checkEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit9.Properties.AutoHeight")));
			this.checkEdit9.Properties.Caption = resources.GetString("checkEdit9.Properties.Caption");
			this.checkEdit9.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit9.Properties.GlyphAlignment")));
			this.checkEdit9.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit9.Tag = "121";
			// 
			// checkEdit10
			// 
			resources.ApplyResources(this.checkEdit10, "checkEdit10");
			this.checkEdit10.Name = "checkEdit10";
			this.checkEdit10.Properties.Appearance.Options.UseFont = true;
			this.checkEdit10.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit10.Properties.AutoHeight")));
			this.checkEdit10.Properties.Caption = resources.GetString("checkEdit10.Properties.Caption");
			this.checkEdit10.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit10.Properties.GlyphAlignment")));
			this.checkEdit10.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit10.Tag = "122";
			// 
			// checkEdit11
			// 
			resources.ApplyResources(this.checkEdit11, "checkEdit11");
			this.checkEdit11.Name = "checkEdit11";
			this.checkEdit11.Properties.Appearance.Options.UseFont = true;
			this.checkEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit11.Properties.AutoHeight")));
			this.checkEdit11.Properties.Caption = resources.GetString("checkEdit11.Properties.Caption");
			this.checkEdit11.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit11.Properties.GlyphAlignment")));
			this.checkEdit11.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit11.Tag = "123";
			// 
			// checkEdit14
			// 
			resources.ApplyResources(this.checkEdit14, "checkEdit14");
			this.checkEdit14.Name = "checkEdit14";
			this.checkEdit14.Properties.Appearance.Options.UseFont = true;
			this.checkEdit14.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit14.Properties.AutoHeight")));
			this.checkEdit14.Properties.Caption = resources.GetString("checkEdit14.Properties.Caption");
			this.checkEdit14.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit14.Properties.GlyphAlignment")));
			this.checkEdit14.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit14.Tag = "115";
			// 
			// dateEdit1
			// 
			resources.ApplyResources(this.dateEdit1, "dateEdit1");
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.Properties.Appearance.Options.UseFont = true;
			this.dateEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit1.Properties.AutoHeight")));
			this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit1.Properties.Buttons"))))});
			this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit1.Tag = "116";
			// 
			// dateEdit2
			// 
			resources.ApplyResources(this.dateEdit2, "dateEdit2");
			this.dateEdit2.Name = "dateEdit2";
			this.dateEdit2.Properties.Appearance.Options.UseFont = true;
			this.dateEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit2.Properties.AutoHeight")));
			this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit2.Properties.Buttons"))))});
			this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit2.Tag = "117";
			// 
			// checkEdit15
			// 
			resources.ApplyResources(this.checkEdit15, "checkEdit15");
			this.checkEdit15.Name = "checkEdit15";
			this.checkEdit15.Properties.Appearance.Options.UseFont = true;
			this.checkEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit15.Properties.AutoHeight")));
			this.checkEdit15.Properties.Caption = resources.GetString("checkEdit15.Properties.Caption");
			this.checkEdit15.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit15.Properties.GlyphAlignment")));
			this.checkEdit15.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit15.Tag = "118";
			// 
			// checkEdit16
			// 
			resources.ApplyResources(this.checkEdit16, "checkEdit16");
			this.checkEdit16.Name = "checkEdit16";
			this.checkEdit16.Properties.Appearance.Options.UseFont = true;
			this.checkEdit16.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit16.Properties.AutoHeight")));
			this.checkEdit16.Properties.Caption = resources.GetString("checkEdit16.Properties.Caption");
			this.checkEdit16.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit16.Properties.GlyphAlignment")));
			this.checkEdit16.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit16.Tag = "163";
			// 
			// checkEdit17
			// 
			resources.ApplyResources(this.checkEdit17, "checkEdit17");
			this.checkEdit17.Name = "checkEdit17";
			this.checkEdit17.Properties.Appearance.Options.UseFont = true;
			this.checkEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit17.Properties.AutoHeight")));
			this.checkEdit17.Properties.Caption = resources.GetString("checkEdit17.Properties.Caption");
			this.checkEdit17.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit17.Properties.GlyphAlignment")));
			this.checkEdit17.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit17.Tag = "200";
			// 
			// checkEdit18
			// 
			resources.ApplyResources(this.checkEdit18, "checkEdit18");
			this.checkEdit18.Name = "checkEdit18";
			this.checkEdit18.Properties.Appearance.Options.UseFont = true;
			this.checkEdit18.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit18.Properties.AutoHeight")));
			this.checkEdit18.Properties.Caption = resources.GetString("checkEdit18.Properties.Caption");
			this.checkEdit18.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit18.Properties.GlyphAlignment")));
			this.checkEdit18.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit18.Tag = "201";
			// 
			// checkEdit19
			// 
			resources.ApplyResources(this.checkEdit19, "checkEdit19");
			this.checkEdit19.Name = "checkEdit19";
			this.checkEdit19.Properties.Appearance.Options.UseFont = true;
			this.checkEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit19.Properties.AutoHeight")));
			this.checkEdit19.Properties.Caption = resources.GetString("checkEdit19.Properties.Caption");
			this.checkEdit19.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit19.Properties.GlyphAlignment")));
			this.checkEdit19.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit19.Tag = "202";
			// 
			// checkEdit20
			// 
			resources.ApplyResources(this.checkEdit20, "checkEdit20");
			this.checkEdit20.Name = "checkEdit20";
			this.checkEdit20.Properties.Appearance.Options.UseFont = true;
			this.checkEdit20.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit20.Properties.AutoHeight")));
			this.checkEdit20.Properties.Caption = resources.GetString("checkEdit20.Properties.Caption");
			this.checkEdit20.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit20.Properties.GlyphAlignment")));
			this.checkEdit20.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit20.Tag = "203";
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
			this.comboBoxEdit1.Tag = "204";
			// 
			// comboBoxEdit2
			// 
			resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
			this.comboBoxEdit2.Name = "comboBoxEdit2";
			this.comboBoxEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit2.Properties.Appearance.Font")));
			this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit2.Properties.AutoHeight")));
			this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
			this.comboBoxEdit2.Tag = "205";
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
			this.comboBoxEdit5.Tag = "206";
			// 
			// comboBoxEdit6
			// 
			resources.ApplyResources(this.comboBoxEdit6, "comboBoxEdit6");
			this.comboBoxEdit6.Name = "comboBoxEdit6";
			this.comboBoxEdit6.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit6.Properties.Appearance.Font")));
			this.comboBoxEdit6.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit6.Properties.AutoHeight")));
			this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit6.Properties.Buttons"))))});
			this.comboBoxEdit6.Tag = "207";
			// 
			// comboBoxEdit7
			// 
			resources.ApplyResources(this.comboBoxEdit7, "comboBoxEdit7");
			this.comboBoxEdit7.Name = "comboBoxEdit7";
			this.comboBoxEdit7.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit7.Properties.Appearance.Font")));
			this.comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit7.Properties.AutoHeight")));
			this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit7.Properties.Buttons"))))});
			this.comboBoxEdit7.Tag = "208";
			// 
			// checkEdit21
			// 
			resources.ApplyResources(this.checkEdit21, "checkEdit21");
			this.checkEdit21.Name = "checkEdit21";
			this.checkEdit21.Properties.Appearance.Options.UseFont = true;
			this.checkEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit21.Properties.AutoHeight")));
			this.checkEdit21.Properties.Caption = resources.GetString("checkEdit21.Properties.Caption");
			this.checkEdit21.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit21.Properties.GlyphAlignment")));
			this.checkEdit21.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit21.Tag = "209";
			// 
			// checkEdit22
			// 
			resources.ApplyResources(this.checkEdit22, "checkEdit22");
			this.checkEdit22.Name = "checkEdit22";
			this.checkEdit22.Properties.Appearance.Options.UseFont = true;
			this.checkEdit22.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit22.Properties.AutoHeight")));
			this.checkEdit22.Properties.Caption = resources.GetString("checkEdit22.Properties.Caption");
			this.checkEdit22.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit22.Properties.GlyphAlignment")));
			this.checkEdit22.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit22.Tag = "210";
			// 
			// checkEdit23
			// 
			resources.ApplyResources(this.checkEdit23, "checkEdit23");
			this.checkEdit23.Name = "checkEdit23";
			this.checkEdit23.Properties.Appearance.Options.UseFont = true;
			this.checkEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit23.Properties.AutoHeight")));
			this.checkEdit23.Properties.Caption = resources.GetString("checkEdit23.Properties.Caption");
			this.checkEdit23.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit23.Properties.GlyphAlignment")));
			this.checkEdit23.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit23.Tag = "211";
			// 
			// checkEdit25
			// 
			resources.ApplyResources(this.checkEdit25, "checkEdit25");
			this.checkEdit25.Name = "checkEdit25";
			this.checkEdit25.Properties.Appearance.Options.UseFont = true;
			this.checkEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit25.Properties.AutoHeight")));
			this.checkEdit25.Properties.Caption = resources.GetString("checkEdit25.Properties.Caption");
			this.checkEdit25.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit25.Properties.GlyphAlignment")));
			this.checkEdit25.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.checkEdit25.Tag = "213";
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
			this.comboBoxEdit12.Tag = "214";
			// 
			// comboBoxEdit13
			// 
			resources.ApplyResources(this.comboBoxEdit13, "comboBoxEdit13");
			this.comboBoxEdit13.Name = "comboBoxEdit13";
			this.comboBoxEdit13.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit13.Properties.Appearance.Font")));
			this.comboBoxEdit13.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit13.Properties.AutoHeight")));
			this.comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit13.Properties.Buttons"))))});
			this.comboBoxEdit13.Tag = "215";
			// 
			// comboBoxEdit22
			// 
			resources.ApplyResources(this.comboBoxEdit22, "comboBoxEdit22");
			this.comboBoxEdit22.Name = "comboBoxEdit22";
			this.comboBoxEdit22.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit22.Properties.Appearance.Font")));
			this.comboBoxEdit22.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit22.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit22.Properties.AutoHeight")));
			this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit22.Properties.Buttons"))))});
			this.comboBoxEdit22.Tag = "216";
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
			this.comboBoxEdit29.Tag = "217";
			// 
			// comboBoxEdit30
			// 
			resources.ApplyResources(this.comboBoxEdit30, "comboBoxEdit30");
			this.comboBoxEdit30.Name = "comboBoxEdit30";
			this.comboBoxEdit30.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit30.Properties.Appearance.Font")));
			this.comboBoxEdit30.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit30.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit30.Properties.AutoHeight")));
			this.comboBoxEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit30.Properties.Buttons"))))});
			this.comboBoxEdit30.Tag = "218";
			// 
			// comboBoxEdit31
			// 
			resources.ApplyResources(this.comboBoxEdit31, "comboBoxEdit31");
			this.comboBoxEdit31.Name = "comboBoxEdit31";
			this.comboBoxEdit31.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit31.Properties.Appearance.Font")));
			this.comboBoxEdit31.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit31.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit31.Properties.AutoHeight")));
			this.comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit31.Properties.Buttons"))))});
			this.comboBoxEdit31.Tag = "219";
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
			this.comboBoxEdit32.Tag = "220";
			// 
			// comboBoxEdit33
			// 
			resources.ApplyResources(this.comboBoxEdit33, "comboBoxEdit33");
			this.comboBoxEdit33.Name = "comboBoxEdit33";
			this.comboBoxEdit33.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit33.Properties.Appearance.Font")));
			this.comboBoxEdit33.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit33.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit33.Properties.AutoHeight")));
			this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit33.Properties.Buttons"))))});
			this.comboBoxEdit33.Tag = "221";
			// 
			// comboBoxEdit34
			// 
			resources.ApplyResources(this.comboBoxEdit34, "comboBoxEdit34");
			this.comboBoxEdit34.Name = "comboBoxEdit34";
			this.comboBoxEdit34.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit34.Properties.Appearance.Font")));
			this.comboBoxEdit34.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit34.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit34.Properties.AutoHeight")));
			this.comboBoxEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit34.Properties.Buttons"))))});
			this.comboBoxEdit34.Tag = "227";
			// 
			// signaturePlaceholder1
			// 
			resources.ApplyResources(this.signaturePlaceholder1, "signaturePlaceholder1");
			this.signaturePlaceholder1.MenuManager = this.barManager1;
			this.signaturePlaceholder1.Name = "signaturePlaceholder1";
			this.signaturePlaceholder1.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
			this.signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
			this.signaturePlaceholder1.Tag = "tbSignPlaceholder";
			// 
			// _pictSignature
			// 
			this._pictSignature.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._pictSignature, "_pictSignature");
			this._pictSignature.Name = "_pictSignature";
			this._pictSignature.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			this._pictSignature.Tag = "1001";
			// 
			// FenveRix_2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.signaturePlaceholder1);
			this.Controls.Add(this._pictSignature);
			this.Controls.Add(this.comboBoxEdit34);
			this.Controls.Add(this.comboBoxEdit33);
			this.Controls.Add(this.comboBoxEdit32);
			this.Controls.Add(this.comboBoxEdit31);
			this.Controls.Add(this.comboBoxEdit30);
			this.Controls.Add(this.comboBoxEdit29);
			this.Controls.Add(this.comboBoxEdit22);
			this.Controls.Add(this.comboBoxEdit13);
			this.Controls.Add(this.comboBoxEdit12);
			this.Controls.Add(this.checkEdit25);
			this.Controls.Add(this.checkEdit23);
			this.Controls.Add(this.checkEdit22);
			this.Controls.Add(this.checkEdit21);
			this.Controls.Add(this.comboBoxEdit7);
			this.Controls.Add(this.comboBoxEdit6);
			this.Controls.Add(this.comboBoxEdit5);
			this.Controls.Add(this.comboBoxEdit2);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.checkEdit20);
			this.Controls.Add(this.checkEdit19);
			this.Controls.Add(this.checkEdit18);
			this.Controls.Add(this.checkEdit17);
			this.Controls.Add(this.checkEdit16);
			this.Controls.Add(this.checkEdit15);
			this.Controls.Add(this.dateEdit2);
			this.Controls.Add(this.dateEdit1);
			this.Controls.Add(this.checkEdit14);
			this.Controls.Add(this.checkEdit11);
			this.Controls.Add(this.checkEdit10);
			this.Controls.Add(this.checkEdit9);
			this.Controls.Add(this.checkEdit8);
			this.Controls.Add(this.checkEdit4);
			this.Controls.Add(this.checkEdit3);
			this.Controls.Add(this.checkEdit2);
			this.Controls.Add(this.checkEdit1);
			this.Controls.Add(this.popupControlContainer1);
			this.Controls.Add(this._ddbClient2);
			this.Controls.Add(this._ddbInstallation);
			this.Controls.Add(this._ddbClient1);
			this.Controls.Add(this.comboBoxEdit0);
			this.Controls.Add(this.comboBoxEdit3);
			this.Controls.Add(this.comboBoxEdit4);
			this.Controls.Add(this.checkEdit5);
			this.Controls.Add(this.checkEdit6);
			this.Controls.Add(this.checkEdit7);
			this.Controls.Add(this.comboBoxEdit8);
			this.Controls.Add(this.comboBoxEdit9);
			this.Controls.Add(this.comboBoxEdit10);
			this.Controls.Add(this.comboBoxEdit11);
			this.Controls.Add(this.checkEdit12);
			this.Controls.Add(this.checkEdit13);
			this.Controls.Add(this.comboBoxEdit14);
			this.Controls.Add(this.comboBoxEdit15);
			this.Controls.Add(this.comboBoxEdit16);
			this.Controls.Add(this.comboBoxEdit17);
			this.Controls.Add(this.comboBoxEdit18);
			this.Controls.Add(this.comboBoxEdit19);
			this.Controls.Add(this.comboBoxEdit20);
			this.Controls.Add(this.comboBoxEdit21);
			this.Controls.Add(this.comboBoxEdit23);
			this.Controls.Add(this.comboBoxEdit24);
			this.Controls.Add(this.comboBoxEdit25);
			this.Controls.Add(this.comboBoxEdit26);
			this.Controls.Add(this.comboBoxEdit27);
			this.Controls.Add(this.comboBoxEdit28);
			this.Controls.Add(this.checkEdit29);
			this.Controls.Add(this.checkEdit30);
			this.Controls.Add(this.checkEdit31);
			this.Controls.Add(this.checkEdit32);
			this.Controls.Add(this.checkEdit34);
			this.Controls.Add(this.checkEdit35);
			this.Controls.Add(this.checkEdit36);
			this.Controls.Add(this.checkEdit37);
			this.Controls.Add(this.checkEdit38);
			this.Controls.Add(this.checkEdit39);
			this.Controls.Add(this.checkEdit40);
			this.Controls.Add(this.memoEdit41);
			this.Controls.Add(this.memoEdit50);
			this.Controls.Add(this.checkEdit51);
			this.Controls.Add(this.checkEdit52);
			this.Controls.Add(this.checkEdit53);
			this.Controls.Add(this.checkEdit54);
			this.Controls.Add(this.checkEdit55);
			this.Controls.Add(this.checkEdit56);
			this.Controls.Add(this.checkEdit57);
			this.Controls.Add(this.checkEdit58);
			this.Controls.Add(this.checkEdit59);
			this.Controls.Add(this.checkEdit60);
			this.Controls.Add(this.comboBoxEdit61);
			this.Controls.Add(this.checkEdit62);
			this.Controls.Add(this.checkEdit63);
			this.Controls.Add(this.checkEdit64);
			this.Controls.Add(this.checkEdit65);
			this.Controls.Add(this.comboBoxEdit66);
			this.Controls.Add(this.checkEdit67);
			this.Controls.Add(this.checkEdit68);
			this.Controls.Add(this.checkEdit69);
			this.Controls.Add(this.checkEdit70);
			this.Controls.Add(this.checkEdit71);
			this.Controls.Add(this.comboBoxEdit72);
			this.Controls.Add(this.checkEdit73);
			this.Controls.Add(this.checkEdit74);
			this.Controls.Add(this.checkEdit75);
			this.Controls.Add(this.checkEdit76);
			this.Controls.Add(this.checkEdit77);
			this.Controls.Add(this.checkEdit78);
			this.Controls.Add(this.comboBoxEdit79);
			this.Controls.Add(this.checkEdit80);
			this.Controls.Add(this.checkEdit81);
			this.Controls.Add(this.checkEdit82);
			this.Controls.Add(this.comboBoxEdit83);
			this.Controls.Add(this.checkEdit84);
			this.Controls.Add(this.checkEdit85);
			this.Controls.Add(this.checkEdit87);
			this.Controls.Add(this.comboBoxEdit88);
			this.Controls.Add(this.comboBoxEdit89);
			this.Controls.Add(this.checkEdit91);
			this.Controls.Add(this.checkEdit92);
			this.Controls.Add(this.checkEdit93);
			this.Controls.Add(this.checkEdit94);
			this.Controls.Add(this.checkEdit95);
			this.Controls.Add(this.checkEdit96);
			this.Controls.Add(this.checkEdit97);
			this.Controls.Add(this.checkEdit111);
			this.Controls.Add(this.checkEdit112);
			this.Controls.Add(this.checkEdit113);
			this.Controls.Add(this.checkEdit114);
			this.Controls.Add(this.checkEdit115);
			this.Controls.Add(this.checkEdit116);
			this.Controls.Add(this.comboBoxEdit117);
			this.Controls.Add(this.checkEdit118);
			this.Controls.Add(this.checkEdit120);
			this.Controls.Add(this.checkEdit121);
			this.Controls.Add(this.dateEdit123);
			this.Controls.Add(this.comboBoxEdit124);
			this.Controls.Add(this.comboBoxEdit125);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "FenveRix_2";
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit18.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit20.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit24.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit26.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit28.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit31.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit39.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit40.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit41.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit50.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit51.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit52.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit53.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit54.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit55.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit56.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit57.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit58.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit59.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit60.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit62.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit63.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit64.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit65.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit66.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit67.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit68.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit69.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit70.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit71.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit72.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit73.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit74.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit75.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit76.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit77.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit78.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit79.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit80.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit81.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit82.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit83.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit84.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit85.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit87.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit88.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit89.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit91.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit92.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit93.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit94.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit95.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit96.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit97.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit111.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit112.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit113.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit114.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit115.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit116.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit117.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit118.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit120.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit121.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit124.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit125.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
			this.popupControlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit16.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit17.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit18.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit19.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit20.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit21.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit22.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit23.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit34.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
