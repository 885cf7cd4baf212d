#region #USING DIRECTIVES

using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

#endregion


namespace Reports.GALRALIO.JalvaBex
{
	/// <summary>
	/// JalvaBex_2
    /// Aufgestellte Filtergranulatfilter-Anlage/ Flächeninfiltrationsanlage (JalvaBex II)
	/// </summary>
    public partial class JalvaBex_2 : PageA4Portrait
    {
        /// <summary>
        /// Each drop-down button's Tag lists the Tags of its fields; all three share one popup and
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvaBex_2));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.comboBoxEdit0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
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
            this.comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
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
            this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit34 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit35 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit36 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit37 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit38 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit39 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit40 = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit41 = new Manager.WindowsComponents.MemoEditMWheel();
            this.comboBoxEdit42 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit43 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit44 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit45 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit46 = new Manager.WindowsComponents.MemoEditMWheel();
            this.memoEdit47 = new Manager.WindowsComponents.MemoEditMWheel();
            this.memoEdit48 = new Manager.WindowsComponents.MemoEditMWheel();
            this.memoEdit49 = new Manager.WindowsComponents.MemoEditMWheel();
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
            this.comboBoxEdit86 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit87 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit88 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit89 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit90 = new Manager.WindowsComponents.MemoEditMWheel();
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
            this.comboBoxEdit119 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit120 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit121 = new DevExpress.XtraEditors.CheckEdit();
            this.dateEdit122 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit123 = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit124 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit125 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.t_tablePanel = new Reports.PanelControlEx();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this._rowPanel = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit98 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit99 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit100 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit101 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit102 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit103 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit104 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit105 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit106 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit107 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit108 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit109 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit110 = new DevExpress.XtraEditors.ComboBoxEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit39.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit40.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit41.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit46.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit47.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit48.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit49.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit86.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit87.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit88.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit89.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit90.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit119.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit120.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit121.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit122.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit122.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit124.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit125.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).BeginInit();
            this.t_tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel)).BeginInit();
            this._rowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit98.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit99.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit100.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit101.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit102.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit103.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit104.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit105.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit106.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit107.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit108.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit109.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit110.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit0
            // 
            this.comboBoxEdit0.EditValue = "1";
            this.comboBoxEdit0.Location = new System.Drawing.Point(341, 39);
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit0.Size = new System.Drawing.Size(39, 20);
            this.comboBoxEdit0.TabIndex = 0;
            this.comboBoxEdit0.Tag = "1";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "76";
            this.comboBoxEdit1.Location = new System.Drawing.Point(488, 37);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(70, 20);
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.Tag = "76";
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.EditValue = "77";
            this.comboBoxEdit2.Location = new System.Drawing.Point(569, 37);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit2.Size = new System.Drawing.Size(48, 20);
            this.comboBoxEdit2.TabIndex = 2;
            this.comboBoxEdit2.Tag = "77";
            // 
            // comboBoxEdit3
            // 
            this.comboBoxEdit3.EditValue = "2";
            this.comboBoxEdit3.Location = new System.Drawing.Point(660, 37);
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit3.Size = new System.Drawing.Size(21, 20);
            this.comboBoxEdit3.TabIndex = 3;
            this.comboBoxEdit3.Tag = "2";
            // 
            // comboBoxEdit4
            // 
            this.comboBoxEdit4.EditValue = "3";
            this.comboBoxEdit4.Location = new System.Drawing.Point(706, 37);
            this.comboBoxEdit4.Name = "comboBoxEdit4";
            this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit4.Size = new System.Drawing.Size(46, 20);
            this.comboBoxEdit4.TabIndex = 4;
            this.comboBoxEdit4.Tag = "3";
            // 
            // checkEdit5
            // 
            this.checkEdit5.Location = new System.Drawing.Point(172, 59);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Appearance.Options.UseFont = true;
            this.checkEdit5.Properties.AutoHeight = false;
            this.checkEdit5.Properties.Caption = "";
            this.checkEdit5.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit5.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit5.Size = new System.Drawing.Size(14, 14);
            this.checkEdit5.TabIndex = 5;
            this.checkEdit5.Tag = "78";
            // 
            // checkEdit6
            // 
            this.checkEdit6.Location = new System.Drawing.Point(239, 59);
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Appearance.Options.UseFont = true;
            this.checkEdit6.Properties.AutoHeight = false;
            this.checkEdit6.Properties.Caption = "";
            this.checkEdit6.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit6.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit6.Size = new System.Drawing.Size(14, 14);
            this.checkEdit6.TabIndex = 6;
            this.checkEdit6.Tag = "79";
            // 
            // checkEdit7
            // 
            this.checkEdit7.Location = new System.Drawing.Point(306, 59);
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.Appearance.Options.UseFont = true;
            this.checkEdit7.Properties.AutoHeight = false;
            this.checkEdit7.Properties.Caption = "";
            this.checkEdit7.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit7.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit7.Size = new System.Drawing.Size(14, 14);
            this.checkEdit7.TabIndex = 7;
            this.checkEdit7.Tag = "80";
            // 
            // comboBoxEdit8
            // 
            this.comboBoxEdit8.EditValue = "81";
            this.comboBoxEdit8.Location = new System.Drawing.Point(167, 81);
            this.comboBoxEdit8.Name = "comboBoxEdit8";
            this.comboBoxEdit8.Properties.AutoHeight = false;
            this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit8.Size = new System.Drawing.Size(211, 17);
            this.comboBoxEdit8.TabIndex = 8;
            this.comboBoxEdit8.Tag = "81";
            // 
            // comboBoxEdit9
            // 
            this.comboBoxEdit9.EditValue = "82";
            this.comboBoxEdit9.Location = new System.Drawing.Point(167, 97);
            this.comboBoxEdit9.Name = "comboBoxEdit9";
            this.comboBoxEdit9.Properties.AutoHeight = false;
            this.comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit9.Size = new System.Drawing.Size(211, 17);
            this.comboBoxEdit9.TabIndex = 9;
            this.comboBoxEdit9.Tag = "82";
            // 
            // comboBoxEdit10
            // 
            this.comboBoxEdit10.EditValue = "83";
            this.comboBoxEdit10.Location = new System.Drawing.Point(167, 113);
            this.comboBoxEdit10.Name = "comboBoxEdit10";
            this.comboBoxEdit10.Properties.AutoHeight = false;
            this.comboBoxEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit10.Size = new System.Drawing.Size(211, 17);
            this.comboBoxEdit10.TabIndex = 10;
            this.comboBoxEdit10.Tag = "83";
            // 
            // comboBoxEdit11
            // 
            this.comboBoxEdit11.EditValue = "84";
            this.comboBoxEdit11.Location = new System.Drawing.Point(167, 129);
            this.comboBoxEdit11.Name = "comboBoxEdit11";
            this.comboBoxEdit11.Properties.AutoHeight = false;
            this.comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit11.Size = new System.Drawing.Size(211, 17);
            this.comboBoxEdit11.TabIndex = 11;
            this.comboBoxEdit11.Tag = "84";
            // 
            // checkEdit12
            // 
            this.checkEdit12.Location = new System.Drawing.Point(474, 59);
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.Appearance.Options.UseFont = true;
            this.checkEdit12.Properties.AutoHeight = false;
            this.checkEdit12.Properties.Caption = "";
            this.checkEdit12.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit12.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit12.Size = new System.Drawing.Size(14, 14);
            this.checkEdit12.TabIndex = 12;
            this.checkEdit12.Tag = "85";
            // 
            // checkEdit13
            // 
            this.checkEdit13.Location = new System.Drawing.Point(590, 59);
            this.checkEdit13.Name = "checkEdit13";
            this.checkEdit13.Properties.Appearance.Options.UseFont = true;
            this.checkEdit13.Properties.AutoHeight = false;
            this.checkEdit13.Properties.Caption = "";
            this.checkEdit13.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit13.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit13.Size = new System.Drawing.Size(14, 14);
            this.checkEdit13.TabIndex = 13;
            this.checkEdit13.Tag = "86";
            // 
            // comboBoxEdit14
            // 
            this.comboBoxEdit14.EditValue = "87";
            this.comboBoxEdit14.Location = new System.Drawing.Point(455, 81);
            this.comboBoxEdit14.Name = "comboBoxEdit14";
            this.comboBoxEdit14.Properties.AutoHeight = false;
            this.comboBoxEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit14.Size = new System.Drawing.Size(294, 17);
            this.comboBoxEdit14.TabIndex = 14;
            this.comboBoxEdit14.Tag = "87";
            // 
            // comboBoxEdit15
            // 
            this.comboBoxEdit15.EditValue = "88";
            this.comboBoxEdit15.Location = new System.Drawing.Point(455, 97);
            this.comboBoxEdit15.Name = "comboBoxEdit15";
            this.comboBoxEdit15.Properties.AutoHeight = false;
            this.comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit15.Size = new System.Drawing.Size(294, 17);
            this.comboBoxEdit15.TabIndex = 15;
            this.comboBoxEdit15.Tag = "88";
            // 
            // comboBoxEdit16
            // 
            this.comboBoxEdit16.EditValue = "89";
            this.comboBoxEdit16.Location = new System.Drawing.Point(455, 113);
            this.comboBoxEdit16.Name = "comboBoxEdit16";
            this.comboBoxEdit16.Properties.AutoHeight = false;
            this.comboBoxEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit16.Size = new System.Drawing.Size(294, 17);
            this.comboBoxEdit16.TabIndex = 16;
            this.comboBoxEdit16.Tag = "89";
            // 
            // comboBoxEdit17
            // 
            this.comboBoxEdit17.EditValue = "90";
            this.comboBoxEdit17.Location = new System.Drawing.Point(455, 129);
            this.comboBoxEdit17.Name = "comboBoxEdit17";
            this.comboBoxEdit17.Properties.AutoHeight = false;
            this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit17.Size = new System.Drawing.Size(294, 17);
            this.comboBoxEdit17.TabIndex = 17;
            this.comboBoxEdit17.Tag = "90";
            // 
            // comboBoxEdit18
            // 
            this.comboBoxEdit18.EditValue = "91";
            this.comboBoxEdit18.Location = new System.Drawing.Point(204, 162);
            this.comboBoxEdit18.Name = "comboBoxEdit18";
            this.comboBoxEdit18.Properties.AutoHeight = false;
            this.comboBoxEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit18.Size = new System.Drawing.Size(174, 17);
            this.comboBoxEdit18.TabIndex = 18;
            this.comboBoxEdit18.Tag = "91";
            // 
            // comboBoxEdit19
            // 
            this.comboBoxEdit19.EditValue = "92";
            this.comboBoxEdit19.Location = new System.Drawing.Point(163, 177);
            this.comboBoxEdit19.Name = "comboBoxEdit19";
            this.comboBoxEdit19.Properties.AutoHeight = false;
            this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit19.Size = new System.Drawing.Size(215, 17);
            this.comboBoxEdit19.TabIndex = 19;
            this.comboBoxEdit19.Tag = "92";
            // 
            // comboBoxEdit20
            // 
            this.comboBoxEdit20.EditValue = "93";
            this.comboBoxEdit20.Location = new System.Drawing.Point(163, 192);
            this.comboBoxEdit20.Name = "comboBoxEdit20";
            this.comboBoxEdit20.Properties.AutoHeight = false;
            this.comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit20.Size = new System.Drawing.Size(215, 17);
            this.comboBoxEdit20.TabIndex = 20;
            this.comboBoxEdit20.Tag = "93";
            // 
            // comboBoxEdit21
            // 
            this.comboBoxEdit21.EditValue = "94";
            this.comboBoxEdit21.Location = new System.Drawing.Point(455, 162);
            this.comboBoxEdit21.Name = "comboBoxEdit21";
            this.comboBoxEdit21.Properties.AutoHeight = false;
            this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit21.Size = new System.Drawing.Size(294, 17);
            this.comboBoxEdit21.TabIndex = 21;
            this.comboBoxEdit21.Tag = "94";
            // 
            // comboBoxEdit22
            // 
            this.comboBoxEdit22.EditValue = "95";
            this.comboBoxEdit22.Location = new System.Drawing.Point(455, 177);
            this.comboBoxEdit22.Name = "comboBoxEdit22";
            this.comboBoxEdit22.Properties.AutoHeight = false;
            this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit22.Size = new System.Drawing.Size(294, 17);
            this.comboBoxEdit22.TabIndex = 22;
            this.comboBoxEdit22.Tag = "95";
            // 
            // comboBoxEdit23
            // 
            this.comboBoxEdit23.EditValue = "96";
            this.comboBoxEdit23.Location = new System.Drawing.Point(512, 192);
            this.comboBoxEdit23.Name = "comboBoxEdit23";
            this.comboBoxEdit23.Properties.AutoHeight = false;
            this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit23.Size = new System.Drawing.Size(237, 17);
            this.comboBoxEdit23.TabIndex = 23;
            this.comboBoxEdit23.Tag = "96";
            // 
            // comboBoxEdit24
            // 
            this.comboBoxEdit24.EditValue = "97";
            this.comboBoxEdit24.Location = new System.Drawing.Point(163, 213);
            this.comboBoxEdit24.Name = "comboBoxEdit24";
            this.comboBoxEdit24.Properties.AutoHeight = false;
            this.comboBoxEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit24.Size = new System.Drawing.Size(215, 17);
            this.comboBoxEdit24.TabIndex = 24;
            this.comboBoxEdit24.Tag = "97";
            // 
            // comboBoxEdit25
            // 
            this.comboBoxEdit25.EditValue = "98";
            this.comboBoxEdit25.Location = new System.Drawing.Point(235, 228);
            this.comboBoxEdit25.Name = "comboBoxEdit25";
            this.comboBoxEdit25.Properties.AutoHeight = false;
            this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit25.Size = new System.Drawing.Size(143, 17);
            this.comboBoxEdit25.TabIndex = 25;
            this.comboBoxEdit25.Tag = "98";
            // 
            // comboBoxEdit26
            // 
            this.comboBoxEdit26.EditValue = "99";
            this.comboBoxEdit26.Location = new System.Drawing.Point(457, 213);
            this.comboBoxEdit26.Name = "comboBoxEdit26";
            this.comboBoxEdit26.Properties.AutoHeight = false;
            this.comboBoxEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit26.Size = new System.Drawing.Size(292, 17);
            this.comboBoxEdit26.TabIndex = 26;
            this.comboBoxEdit26.Tag = "99";
            // 
            // comboBoxEdit27
            // 
            this.comboBoxEdit27.EditValue = "100";
            this.comboBoxEdit27.Location = new System.Drawing.Point(470, 228);
            this.comboBoxEdit27.Name = "comboBoxEdit27";
            this.comboBoxEdit27.Properties.AutoHeight = false;
            this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit27.Size = new System.Drawing.Size(143, 17);
            this.comboBoxEdit27.TabIndex = 27;
            this.comboBoxEdit27.Tag = "100";
            // 
            // comboBoxEdit28
            // 
            this.comboBoxEdit28.EditValue = "101";
            this.comboBoxEdit28.Location = new System.Drawing.Point(679, 228);
            this.comboBoxEdit28.Name = "comboBoxEdit28";
            this.comboBoxEdit28.Properties.AutoHeight = false;
            this.comboBoxEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit28.Size = new System.Drawing.Size(70, 17);
            this.comboBoxEdit28.TabIndex = 28;
            this.comboBoxEdit28.Tag = "101";
            // 
            // checkEdit29
            // 
            this.checkEdit29.Location = new System.Drawing.Point(99, 256);
            this.checkEdit29.Name = "checkEdit29";
            this.checkEdit29.Properties.Appearance.Options.UseFont = true;
            this.checkEdit29.Properties.AutoHeight = false;
            this.checkEdit29.Properties.Caption = "";
            this.checkEdit29.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit29.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit29.Size = new System.Drawing.Size(14, 14);
            this.checkEdit29.TabIndex = 29;
            this.checkEdit29.Tag = "102";
            // 
            // checkEdit30
            // 
            this.checkEdit30.Location = new System.Drawing.Point(99, 268);
            this.checkEdit30.Name = "checkEdit30";
            this.checkEdit30.Properties.Appearance.Options.UseFont = true;
            this.checkEdit30.Properties.AutoHeight = false;
            this.checkEdit30.Properties.Caption = "";
            this.checkEdit30.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit30.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit30.Size = new System.Drawing.Size(14, 14);
            this.checkEdit30.TabIndex = 30;
            this.checkEdit30.Tag = "103";
            // 
            // checkEdit31
            // 
            this.checkEdit31.Location = new System.Drawing.Point(99, 281);
            this.checkEdit31.Name = "checkEdit31";
            this.checkEdit31.Properties.Appearance.Options.UseFont = true;
            this.checkEdit31.Properties.AutoHeight = false;
            this.checkEdit31.Properties.Caption = "";
            this.checkEdit31.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit31.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit31.Size = new System.Drawing.Size(14, 14);
            this.checkEdit31.TabIndex = 31;
            this.checkEdit31.Tag = "104";
            // 
            // checkEdit32
            // 
            this.checkEdit32.Location = new System.Drawing.Point(99, 294);
            this.checkEdit32.Name = "checkEdit32";
            this.checkEdit32.Properties.Appearance.Options.UseFont = true;
            this.checkEdit32.Properties.AutoHeight = false;
            this.checkEdit32.Properties.Caption = "";
            this.checkEdit32.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit32.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit32.Size = new System.Drawing.Size(14, 14);
            this.checkEdit32.TabIndex = 32;
            this.checkEdit32.Tag = "105";
            // 
            // comboBoxEdit33
            // 
            this.comboBoxEdit33.EditValue = "106";
            this.comboBoxEdit33.Location = new System.Drawing.Point(120, 292);
            this.comboBoxEdit33.Name = "comboBoxEdit33";
            this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit33.Size = new System.Drawing.Size(127, 20);
            this.comboBoxEdit33.TabIndex = 33;
            this.comboBoxEdit33.Tag = "106";
            // 
            // checkEdit34
            // 
            this.checkEdit34.Location = new System.Drawing.Point(253, 256);
            this.checkEdit34.Name = "checkEdit34";
            this.checkEdit34.Properties.Appearance.Options.UseFont = true;
            this.checkEdit34.Properties.AutoHeight = false;
            this.checkEdit34.Properties.Caption = "";
            this.checkEdit34.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit34.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit34.Size = new System.Drawing.Size(14, 14);
            this.checkEdit34.TabIndex = 34;
            this.checkEdit34.Tag = "107";
            // 
            // checkEdit35
            // 
            this.checkEdit35.Location = new System.Drawing.Point(253, 268);
            this.checkEdit35.Name = "checkEdit35";
            this.checkEdit35.Properties.Appearance.Options.UseFont = true;
            this.checkEdit35.Properties.AutoHeight = false;
            this.checkEdit35.Properties.Caption = "";
            this.checkEdit35.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit35.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit35.Size = new System.Drawing.Size(14, 14);
            this.checkEdit35.TabIndex = 35;
            this.checkEdit35.Tag = "108";
            // 
            // checkEdit36
            // 
            this.checkEdit36.Location = new System.Drawing.Point(253, 281);
            this.checkEdit36.Name = "checkEdit36";
            this.checkEdit36.Properties.Appearance.Options.UseFont = true;
            this.checkEdit36.Properties.AutoHeight = false;
            this.checkEdit36.Properties.Caption = "";
            this.checkEdit36.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit36.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit36.Size = new System.Drawing.Size(14, 14);
            this.checkEdit36.TabIndex = 36;
            this.checkEdit36.Tag = "109";
            // 
            // checkEdit37
            // 
            this.checkEdit37.Location = new System.Drawing.Point(253, 294);
            this.checkEdit37.Name = "checkEdit37";
            this.checkEdit37.Properties.Appearance.Options.UseFont = true;
            this.checkEdit37.Properties.AutoHeight = false;
            this.checkEdit37.Properties.Caption = "";
            this.checkEdit37.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit37.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit37.Size = new System.Drawing.Size(14, 14);
            this.checkEdit37.TabIndex = 37;
            this.checkEdit37.Tag = "110";
            // 
            // checkEdit38
            // 
            this.checkEdit38.Location = new System.Drawing.Point(392, 257);
            this.checkEdit38.Name = "checkEdit38";
            this.checkEdit38.Properties.Appearance.Options.UseFont = true;
            this.checkEdit38.Properties.AutoHeight = false;
            this.checkEdit38.Properties.Caption = "";
            this.checkEdit38.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit38.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit38.Size = new System.Drawing.Size(14, 14);
            this.checkEdit38.TabIndex = 38;
            this.checkEdit38.Tag = "111";
            // 
            // checkEdit39
            // 
            this.checkEdit39.Location = new System.Drawing.Point(489, 257);
            this.checkEdit39.Name = "checkEdit39";
            this.checkEdit39.Properties.Appearance.Options.UseFont = true;
            this.checkEdit39.Properties.AutoHeight = false;
            this.checkEdit39.Properties.Caption = "";
            this.checkEdit39.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit39.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit39.Size = new System.Drawing.Size(14, 14);
            this.checkEdit39.TabIndex = 39;
            this.checkEdit39.Tag = "112";
            // 
            // checkEdit40
            // 
            this.checkEdit40.Location = new System.Drawing.Point(594, 257);
            this.checkEdit40.Name = "checkEdit40";
            this.checkEdit40.Properties.Appearance.Options.UseFont = true;
            this.checkEdit40.Properties.AutoHeight = false;
            this.checkEdit40.Properties.Caption = "";
            this.checkEdit40.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit40.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit40.Size = new System.Drawing.Size(14, 14);
            this.checkEdit40.TabIndex = 40;
            this.checkEdit40.Tag = "113";
            // 
            // memoEdit41
            // 
            this.memoEdit41.EditValue = "114";
            this.memoEdit41.Location = new System.Drawing.Point(390, 274);
            this.memoEdit41.Name = "memoEdit41";
            this.memoEdit41.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit41.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit41.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit41.Size = new System.Drawing.Size(359, 41);
            this.memoEdit41.TabIndex = 41;
            this.memoEdit41.Tag = "114";
            // 
            // comboBoxEdit42
            // 
            this.comboBoxEdit42.EditValue = "115";
            this.comboBoxEdit42.Location = new System.Drawing.Point(280, 322);
            this.comboBoxEdit42.Name = "comboBoxEdit42";
            this.comboBoxEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit42.Size = new System.Drawing.Size(111, 20);
            this.comboBoxEdit42.TabIndex = 42;
            this.comboBoxEdit42.Tag = "115";
            // 
            // comboBoxEdit43
            // 
            this.comboBoxEdit43.EditValue = "116";
            this.comboBoxEdit43.Location = new System.Drawing.Point(398, 322);
            this.comboBoxEdit43.Name = "comboBoxEdit43";
            this.comboBoxEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit43.Size = new System.Drawing.Size(110, 20);
            this.comboBoxEdit43.TabIndex = 43;
            this.comboBoxEdit43.Tag = "116";
            // 
            // comboBoxEdit44
            // 
            this.comboBoxEdit44.EditValue = "117";
            this.comboBoxEdit44.Location = new System.Drawing.Point(516, 322);
            this.comboBoxEdit44.Name = "comboBoxEdit44";
            this.comboBoxEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit44.Size = new System.Drawing.Size(110, 20);
            this.comboBoxEdit44.TabIndex = 44;
            this.comboBoxEdit44.Tag = "117";
            // 
            // comboBoxEdit45
            // 
            this.comboBoxEdit45.EditValue = "118";
            this.comboBoxEdit45.Location = new System.Drawing.Point(634, 322);
            this.comboBoxEdit45.Name = "comboBoxEdit45";
            this.comboBoxEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit45.Size = new System.Drawing.Size(115, 20);
            this.comboBoxEdit45.TabIndex = 45;
            this.comboBoxEdit45.Tag = "118";
            // 
            // memoEdit46
            // 
            this.memoEdit46.EditValue = "119\r\n";
            this.memoEdit46.Location = new System.Drawing.Point(99, 349);
            this.memoEdit46.Name = "memoEdit46";
            this.memoEdit46.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit46.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit46.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit46.Size = new System.Drawing.Size(173, 69);
            this.memoEdit46.TabIndex = 46;
            this.memoEdit46.Tag = "119";
            // 
            // memoEdit47
            // 
            this.memoEdit47.EditValue = "120";
            this.memoEdit47.Location = new System.Drawing.Point(280, 349);
            this.memoEdit47.Name = "memoEdit47";
            this.memoEdit47.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit47.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit47.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit47.Size = new System.Drawing.Size(111, 69);
            this.memoEdit47.TabIndex = 47;
            this.memoEdit47.Tag = "120";
            // 
            // memoEdit48
            // 
            this.memoEdit48.EditValue = "121";
            this.memoEdit48.Location = new System.Drawing.Point(398, 349);
            this.memoEdit48.Name = "memoEdit48";
            this.memoEdit48.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit48.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit48.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit48.Size = new System.Drawing.Size(110, 69);
            this.memoEdit48.TabIndex = 48;
            this.memoEdit48.Tag = "121";
            // 
            // memoEdit49
            // 
            this.memoEdit49.EditValue = "122";
            this.memoEdit49.Location = new System.Drawing.Point(516, 349);
            this.memoEdit49.Name = "memoEdit49";
            this.memoEdit49.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit49.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit49.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit49.Size = new System.Drawing.Size(110, 69);
            this.memoEdit49.TabIndex = 49;
            this.memoEdit49.Tag = "122";
            // 
            // memoEdit50
            // 
            this.memoEdit50.EditValue = "123";
            this.memoEdit50.Location = new System.Drawing.Point(634, 349);
            this.memoEdit50.Name = "memoEdit50";
            this.memoEdit50.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit50.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit50.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit50.Size = new System.Drawing.Size(115, 69);
            this.memoEdit50.TabIndex = 50;
            this.memoEdit50.Tag = "123";
            // 
            // checkEdit51
            // 
            this.checkEdit51.Location = new System.Drawing.Point(99, 434);
            this.checkEdit51.Name = "checkEdit51";
            this.checkEdit51.Properties.Appearance.Options.UseFont = true;
            this.checkEdit51.Properties.AutoHeight = false;
            this.checkEdit51.Properties.Caption = "";
            this.checkEdit51.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit51.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit51.Size = new System.Drawing.Size(14, 14);
            this.checkEdit51.TabIndex = 51;
            this.checkEdit51.Tag = "124";
            // 
            // checkEdit52
            // 
            this.checkEdit52.Location = new System.Drawing.Point(99, 446);
            this.checkEdit52.Name = "checkEdit52";
            this.checkEdit52.Properties.Appearance.Options.UseFont = true;
            this.checkEdit52.Properties.AutoHeight = false;
            this.checkEdit52.Properties.Caption = "";
            this.checkEdit52.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit52.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit52.Size = new System.Drawing.Size(14, 14);
            this.checkEdit52.TabIndex = 52;
            this.checkEdit52.Tag = "125";
            // 
            // checkEdit53
            // 
            this.checkEdit53.Location = new System.Drawing.Point(99, 459);
            this.checkEdit53.Name = "checkEdit53";
            this.checkEdit53.Properties.Appearance.Options.UseFont = true;
            this.checkEdit53.Properties.AutoHeight = false;
            this.checkEdit53.Properties.Caption = "";
            this.checkEdit53.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit53.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit53.Size = new System.Drawing.Size(14, 14);
            this.checkEdit53.TabIndex = 53;
            this.checkEdit53.Tag = "126";
            // 
            // checkEdit54
            // 
            this.checkEdit54.Location = new System.Drawing.Point(99, 471);
            this.checkEdit54.Name = "checkEdit54";
            this.checkEdit54.Properties.Appearance.Options.UseFont = true;
            this.checkEdit54.Properties.AutoHeight = false;
            this.checkEdit54.Properties.Caption = "";
            this.checkEdit54.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit54.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit54.Size = new System.Drawing.Size(14, 14);
            this.checkEdit54.TabIndex = 54;
            this.checkEdit54.Tag = "127";
            // 
            // checkEdit55
            // 
            this.checkEdit55.Location = new System.Drawing.Point(99, 483);
            this.checkEdit55.Name = "checkEdit55";
            this.checkEdit55.Properties.Appearance.Options.UseFont = true;
            this.checkEdit55.Properties.AutoHeight = false;
            this.checkEdit55.Properties.Caption = "";
            this.checkEdit55.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit55.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit55.Size = new System.Drawing.Size(14, 14);
            this.checkEdit55.TabIndex = 55;
            this.checkEdit55.Tag = "128";
            // 
            // checkEdit56
            // 
            this.checkEdit56.Location = new System.Drawing.Point(99, 496);
            this.checkEdit56.Name = "checkEdit56";
            this.checkEdit56.Properties.Appearance.Options.UseFont = true;
            this.checkEdit56.Properties.AutoHeight = false;
            this.checkEdit56.Properties.Caption = "";
            this.checkEdit56.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit56.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit56.Size = new System.Drawing.Size(14, 14);
            this.checkEdit56.TabIndex = 56;
            this.checkEdit56.Tag = "129";
            // 
            // checkEdit57
            // 
            this.checkEdit57.Location = new System.Drawing.Point(99, 508);
            this.checkEdit57.Name = "checkEdit57";
            this.checkEdit57.Properties.Appearance.Options.UseFont = true;
            this.checkEdit57.Properties.AutoHeight = false;
            this.checkEdit57.Properties.Caption = "";
            this.checkEdit57.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit57.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit57.Size = new System.Drawing.Size(14, 14);
            this.checkEdit57.TabIndex = 57;
            this.checkEdit57.Tag = "130";
            // 
            // checkEdit58
            // 
            this.checkEdit58.Location = new System.Drawing.Point(99, 520);
            this.checkEdit58.Name = "checkEdit58";
            this.checkEdit58.Properties.Appearance.Options.UseFont = true;
            this.checkEdit58.Properties.AutoHeight = false;
            this.checkEdit58.Properties.Caption = "";
            this.checkEdit58.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit58.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit58.Size = new System.Drawing.Size(14, 14);
            this.checkEdit58.TabIndex = 58;
            this.checkEdit58.Tag = "131";
            // 
            // checkEdit59
            // 
            this.checkEdit59.Location = new System.Drawing.Point(99, 532);
            this.checkEdit59.Name = "checkEdit59";
            this.checkEdit59.Properties.Appearance.Options.UseFont = true;
            this.checkEdit59.Properties.AutoHeight = false;
            this.checkEdit59.Properties.Caption = "";
            this.checkEdit59.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit59.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit59.Size = new System.Drawing.Size(14, 14);
            this.checkEdit59.TabIndex = 59;
            this.checkEdit59.Tag = "132";
            // 
            // checkEdit60
            // 
            this.checkEdit60.Location = new System.Drawing.Point(99, 544);
            this.checkEdit60.Name = "checkEdit60";
            this.checkEdit60.Properties.Appearance.Options.UseFont = true;
            this.checkEdit60.Properties.AutoHeight = false;
            this.checkEdit60.Properties.Caption = "";
            this.checkEdit60.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit60.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit60.Size = new System.Drawing.Size(14, 14);
            this.checkEdit60.TabIndex = 60;
            this.checkEdit60.Tag = "133";
            // 
            // comboBoxEdit61
            // 
            this.comboBoxEdit61.EditValue = "134";
            this.comboBoxEdit61.Location = new System.Drawing.Point(124, 543);
            this.comboBoxEdit61.Name = "comboBoxEdit61";
            this.comboBoxEdit61.Properties.AutoHeight = false;
            this.comboBoxEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit61.Size = new System.Drawing.Size(305, 17);
            this.comboBoxEdit61.TabIndex = 61;
            this.comboBoxEdit61.Tag = "134";
            // 
            // checkEdit62
            // 
            this.checkEdit62.Location = new System.Drawing.Point(436, 434);
            this.checkEdit62.Name = "checkEdit62";
            this.checkEdit62.Properties.Appearance.Options.UseFont = true;
            this.checkEdit62.Properties.AutoHeight = false;
            this.checkEdit62.Properties.Caption = "";
            this.checkEdit62.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit62.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit62.Size = new System.Drawing.Size(14, 14);
            this.checkEdit62.TabIndex = 62;
            this.checkEdit62.Tag = "135";
            // 
            // checkEdit63
            // 
            this.checkEdit63.Location = new System.Drawing.Point(540, 435);
            this.checkEdit63.Name = "checkEdit63";
            this.checkEdit63.Properties.Appearance.Options.UseFont = true;
            this.checkEdit63.Properties.AutoHeight = false;
            this.checkEdit63.Properties.Caption = "";
            this.checkEdit63.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit63.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit63.Size = new System.Drawing.Size(14, 14);
            this.checkEdit63.TabIndex = 63;
            this.checkEdit63.Tag = "136";
            // 
            // checkEdit64
            // 
            this.checkEdit64.Location = new System.Drawing.Point(586, 435);
            this.checkEdit64.Name = "checkEdit64";
            this.checkEdit64.Properties.Appearance.Options.UseFont = true;
            this.checkEdit64.Properties.AutoHeight = false;
            this.checkEdit64.Properties.Caption = "";
            this.checkEdit64.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit64.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit64.Size = new System.Drawing.Size(14, 14);
            this.checkEdit64.TabIndex = 64;
            this.checkEdit64.Tag = "137";
            // 
            // checkEdit65
            // 
            this.checkEdit65.Location = new System.Drawing.Point(643, 435);
            this.checkEdit65.Name = "checkEdit65";
            this.checkEdit65.Properties.Appearance.Options.UseFont = true;
            this.checkEdit65.Properties.AutoHeight = false;
            this.checkEdit65.Properties.Caption = "";
            this.checkEdit65.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit65.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit65.Size = new System.Drawing.Size(14, 14);
            this.checkEdit65.TabIndex = 65;
            this.checkEdit65.Tag = "138";
            // 
            // comboBoxEdit66
            // 
            this.comboBoxEdit66.EditValue = "139";
            this.comboBoxEdit66.Location = new System.Drawing.Point(661, 433);
            this.comboBoxEdit66.Name = "comboBoxEdit66";
            this.comboBoxEdit66.Properties.AutoHeight = false;
            this.comboBoxEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit66.Size = new System.Drawing.Size(87, 17);
            this.comboBoxEdit66.TabIndex = 66;
            this.comboBoxEdit66.Tag = "139";
            // 
            // checkEdit67
            // 
            this.checkEdit67.Location = new System.Drawing.Point(436, 446);
            this.checkEdit67.Name = "checkEdit67";
            this.checkEdit67.Properties.Appearance.Options.UseFont = true;
            this.checkEdit67.Properties.AutoHeight = false;
            this.checkEdit67.Properties.Caption = "";
            this.checkEdit67.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit67.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit67.Size = new System.Drawing.Size(14, 14);
            this.checkEdit67.TabIndex = 67;
            this.checkEdit67.Tag = "140";
            // 
            // checkEdit68
            // 
            this.checkEdit68.Location = new System.Drawing.Point(436, 459);
            this.checkEdit68.Name = "checkEdit68";
            this.checkEdit68.Properties.Appearance.Options.UseFont = true;
            this.checkEdit68.Properties.AutoHeight = false;
            this.checkEdit68.Properties.Caption = "";
            this.checkEdit68.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit68.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit68.Size = new System.Drawing.Size(14, 14);
            this.checkEdit68.TabIndex = 68;
            this.checkEdit68.Tag = "141";
            // 
            // checkEdit69
            // 
            this.checkEdit69.Location = new System.Drawing.Point(504, 460);
            this.checkEdit69.Name = "checkEdit69";
            this.checkEdit69.Properties.Appearance.Options.UseFont = true;
            this.checkEdit69.Properties.AutoHeight = false;
            this.checkEdit69.Properties.Caption = "";
            this.checkEdit69.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit69.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit69.Size = new System.Drawing.Size(14, 14);
            this.checkEdit69.TabIndex = 69;
            this.checkEdit69.Tag = "142";
            // 
            // checkEdit70
            // 
            this.checkEdit70.Location = new System.Drawing.Point(585, 460);
            this.checkEdit70.Name = "checkEdit70";
            this.checkEdit70.Properties.Appearance.Options.UseFont = true;
            this.checkEdit70.Properties.AutoHeight = false;
            this.checkEdit70.Properties.Caption = "";
            this.checkEdit70.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit70.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit70.Size = new System.Drawing.Size(14, 14);
            this.checkEdit70.TabIndex = 70;
            this.checkEdit70.Tag = "143";
            // 
            // checkEdit71
            // 
            this.checkEdit71.Location = new System.Drawing.Point(643, 460);
            this.checkEdit71.Name = "checkEdit71";
            this.checkEdit71.Properties.Appearance.Options.UseFont = true;
            this.checkEdit71.Properties.AutoHeight = false;
            this.checkEdit71.Properties.Caption = "";
            this.checkEdit71.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit71.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit71.Size = new System.Drawing.Size(14, 14);
            this.checkEdit71.TabIndex = 71;
            this.checkEdit71.Tag = "144";
            // 
            // comboBoxEdit72
            // 
            this.comboBoxEdit72.EditValue = "145";
            this.comboBoxEdit72.Location = new System.Drawing.Point(662, 457);
            this.comboBoxEdit72.Name = "comboBoxEdit72";
            this.comboBoxEdit72.Properties.AutoHeight = false;
            this.comboBoxEdit72.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit72.Size = new System.Drawing.Size(87, 17);
            this.comboBoxEdit72.TabIndex = 72;
            this.comboBoxEdit72.Tag = "145";
            // 
            // checkEdit73
            // 
            this.checkEdit73.Location = new System.Drawing.Point(436, 471);
            this.checkEdit73.Name = "checkEdit73";
            this.checkEdit73.Properties.Appearance.Options.UseFont = true;
            this.checkEdit73.Properties.AutoHeight = false;
            this.checkEdit73.Properties.Caption = "";
            this.checkEdit73.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit73.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit73.Size = new System.Drawing.Size(14, 14);
            this.checkEdit73.TabIndex = 73;
            this.checkEdit73.Tag = "146";
            // 
            // checkEdit74
            // 
            this.checkEdit74.Location = new System.Drawing.Point(436, 483);
            this.checkEdit74.Name = "checkEdit74";
            this.checkEdit74.Properties.Appearance.Options.UseFont = true;
            this.checkEdit74.Properties.AutoHeight = false;
            this.checkEdit74.Properties.Caption = "";
            this.checkEdit74.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit74.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit74.Size = new System.Drawing.Size(14, 14);
            this.checkEdit74.TabIndex = 74;
            this.checkEdit74.Tag = "147";
            // 
            // checkEdit75
            // 
            this.checkEdit75.Location = new System.Drawing.Point(436, 496);
            this.checkEdit75.Name = "checkEdit75";
            this.checkEdit75.Properties.Appearance.Options.UseFont = true;
            this.checkEdit75.Properties.AutoHeight = false;
            this.checkEdit75.Properties.Caption = "";
            this.checkEdit75.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit75.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit75.Size = new System.Drawing.Size(14, 14);
            this.checkEdit75.TabIndex = 75;
            this.checkEdit75.Tag = "148";
            // 
            // checkEdit76
            // 
            this.checkEdit76.Location = new System.Drawing.Point(436, 508);
            this.checkEdit76.Name = "checkEdit76";
            this.checkEdit76.Properties.Appearance.Options.UseFont = true;
            this.checkEdit76.Properties.AutoHeight = false;
            this.checkEdit76.Properties.Caption = "";
            this.checkEdit76.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit76.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit76.Size = new System.Drawing.Size(14, 14);
            this.checkEdit76.TabIndex = 76;
            this.checkEdit76.Tag = "149";
            // 
            // checkEdit77
            // 
            this.checkEdit77.Location = new System.Drawing.Point(436, 520);
            this.checkEdit77.Name = "checkEdit77";
            this.checkEdit77.Properties.Appearance.Options.UseFont = true;
            this.checkEdit77.Properties.AutoHeight = false;
            this.checkEdit77.Properties.Caption = "";
            this.checkEdit77.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit77.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit77.Size = new System.Drawing.Size(14, 14);
            this.checkEdit77.TabIndex = 77;
            this.checkEdit77.Tag = "150";
            // 
            // checkEdit78
            // 
            this.checkEdit78.Location = new System.Drawing.Point(436, 544);
            this.checkEdit78.Name = "checkEdit78";
            this.checkEdit78.Properties.Appearance.Options.UseFont = true;
            this.checkEdit78.Properties.AutoHeight = false;
            this.checkEdit78.Properties.Caption = "";
            this.checkEdit78.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit78.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit78.Size = new System.Drawing.Size(14, 14);
            this.checkEdit78.TabIndex = 78;
            this.checkEdit78.Tag = "151";
            // 
            // comboBoxEdit79
            // 
            this.comboBoxEdit79.EditValue = "152";
            this.comboBoxEdit79.Location = new System.Drawing.Point(461, 543);
            this.comboBoxEdit79.Name = "comboBoxEdit79";
            this.comboBoxEdit79.Properties.AutoHeight = false;
            this.comboBoxEdit79.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit79.Size = new System.Drawing.Size(288, 17);
            this.comboBoxEdit79.TabIndex = 79;
            this.comboBoxEdit79.Tag = "152";
            // 
            // checkEdit80
            // 
            this.checkEdit80.Location = new System.Drawing.Point(99, 570);
            this.checkEdit80.Name = "checkEdit80";
            this.checkEdit80.Properties.Appearance.Options.UseFont = true;
            this.checkEdit80.Properties.AutoHeight = false;
            this.checkEdit80.Properties.Caption = "";
            this.checkEdit80.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit80.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit80.Size = new System.Drawing.Size(14, 14);
            this.checkEdit80.TabIndex = 80;
            this.checkEdit80.Tag = "153";
            // 
            // checkEdit81
            // 
            this.checkEdit81.Location = new System.Drawing.Point(99, 582);
            this.checkEdit81.Name = "checkEdit81";
            this.checkEdit81.Properties.Appearance.Options.UseFont = true;
            this.checkEdit81.Properties.AutoHeight = false;
            this.checkEdit81.Properties.Caption = "";
            this.checkEdit81.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit81.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit81.Size = new System.Drawing.Size(14, 14);
            this.checkEdit81.TabIndex = 81;
            this.checkEdit81.Tag = "154";
            // 
            // checkEdit82
            // 
            this.checkEdit82.Location = new System.Drawing.Point(99, 594);
            this.checkEdit82.Name = "checkEdit82";
            this.checkEdit82.Properties.Appearance.Options.UseFont = true;
            this.checkEdit82.Properties.AutoHeight = false;
            this.checkEdit82.Properties.Caption = "";
            this.checkEdit82.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit82.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit82.Size = new System.Drawing.Size(14, 14);
            this.checkEdit82.TabIndex = 82;
            this.checkEdit82.Tag = "155";
            // 
            // comboBoxEdit83
            // 
            this.comboBoxEdit83.EditValue = "156";
            this.comboBoxEdit83.Location = new System.Drawing.Point(252, 606);
            this.comboBoxEdit83.Name = "comboBoxEdit83";
            this.comboBoxEdit83.Properties.AutoHeight = false;
            this.comboBoxEdit83.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit83.Size = new System.Drawing.Size(176, 17);
            this.comboBoxEdit83.TabIndex = 83;
            this.comboBoxEdit83.Tag = "156";
            // 
            // checkEdit84
            // 
            this.checkEdit84.Location = new System.Drawing.Point(436, 570);
            this.checkEdit84.Name = "checkEdit84";
            this.checkEdit84.Properties.Appearance.Options.UseFont = true;
            this.checkEdit84.Properties.AutoHeight = false;
            this.checkEdit84.Properties.Caption = "";
            this.checkEdit84.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit84.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit84.Size = new System.Drawing.Size(14, 14);
            this.checkEdit84.TabIndex = 84;
            this.checkEdit84.Tag = "157";
            // 
            // checkEdit85
            // 
            this.checkEdit85.Location = new System.Drawing.Point(436, 582);
            this.checkEdit85.Name = "checkEdit85";
            this.checkEdit85.Properties.Appearance.Options.UseFont = true;
            this.checkEdit85.Properties.AutoHeight = false;
            this.checkEdit85.Properties.Caption = "";
            this.checkEdit85.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit85.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit85.Size = new System.Drawing.Size(14, 14);
            this.checkEdit85.TabIndex = 85;
            this.checkEdit85.Tag = "158";
            // 
            // comboBoxEdit86
            // 
            this.comboBoxEdit86.EditValue = "159";
            this.comboBoxEdit86.Location = new System.Drawing.Point(461, 581);
            this.comboBoxEdit86.Name = "comboBoxEdit86";
            this.comboBoxEdit86.Properties.AutoHeight = false;
            this.comboBoxEdit86.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit86.Size = new System.Drawing.Size(288, 17);
            this.comboBoxEdit86.TabIndex = 86;
            this.comboBoxEdit86.Tag = "159";
            // 
            // checkEdit87
            // 
            this.checkEdit87.Location = new System.Drawing.Point(436, 594);
            this.checkEdit87.Name = "checkEdit87";
            this.checkEdit87.Properties.Appearance.Options.UseFont = true;
            this.checkEdit87.Properties.AutoHeight = false;
            this.checkEdit87.Properties.Caption = "";
            this.checkEdit87.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit87.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit87.Size = new System.Drawing.Size(14, 14);
            this.checkEdit87.TabIndex = 87;
            this.checkEdit87.Tag = "160";
            // 
            // comboBoxEdit88
            // 
            this.comboBoxEdit88.EditValue = "161";
            this.comboBoxEdit88.Location = new System.Drawing.Point(461, 594);
            this.comboBoxEdit88.Name = "comboBoxEdit88";
            this.comboBoxEdit88.Properties.AutoHeight = false;
            this.comboBoxEdit88.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit88.Size = new System.Drawing.Size(288, 17);
            this.comboBoxEdit88.TabIndex = 88;
            this.comboBoxEdit88.Tag = "161";
            // 
            // comboBoxEdit89
            // 
            this.comboBoxEdit89.EditValue = "162";
            this.comboBoxEdit89.Location = new System.Drawing.Point(509, 606);
            this.comboBoxEdit89.Name = "comboBoxEdit89";
            this.comboBoxEdit89.Properties.AutoHeight = false;
            this.comboBoxEdit89.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit89.Size = new System.Drawing.Size(240, 17);
            this.comboBoxEdit89.TabIndex = 89;
            this.comboBoxEdit89.Tag = "162";
            // 
            // memoEdit90
            // 
            this.memoEdit90.EditValue = "163";
            this.memoEdit90.Location = new System.Drawing.Point(101, 634);
            this.memoEdit90.Name = "memoEdit90";
            this.memoEdit90.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEdit90.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit90.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit90.Size = new System.Drawing.Size(327, 33);
            this.memoEdit90.TabIndex = 90;
            this.memoEdit90.Tag = "163";
            // 
            // checkEdit91
            // 
            this.checkEdit91.Location = new System.Drawing.Point(436, 632);
            this.checkEdit91.Name = "checkEdit91";
            this.checkEdit91.Properties.Appearance.Options.UseFont = true;
            this.checkEdit91.Properties.AutoHeight = false;
            this.checkEdit91.Properties.Caption = "";
            this.checkEdit91.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit91.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit91.Size = new System.Drawing.Size(14, 14);
            this.checkEdit91.TabIndex = 91;
            this.checkEdit91.Tag = "164";
            // 
            // checkEdit92
            // 
            this.checkEdit92.Location = new System.Drawing.Point(436, 644);
            this.checkEdit92.Name = "checkEdit92";
            this.checkEdit92.Properties.Appearance.Options.UseFont = true;
            this.checkEdit92.Properties.AutoHeight = false;
            this.checkEdit92.Properties.Caption = "";
            this.checkEdit92.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit92.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit92.Size = new System.Drawing.Size(14, 14);
            this.checkEdit92.TabIndex = 92;
            this.checkEdit92.Tag = "165";
            // 
            // checkEdit93
            // 
            this.checkEdit93.Location = new System.Drawing.Point(436, 657);
            this.checkEdit93.Name = "checkEdit93";
            this.checkEdit93.Properties.Appearance.Options.UseFont = true;
            this.checkEdit93.Properties.AutoHeight = false;
            this.checkEdit93.Properties.Caption = "";
            this.checkEdit93.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit93.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit93.Size = new System.Drawing.Size(14, 14);
            this.checkEdit93.TabIndex = 93;
            this.checkEdit93.Tag = "166";
            // 
            // checkEdit94
            // 
            this.checkEdit94.Location = new System.Drawing.Point(534, 632);
            this.checkEdit94.Name = "checkEdit94";
            this.checkEdit94.Properties.Appearance.Options.UseFont = true;
            this.checkEdit94.Properties.AutoHeight = false;
            this.checkEdit94.Properties.Caption = "";
            this.checkEdit94.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit94.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit94.Size = new System.Drawing.Size(14, 14);
            this.checkEdit94.TabIndex = 94;
            this.checkEdit94.Tag = "167";
            // 
            // checkEdit95
            // 
            this.checkEdit95.Location = new System.Drawing.Point(534, 644);
            this.checkEdit95.Name = "checkEdit95";
            this.checkEdit95.Properties.Appearance.Options.UseFont = true;
            this.checkEdit95.Properties.AutoHeight = false;
            this.checkEdit95.Properties.Caption = "";
            this.checkEdit95.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit95.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit95.Size = new System.Drawing.Size(14, 14);
            this.checkEdit95.TabIndex = 95;
            this.checkEdit95.Tag = "168";
            // 
            // checkEdit96
            // 
            this.checkEdit96.Location = new System.Drawing.Point(534, 657);
            this.checkEdit96.Name = "checkEdit96";
            this.checkEdit96.Properties.Appearance.Options.UseFont = true;
            this.checkEdit96.Properties.AutoHeight = false;
            this.checkEdit96.Properties.Caption = "";
            this.checkEdit96.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit96.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit96.Size = new System.Drawing.Size(14, 14);
            this.checkEdit96.TabIndex = 96;
            this.checkEdit96.Tag = "169";
            // 
            // checkEdit97
            // 
            this.checkEdit97.Location = new System.Drawing.Point(642, 644);
            this.checkEdit97.Name = "checkEdit97";
            this.checkEdit97.Properties.Appearance.Options.UseFont = true;
            this.checkEdit97.Properties.AutoHeight = false;
            this.checkEdit97.Properties.Caption = "";
            this.checkEdit97.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit97.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit97.Size = new System.Drawing.Size(14, 14);
            this.checkEdit97.TabIndex = 97;
            this.checkEdit97.Tag = "170";
            // 
            // checkEdit111
            // 
            this.checkEdit111.Location = new System.Drawing.Point(265, 949);
            this.checkEdit111.Name = "checkEdit111";
            this.checkEdit111.Properties.Appearance.Options.UseFont = true;
            this.checkEdit111.Properties.AutoHeight = false;
            this.checkEdit111.Properties.Caption = "";
            this.checkEdit111.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit111.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit111.Size = new System.Drawing.Size(14, 14);
            this.checkEdit111.TabIndex = 111;
            this.checkEdit111.Tag = "171";
            // 
            // checkEdit112
            // 
            this.checkEdit112.Location = new System.Drawing.Point(265, 961);
            this.checkEdit112.Name = "checkEdit112";
            this.checkEdit112.Properties.Appearance.Options.UseFont = true;
            this.checkEdit112.Properties.AutoHeight = false;
            this.checkEdit112.Properties.Caption = "";
            this.checkEdit112.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit112.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit112.Size = new System.Drawing.Size(14, 14);
            this.checkEdit112.TabIndex = 112;
            this.checkEdit112.Tag = "172";
            // 
            // checkEdit113
            // 
            this.checkEdit113.Location = new System.Drawing.Point(265, 973);
            this.checkEdit113.Name = "checkEdit113";
            this.checkEdit113.Properties.Appearance.Options.UseFont = true;
            this.checkEdit113.Properties.AutoHeight = false;
            this.checkEdit113.Properties.Caption = "";
            this.checkEdit113.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit113.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit113.Size = new System.Drawing.Size(14, 14);
            this.checkEdit113.TabIndex = 113;
            this.checkEdit113.Tag = "173";
            // 
            // checkEdit114
            // 
            this.checkEdit114.Location = new System.Drawing.Point(478, 961);
            this.checkEdit114.Name = "checkEdit114";
            this.checkEdit114.Properties.Appearance.Options.UseFont = true;
            this.checkEdit114.Properties.AutoHeight = false;
            this.checkEdit114.Properties.Caption = "";
            this.checkEdit114.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit114.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit114.Size = new System.Drawing.Size(14, 14);
            this.checkEdit114.TabIndex = 114;
            this.checkEdit114.Tag = "174";
            // 
            // checkEdit115
            // 
            this.checkEdit115.Location = new System.Drawing.Point(478, 973);
            this.checkEdit115.Name = "checkEdit115";
            this.checkEdit115.Properties.Appearance.Options.UseFont = true;
            this.checkEdit115.Properties.AutoHeight = false;
            this.checkEdit115.Properties.Caption = "";
            this.checkEdit115.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit115.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit115.Size = new System.Drawing.Size(14, 14);
            this.checkEdit115.TabIndex = 115;
            this.checkEdit115.Tag = "175";
            // 
            // checkEdit116
            // 
            this.checkEdit116.Location = new System.Drawing.Point(540, 973);
            this.checkEdit116.Name = "checkEdit116";
            this.checkEdit116.Properties.Appearance.Options.UseFont = true;
            this.checkEdit116.Properties.AutoHeight = false;
            this.checkEdit116.Properties.Caption = "";
            this.checkEdit116.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit116.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit116.Size = new System.Drawing.Size(14, 14);
            this.checkEdit116.TabIndex = 116;
            this.checkEdit116.Tag = "176";
            // 
            // comboBoxEdit117
            // 
            this.comboBoxEdit117.EditValue = "177";
            this.comboBoxEdit117.Location = new System.Drawing.Point(559, 971);
            this.comboBoxEdit117.Name = "comboBoxEdit117";
            this.comboBoxEdit117.Properties.AutoHeight = false;
            this.comboBoxEdit117.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit117.Size = new System.Drawing.Size(71, 17);
            this.comboBoxEdit117.TabIndex = 117;
            this.comboBoxEdit117.Tag = "177";
            // 
            // checkEdit118
            // 
            this.checkEdit118.Location = new System.Drawing.Point(641, 973);
            this.checkEdit118.Name = "checkEdit118";
            this.checkEdit118.Properties.Appearance.Options.UseFont = true;
            this.checkEdit118.Properties.AutoHeight = false;
            this.checkEdit118.Properties.Caption = "";
            this.checkEdit118.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit118.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit118.Size = new System.Drawing.Size(14, 14);
            this.checkEdit118.TabIndex = 118;
            this.checkEdit118.Tag = "178";
            // 
            // comboBoxEdit119
            // 
            this.comboBoxEdit119.EditValue = "179";
            this.comboBoxEdit119.Location = new System.Drawing.Point(659, 971);
            this.comboBoxEdit119.Name = "comboBoxEdit119";
            this.comboBoxEdit119.Properties.AutoHeight = false;
            this.comboBoxEdit119.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit119.Size = new System.Drawing.Size(90, 17);
            this.comboBoxEdit119.TabIndex = 119;
            this.comboBoxEdit119.Tag = "179";
            // 
            // checkEdit120
            // 
            this.checkEdit120.Location = new System.Drawing.Point(99, 1010);
            this.checkEdit120.Name = "checkEdit120";
            this.checkEdit120.Properties.Appearance.Options.UseFont = true;
            this.checkEdit120.Properties.AutoHeight = false;
            this.checkEdit120.Properties.Caption = "";
            this.checkEdit120.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit120.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit120.Size = new System.Drawing.Size(14, 14);
            this.checkEdit120.TabIndex = 120;
            this.checkEdit120.Tag = "180";
            // 
            // checkEdit121
            // 
            this.checkEdit121.Location = new System.Drawing.Point(99, 1022);
            this.checkEdit121.Name = "checkEdit121";
            this.checkEdit121.Properties.Appearance.Options.UseFont = true;
            this.checkEdit121.Properties.AutoHeight = false;
            this.checkEdit121.Properties.Caption = "";
            this.checkEdit121.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.checkEdit121.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit121.Size = new System.Drawing.Size(14, 14);
            this.checkEdit121.TabIndex = 121;
            this.checkEdit121.Tag = "181";
            // 
            // dateEdit122
            // 
            this.dateEdit122.EditValue = null;
            this.dateEdit122.Location = new System.Drawing.Point(172, 1033);
            this.dateEdit122.Name = "dateEdit122";
            this.dateEdit122.Properties.Appearance.Options.UseFont = true;
            this.dateEdit122.Properties.AutoHeight = false;
            this.dateEdit122.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit122.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit122.Size = new System.Drawing.Size(86, 17);
            this.dateEdit122.TabIndex = 122;
            this.dateEdit122.Tag = "182";
            // 
            // dateEdit123
            // 
            this.dateEdit123.EditValue = null;
            this.dateEdit123.Location = new System.Drawing.Point(265, 1031);
            this.dateEdit123.Name = "dateEdit123";
            this.dateEdit123.Properties.Appearance.Options.UseFont = true;
            this.dateEdit123.Properties.AutoHeight = false;
            this.dateEdit123.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit123.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit123.Size = new System.Drawing.Size(73, 17);
            this.dateEdit123.TabIndex = 123;
            this.dateEdit123.Tag = "183";
            // 
            // comboBoxEdit124
            // 
            this.comboBoxEdit124.EditValue = "184";
            this.comboBoxEdit124.Location = new System.Drawing.Point(346, 1031);
            this.comboBoxEdit124.Name = "comboBoxEdit124";
            this.comboBoxEdit124.Properties.AutoHeight = false;
            this.comboBoxEdit124.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit124.Size = new System.Drawing.Size(180, 17);
            this.comboBoxEdit124.TabIndex = 124;
            this.comboBoxEdit124.Tag = "184";
            // 
            // comboBoxEdit125
            // 
            this.comboBoxEdit125.EditValue = "185";
            this.comboBoxEdit125.Location = new System.Drawing.Point(548, 1031);
            this.comboBoxEdit125.Name = "comboBoxEdit125";
            this.comboBoxEdit125.Properties.AutoHeight = false;
            this.comboBoxEdit125.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit125.Size = new System.Drawing.Size(201, 17);
            this.comboBoxEdit125.TabIndex = 125;
            this.comboBoxEdit125.Tag = "185";
            // 
            // t_tablePanel
            // 
            this.t_tablePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.t_tablePanel.Appearance.Options.UseBackColor = true;
            this.t_tablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.t_tablePanel.Controls.Add(this.gridControl1);
            this.t_tablePanel.Controls.Add(this._rowPanel);
            this.t_tablePanel.Location = new System.Drawing.Point(96, 743);
            this.t_tablePanel.Name = "t_tablePanel";
            this.t_tablePanel.Size = new System.Drawing.Size(674, 202);
            this.t_tablePanel.SkipAndSetFirstRow = true;
            this.t_tablePanel.TabIndex = 126;
            this.t_tablePanel.Tag = "1;8;199";
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(302, 34);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemComboBox,
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(372, 200);
            this.gridControl1.TabIndex = 31;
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
            this.gridView1.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gridView1_CustomRowFilter);
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.AutoHeight = false;
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // _rowPanel
            // 
            this._rowPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._rowPanel.Appearance.Options.UseBackColor = true;
            this._rowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._rowPanel.Controls.Add(this.comboBoxEdit98);
            this._rowPanel.Controls.Add(this.comboBoxEdit99);
            this._rowPanel.Controls.Add(this.comboBoxEdit100);
            this._rowPanel.Controls.Add(this.comboBoxEdit101);
            this._rowPanel.Controls.Add(this.comboBoxEdit102);
            this._rowPanel.Controls.Add(this.comboBoxEdit103);
            this._rowPanel.Controls.Add(this.comboBoxEdit104);
            this._rowPanel.Controls.Add(this.comboBoxEdit105);
            this._rowPanel.Controls.Add(this.comboBoxEdit106);
            this._rowPanel.Controls.Add(this.comboBoxEdit107);
            this._rowPanel.Controls.Add(this.comboBoxEdit108);
            this._rowPanel.Controls.Add(this.comboBoxEdit109);
            this._rowPanel.Controls.Add(this.comboBoxEdit110);
            this._rowPanel.Location = new System.Drawing.Point(3, 0);
            this._rowPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this._rowPanel.Name = "_rowPanel";
            this._rowPanel.Size = new System.Drawing.Size(654, 33);
            this._rowPanel.TabIndex = 29;
            this._rowPanel.Visible = false;
            // 
            // comboBoxEdit98
            // 
            this.comboBoxEdit98.EditValue = "186";
            this.comboBoxEdit98.Location = new System.Drawing.Point(1, 2);
            this.comboBoxEdit98.Name = "comboBoxEdit98";
            this.comboBoxEdit98.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit98.Size = new System.Drawing.Size(41, 20);
            this.comboBoxEdit98.TabIndex = 111;
            this.comboBoxEdit98.Tag = "186";
            // 
            // comboBoxEdit99
            // 
            this.comboBoxEdit99.EditValue = "187";
            this.comboBoxEdit99.Location = new System.Drawing.Point(41, 2);
            this.comboBoxEdit99.Name = "comboBoxEdit99";
            this.comboBoxEdit99.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit99.Size = new System.Drawing.Size(129, 20);
            this.comboBoxEdit99.TabIndex = 112;
            this.comboBoxEdit99.Tag = "187";
            // 
            // comboBoxEdit100
            // 
            this.comboBoxEdit100.EditValue = "188";
            this.comboBoxEdit100.Location = new System.Drawing.Point(170, 2);
            this.comboBoxEdit100.Name = "comboBoxEdit100";
            this.comboBoxEdit100.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit100.Size = new System.Drawing.Size(47, 20);
            this.comboBoxEdit100.TabIndex = 113;
            this.comboBoxEdit100.Tag = "188";
            // 
            // comboBoxEdit101
            // 
            this.comboBoxEdit101.EditValue = "189";
            this.comboBoxEdit101.Location = new System.Drawing.Point(217, 2);
            this.comboBoxEdit101.Name = "comboBoxEdit101";
            this.comboBoxEdit101.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit101.Size = new System.Drawing.Size(56, 20);
            this.comboBoxEdit101.TabIndex = 114;
            this.comboBoxEdit101.Tag = "189";
            // 
            // comboBoxEdit102
            // 
            this.comboBoxEdit102.EditValue = "190";
            this.comboBoxEdit102.Location = new System.Drawing.Point(273, 2);
            this.comboBoxEdit102.Name = "comboBoxEdit102";
            this.comboBoxEdit102.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit102.Size = new System.Drawing.Size(40, 20);
            this.comboBoxEdit102.TabIndex = 115;
            this.comboBoxEdit102.Tag = "190";
            // 
            // comboBoxEdit103
            // 
            this.comboBoxEdit103.EditValue = "191";
            this.comboBoxEdit103.Location = new System.Drawing.Point(313, 2);
            this.comboBoxEdit103.Name = "comboBoxEdit103";
            this.comboBoxEdit103.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit103.Size = new System.Drawing.Size(37, 20);
            this.comboBoxEdit103.TabIndex = 116;
            this.comboBoxEdit103.Tag = "191";
            // 
            // comboBoxEdit104
            // 
            this.comboBoxEdit104.EditValue = "192";
            this.comboBoxEdit104.Location = new System.Drawing.Point(350, 2);
            this.comboBoxEdit104.Name = "comboBoxEdit104";
            this.comboBoxEdit104.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit104.Size = new System.Drawing.Size(44, 20);
            this.comboBoxEdit104.TabIndex = 117;
            this.comboBoxEdit104.Tag = "192";
            // 
            // comboBoxEdit105
            // 
            this.comboBoxEdit105.EditValue = "193";
            this.comboBoxEdit105.Location = new System.Drawing.Point(394, 2);
            this.comboBoxEdit105.Name = "comboBoxEdit105";
            this.comboBoxEdit105.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit105.Size = new System.Drawing.Size(43, 20);
            this.comboBoxEdit105.TabIndex = 118;
            this.comboBoxEdit105.Tag = "193";
            // 
            // comboBoxEdit106
            // 
            this.comboBoxEdit106.EditValue = "194";
            this.comboBoxEdit106.Location = new System.Drawing.Point(437, 2);
            this.comboBoxEdit106.Name = "comboBoxEdit106";
            this.comboBoxEdit106.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit106.Size = new System.Drawing.Size(44, 20);
            this.comboBoxEdit106.TabIndex = 119;
            this.comboBoxEdit106.Tag = "194";
            // 
            // comboBoxEdit107
            // 
            this.comboBoxEdit107.EditValue = "195";
            this.comboBoxEdit107.Location = new System.Drawing.Point(481, 2);
            this.comboBoxEdit107.Name = "comboBoxEdit107";
            this.comboBoxEdit107.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit107.Size = new System.Drawing.Size(46, 20);
            this.comboBoxEdit107.TabIndex = 120;
            this.comboBoxEdit107.Tag = "195";
            // 
            // comboBoxEdit108
            // 
            this.comboBoxEdit108.EditValue = "196";
            this.comboBoxEdit108.Location = new System.Drawing.Point(527, 2);
            this.comboBoxEdit108.Name = "comboBoxEdit108";
            this.comboBoxEdit108.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit108.Size = new System.Drawing.Size(44, 20);
            this.comboBoxEdit108.TabIndex = 121;
            this.comboBoxEdit108.Tag = "196";
            // 
            // comboBoxEdit109
            // 
            this.comboBoxEdit109.EditValue = "197";
            this.comboBoxEdit109.Location = new System.Drawing.Point(570, 2);
            this.comboBoxEdit109.Name = "comboBoxEdit109";
            this.comboBoxEdit109.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit109.Size = new System.Drawing.Size(44, 20);
            this.comboBoxEdit109.TabIndex = 122;
            this.comboBoxEdit109.Tag = "197";
            // 
            // comboBoxEdit110
            // 
            this.comboBoxEdit110.EditValue = "198";
            this.comboBoxEdit110.Location = new System.Drawing.Point(614, 2);
            this.comboBoxEdit110.Name = "comboBoxEdit110";
            this.comboBoxEdit110.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit110.Size = new System.Drawing.Size(42, 20);
            this.comboBoxEdit110.TabIndex = 123;
            this.comboBoxEdit110.Tag = "198";
            // 
            // _ddbClient2
            // 
            this._ddbClient2.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this._ddbClient2.Appearance.Options.UseFont = true;
            this._ddbClient2.Appearance.Options.UseTextOptions = true;
            this._ddbClient2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ddbClient2.Cursor = System.Windows.Forms.Cursors.Default;
            this._ddbClient2.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this._ddbClient2.DropDownControl = this.popupControlContainer1;
            this._ddbClient2.Location = new System.Drawing.Point(4, 109);
            this._ddbClient2.MenuManager = this.barManager1;
            this._ddbClient2.Name = "_ddbClient2";
            this._ddbClient2.Size = new System.Drawing.Size(44, 44);
            this._ddbClient2.TabIndex = 174;
            this._ddbClient2.Tag = "87;88;89;90;";
            this._ddbClient2.Text = "AUFTRAGNEHMER";
            this._ddbClient2.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this._gridControl1);
            this.popupControlContainer1.Controls.Add(this.panelControl1);
            this.popupControlContainer1.Location = new System.Drawing.Point(771, 414);
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.ShowSizeGrip = true;
            this.popupControlContainer1.Size = new System.Drawing.Size(398, 170);
            this.popupControlContainer1.TabIndex = 179;
            this.popupControlContainer1.Visible = false;
            // 
            // _gridControl1
            // 
            this._gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this._gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl1.Location = new System.Drawing.Point(0, 0);
            this._gridControl1.MainView = this.gridView2;
            this._gridControl1.Name = "_gridControl1";
            this._gridControl1.Size = new System.Drawing.Size(398, 136);
            this._gridControl1.TabIndex = 1;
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
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 136);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(398, 34);
            this.panelControl1.TabIndex = 2;
            // 
            // _brnCancel
            // 
            this._brnCancel.Location = new System.Drawing.Point(50, 5);
            this._brnCancel.Name = "_brnCancel";
            this._brnCancel.Size = new System.Drawing.Size(57, 23);
            this._brnCancel.TabIndex = 1;
            this._brnCancel.Text = "Cancel";
            this._brnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOK
            // 
            this._btnOK.Location = new System.Drawing.Point(5, 5);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(39, 23);
            this._btnOK.TabIndex = 0;
            this._btnOK.Text = "OK";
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
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(796, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 1124);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(796, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 1124);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(796, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 1124);
            // 
            // _ddbInstallation
            // 
            this._ddbInstallation.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this._ddbInstallation.Appearance.Options.UseFont = true;
            this._ddbInstallation.Appearance.Options.UseTextOptions = true;
            this._ddbInstallation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ddbInstallation.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this._ddbInstallation.DropDownControl = this.popupControlContainer1;
            this._ddbInstallation.Location = new System.Drawing.Point(3, 163);
            this._ddbInstallation.MenuManager = this.barManager1;
            this._ddbInstallation.Name = "_ddbInstallation";
            this._ddbInstallation.Size = new System.Drawing.Size(45, 44);
            this._ddbInstallation.TabIndex = 173;
            this._ddbInstallation.Tag = "91;92;93;";
            this._ddbInstallation.Text = "INSTALLATION";
            this._ddbInstallation.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
            // 
            // _ddbClient1
            // 
            this._ddbClient1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this._ddbClient1.Appearance.Options.UseFont = true;
            this._ddbClient1.Appearance.Options.UseTextOptions = true;
            this._ddbClient1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ddbClient1.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this._ddbClient1.DropDownControl = this.popupControlContainer1;
            this._ddbClient1.Location = new System.Drawing.Point(3, 61);
            this._ddbClient1.MenuManager = this.barManager1;
            this._ddbClient1.Name = "_ddbClient1";
            this._ddbClient1.Size = new System.Drawing.Size(45, 44);
            this._ddbClient1.TabIndex = 172;
            this._ddbClient1.Tag = "81;82;83;84;";
            this._ddbClient1.Text = "AUFTRAGGEBER";
            this._ddbClient1.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this._ddbClient1_ShowDropDownControl);
            // 
            // JalvaBex_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this._ddbClient2);
            this.Controls.Add(this._ddbInstallation);
            this.Controls.Add(this._ddbClient1);
            this.Controls.Add(this.t_tablePanel);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.comboBoxEdit2);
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
            this.Controls.Add(this.comboBoxEdit22);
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
            this.Controls.Add(this.comboBoxEdit33);
            this.Controls.Add(this.checkEdit34);
            this.Controls.Add(this.checkEdit35);
            this.Controls.Add(this.checkEdit36);
            this.Controls.Add(this.checkEdit37);
            this.Controls.Add(this.checkEdit38);
            this.Controls.Add(this.checkEdit39);
            this.Controls.Add(this.checkEdit40);
            this.Controls.Add(this.memoEdit41);
            this.Controls.Add(this.comboBoxEdit42);
            this.Controls.Add(this.comboBoxEdit43);
            this.Controls.Add(this.comboBoxEdit44);
            this.Controls.Add(this.comboBoxEdit45);
            this.Controls.Add(this.memoEdit46);
            this.Controls.Add(this.memoEdit47);
            this.Controls.Add(this.memoEdit48);
            this.Controls.Add(this.memoEdit49);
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
            this.Controls.Add(this.comboBoxEdit86);
            this.Controls.Add(this.checkEdit87);
            this.Controls.Add(this.comboBoxEdit88);
            this.Controls.Add(this.comboBoxEdit89);
            this.Controls.Add(this.memoEdit90);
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
            this.Controls.Add(this.comboBoxEdit119);
            this.Controls.Add(this.checkEdit120);
            this.Controls.Add(this.checkEdit121);
            this.Controls.Add(this.dateEdit122);
            this.Controls.Add(this.dateEdit123);
            this.Controls.Add(this.comboBoxEdit124);
            this.Controls.Add(this.comboBoxEdit125);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "JalvaBex_2";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit22.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit34.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit35.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit36.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit37.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit38.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit39.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit40.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit41.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit42.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit44.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit46.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit47.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit48.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit49.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit86.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit87.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit88.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit89.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit90.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit119.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit120.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit121.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit122.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit122.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit123.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit124.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit125.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_tablePanel)).EndInit();
            this.t_tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowPanel)).EndInit();
            this._rowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit98.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit99.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit100.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit101.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit102.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit103.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit104.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit105.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit106.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit107.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit108.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit109.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit110.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.popupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	    }
    }

} // END NAMESPACE Reports.GALRALIO.JalvaBex
