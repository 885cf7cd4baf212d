/*
 * Shows one report page on an A4 portrait base as a form of forty DevExpress combo boxes, placed
 * and sized from this class's resource file. The default constructor builds the controls and then
 * sets the page's PDF file and stream number. The second constructor chains to it, so those
 * settings exist before it stores the page info and sets the window title. Each box carries its
 * own Tag string.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using WData;
using Manager.Util;
using Reports;

namespace Reports.BS7671.IET.EICR_18th
{
	public class EICR_18th_3 : PageA4Portrait
	{
		/// <summary>
		/// Builds every control first, then points the page at its PDF file and stream number "3".
		/// </summary>
		public EICR_18th_3()
		{
			InitializeComponent();

			PdfPageFilePath = "EICR_18th_3.pdf";
			PageStreamNumber = "3";
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="info">new info</param>
		public EICR_18th_3(Reports.Helper.ReportPageInfo info)
			: this()
		{
			// Runs after this(), so the controls and PDF settings are already set; a null info or
			// WizardObject throws here.
			ReportPageInfo = info;
			this.Text = info.WizardObject.Name;
		}

		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on an explicit Dispose call, and the base cleanup runs
			// either way.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

	
		/// <summary>
		/// One combo box per field on the page; each is told apart by its Tag string.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit9;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit11;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit13;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit15;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit17;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit19;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit21;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit23;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit25;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit27;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit29;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit31;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit35;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit37;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit39;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit41;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit43;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit45;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit47;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit49;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit51;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit53;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit55;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit57;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit59;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit61;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit63;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit65;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit67;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit69;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit70;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Wraps all setup in BeginInit/EndInit and SuspendLayout/ResumeLayout(false), so layout
		/// runs once, not after every property. Boxes 69 and 70 alone skip the resource font, use
		/// numeric formats and drop out of tab order, and 70 aligns text Near instead of Center.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EICR_18th_3 ) );
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit9 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit11 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit13 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit15 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit25 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit27 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit29 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit35 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit37 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit39 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit41 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit43 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit45 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit47 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit49 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit51 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit53 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit55 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit57 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit59 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit61 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit63 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit65 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit67 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit69 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit70 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit35.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit37.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit39.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit41.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit47.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit49.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit53.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit57.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit59.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit63.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit65.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit67.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit69.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit70.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxEdit1
			// 
			resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit1.Properties.Appearance.Font")));
			this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
			this.comboBoxEdit1.Tag = "378";
			// 
			// comboBoxEdit3
			// 
			resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
			this.comboBoxEdit3.Name = "comboBoxEdit3";
			this.comboBoxEdit3.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit3.Properties.Appearance.Font")));
			this.comboBoxEdit3.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit3.Properties.AutoHeight")));
			this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
			this.comboBoxEdit3.Tag = "380";
			// 
			// comboBoxEdit5
			// 
			resources.ApplyResources(this.comboBoxEdit5, "comboBoxEdit5");
			this.comboBoxEdit5.Name = "comboBoxEdit5";
			this.comboBoxEdit5.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit5.Properties.Appearance.Font")));
			this.comboBoxEdit5.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit5.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit5.Properties.AutoHeight")));
			this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit5.Properties.Buttons"))))});
			this.comboBoxEdit5.Tag = "382";
			// 
			// comboBoxEdit7
			// 
			resources.ApplyResources(this.comboBoxEdit7, "comboBoxEdit7");
			this.comboBoxEdit7.Name = "comboBoxEdit7";
			this.comboBoxEdit7.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit7.Properties.Appearance.Font")));
			this.comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit7.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit7.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit7.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit7.Properties.AutoHeight")));
			this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit7.Properties.Buttons"))))});
			this.comboBoxEdit7.Tag = "384";
			// 
			// comboBoxEdit9
			// 
			resources.ApplyResources(this.comboBoxEdit9, "comboBoxEdit9");
			this.comboBoxEdit9.Name = "comboBoxEdit9";
			this.comboBoxEdit9.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit9.Properties.Appearance.Font")));
			this.comboBoxEdit9.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit9.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit9.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit9.Properties.AutoHeight")));
			this.comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit9.Properties.Buttons"))))});
			this.comboBoxEdit9.Tag = "386";
			// 
			// comboBoxEdit11
			// 
			resources.ApplyResources(this.comboBoxEdit11, "comboBoxEdit11");
			this.comboBoxEdit11.Name = "comboBoxEdit11";
			this.comboBoxEdit11.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit11.Properties.Appearance.Font")));
			this.comboBoxEdit11.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit11.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit11.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit11.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit11.Properties.AutoHeight")));
			this.comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit11.Properties.Buttons"))))});
			this.comboBoxEdit11.Tag = "388";
			// 
			// comboBoxEdit13
			// 
			resources.ApplyResources(this.comboBoxEdit13, "comboBoxEdit13");
			this.comboBoxEdit13.Name = "comboBoxEdit13";
			this.comboBoxEdit13.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit13.Properties.Appearance.Font")));
			this.comboBoxEdit13.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit13.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit13.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit13.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit13.Properties.AutoHeight")));
			this.comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit13.Properties.Buttons"))))});
			this.comboBoxEdit13.Tag = "390";
			// 
			// comboBoxEdit15
			// 
			resources.ApplyResources(this.comboBoxEdit15, "comboBoxEdit15");
			this.comboBoxEdit15.Name = "comboBoxEdit15";
			this.comboBoxEdit15.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit15.Properties.Appearance.Font")));
			this.comboBoxEdit15.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit15.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit15.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit15.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit15.Properties.AutoHeight")));
			this.comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit15.Properties.Buttons"))))});
			this.comboBoxEdit15.Tag = "392";
			// 
			// comboBoxEdit17
			// 
			resources.ApplyResources(this.comboBoxEdit17, "comboBoxEdit17");
			this.comboBoxEdit17.Name = "comboBoxEdit17";
			this.comboBoxEdit17.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit17.Properties.Appearance.Font")));
			this.comboBoxEdit17.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit17.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit17.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit17.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit17.Properties.AutoHeight")));
			this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit17.Properties.Buttons"))))});
			this.comboBoxEdit17.Tag = "394";
			// 
			// comboBoxEdit19
			// 
			resources.ApplyResources(this.comboBoxEdit19, "comboBoxEdit19");
			this.comboBoxEdit19.Name = "comboBoxEdit19";
			this.comboBoxEdit19.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit19.Properties.Appearance.Font")));
			this.comboBoxEdit19.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit19.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit19.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit19.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit19.Properties.AutoHeight")));
			this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit19.Properties.Buttons"))))});
			this.comboBoxEdit19.Tag = "396";
			// 
			// comboBoxEdit21
			// 
			resources.ApplyResources(this.comboBoxEdit21, "comboBoxEdit21");
			this.comboBoxEdit21.Name = "comboBoxEdit21";
			this.comboBoxEdit21.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit21.Properties.Appearance.Font")));
			this.comboBoxEdit21.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit21.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit21.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit21.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit21.Properties.AutoHeight")));
			this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit21.Properties.Buttons"))))});
			this.comboBoxEdit21.Tag = "398";
			// 
			// comboBoxEdit23
			// 
			resources.ApplyResources(this.comboBoxEdit23, "comboBoxEdit23");
			this.comboBoxEdit23.Name = "comboBoxEdit23";
			this.comboBoxEdit23.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit23.Properties.Appearance.Font")));
			this.comboBoxEdit23.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit23.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit23.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit23.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit23.Properties.AutoHeight")));
			this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit23.Properties.Buttons"))))});
			this.comboBoxEdit23.Tag = "400";
			// 
			// comboBoxEdit25
			// 
			resources.ApplyResources(this.comboBoxEdit25, "comboBoxEdit25");
			this.comboBoxEdit25.Name = "comboBoxEdit25";
			this.comboBoxEdit25.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit25.Properties.Appearance.Font")));
			this.comboBoxEdit25.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit25.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit25.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit25.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit25.Properties.AutoHeight")));
			this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit25.Properties.Buttons"))))});
			this.comboBoxEdit25.Tag = "402";
			// 
			// comboBoxEdit27
			// 
			resources.ApplyResources(this.comboBoxEdit27, "comboBoxEdit27");
			this.comboBoxEdit27.Name = "comboBoxEdit27";
			this.comboBoxEdit27.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit27.Properties.Appearance.Font")));
			this.comboBoxEdit27.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit27.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit27.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit27.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit27.Properties.AutoHeight")));
			this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit27.Properties.Buttons"))))});
			this.comboBoxEdit27.Tag = "404";
			// 
			// comboBoxEdit29
			// 
			resources.ApplyResources(this.comboBoxEdit29, "comboBoxEdit29");
			this.comboBoxEdit29.Name = "comboBoxEdit29";
			this.comboBoxEdit29.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit29.Properties.Appearance.Font")));
			this.comboBoxEdit29.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit29.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit29.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit29.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit29.Properties.AutoHeight")));
			this.comboBoxEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit29.Properties.Buttons"))))});
			this.comboBoxEdit29.Tag = "406";
			// 
			// comboBoxEdit31
			// 
			resources.ApplyResources(this.comboBoxEdit31, "comboBoxEdit31");
			this.comboBoxEdit31.Name = "comboBoxEdit31";
			this.comboBoxEdit31.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit31.Properties.Appearance.Font")));
			this.comboBoxEdit31.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit31.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit31.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit31.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit31.Properties.AutoHeight")));
			this.comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit31.Properties.Buttons"))))});
			this.comboBoxEdit31.Tag = "408";
			// 
			// comboBoxEdit33
			// 
			resources.ApplyResources(this.comboBoxEdit33, "comboBoxEdit33");
			this.comboBoxEdit33.Name = "comboBoxEdit33";
			this.comboBoxEdit33.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit33.Properties.Appearance.Font")));
			this.comboBoxEdit33.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit33.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit33.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit33.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit33.Properties.AutoHeight")));
			this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit33.Properties.Buttons"))))});
			this.comboBoxEdit33.Tag = "410";
			// 
			// comboBoxEdit35
			// 
			resources.ApplyResources(this.comboBoxEdit35, "comboBoxEdit35");
			this.comboBoxEdit35.Name = "comboBoxEdit35";
			this.comboBoxEdit35.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit35.Properties.Appearance.Font")));
			this.comboBoxEdit35.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit35.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit35.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit35.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit35.Properties.AutoHeight")));
			this.comboBoxEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit35.Properties.Buttons"))))});
			this.comboBoxEdit35.Tag = "412";
			// 
			// comboBoxEdit37
			// 
			resources.ApplyResources(this.comboBoxEdit37, "comboBoxEdit37");
			this.comboBoxEdit37.Name = "comboBoxEdit37";
			this.comboBoxEdit37.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit37.Properties.Appearance.Font")));
			this.comboBoxEdit37.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit37.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit37.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit37.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit37.Properties.AutoHeight")));
			this.comboBoxEdit37.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit37.Properties.Buttons"))))});
			this.comboBoxEdit37.Tag = "414";
			// 
			// comboBoxEdit39
			// 
			resources.ApplyResources(this.comboBoxEdit39, "comboBoxEdit39");
			this.comboBoxEdit39.Name = "comboBoxEdit39";
			this.comboBoxEdit39.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit39.Properties.Appearance.Font")));
			this.comboBoxEdit39.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit39.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit39.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit39.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit39.Properties.AutoHeight")));
			this.comboBoxEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit39.Properties.Buttons"))))});
			this.comboBoxEdit39.Tag = "416";
			// 
			// comboBoxEdit41
			// 
			resources.ApplyResources(this.comboBoxEdit41, "comboBoxEdit41");
			this.comboBoxEdit41.Name = "comboBoxEdit41";
			this.comboBoxEdit41.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit41.Properties.Appearance.Font")));
			this.comboBoxEdit41.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit41.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit41.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit41.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit41.Properties.AutoHeight")));
			this.comboBoxEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit41.Properties.Buttons"))))});
			this.comboBoxEdit41.Tag = "418";
			// 
			// comboBoxEdit43
			// 
			resources.ApplyResources(this.comboBoxEdit43, "comboBoxEdit43");
			this.comboBoxEdit43.Name = "comboBoxEdit43";
			this.comboBoxEdit43.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit43.Properties.Appearance.Font")));
			this.comboBoxEdit43.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit43.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit43.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit43.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit43.Properties.AutoHeight")));
			this.comboBoxEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit43.Properties.Buttons"))))});
			this.comboBoxEdit43.Tag = "420";
			// 
			// comboBoxEdit45
			// 
			resources.ApplyResources(this.comboBoxEdit45, "comboBoxEdit45");
			this.comboBoxEdit45.Name = "comboBoxEdit45";
			this.comboBoxEdit45.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit45.Properties.Appearance.Font")));
			this.comboBoxEdit45.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit45.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit45.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit45.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit45.Properties.AutoHeight")));
			this.comboBoxEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit45.Properties.Buttons"))))});
			this.comboBoxEdit45.Tag = "422";
			// 
			// comboBoxEdit47
			// 
			resources.ApplyResources(this.comboBoxEdit47, "comboBoxEdit47");
			this.comboBoxEdit47.Name = "comboBoxEdit47";
			this.comboBoxEdit47.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit47.Properties.Appearance.Font")));
			this.comboBoxEdit47.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit47.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit47.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit47.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit47.Properties.AutoHeight")));
			this.comboBoxEdit47.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit47.Properties.Buttons"))))});
			this.comboBoxEdit47.Tag = "424";
			// 
			// comboBoxEdit49
			// 
			resources.ApplyResources(this.comboBoxEdit49, "comboBoxEdit49");
			this.comboBoxEdit49.Name = "comboBoxEdit49";
			this.comboBoxEdit49.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit49.Properties.Appearance.Font")));
			this.comboBoxEdit49.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit49.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit49.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit49.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit49.Properties.AutoHeight")));
			this.comboBoxEdit49.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit49.Properties.Buttons"))))});
			this.comboBoxEdit49.Tag = "426";
			// 
			// comboBoxEdit51
			// 
			resources.ApplyResources(this.comboBoxEdit51, "comboBoxEdit51");
			this.comboBoxEdit51.Name = "comboBoxEdit51";
			this.comboBoxEdit51.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit51.Properties.Appearance.Font")));
			this.comboBoxEdit51.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit51.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit51.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit51.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit51.Properties.AutoHeight")));
			this.comboBoxEdit51.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit51.Properties.Buttons"))))});
			this.comboBoxEdit51.Tag = "428";
			// 
			// comboBoxEdit53
			// 
			resources.ApplyResources(this.comboBoxEdit53, "comboBoxEdit53");
			this.comboBoxEdit53.Name = "comboBoxEdit53";
			this.comboBoxEdit53.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit53.Properties.Appearance.Font")));
			this.comboBoxEdit53.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit53.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit53.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit53.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit53.Properties.AutoHeight")));
			this.comboBoxEdit53.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit53.Properties.Buttons"))))});
			this.comboBoxEdit53.Tag = "430";
			// 
			// comboBoxEdit55
			// 
			resources.ApplyResources(this.comboBoxEdit55, "comboBoxEdit55");
			this.comboBoxEdit55.Name = "comboBoxEdit55";
			this.comboBoxEdit55.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit55.Properties.Appearance.Font")));
			this.comboBoxEdit55.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit55.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit55.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit55.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit55.Properties.AutoHeight")));
			this.comboBoxEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit55.Properties.Buttons"))))});
			this.comboBoxEdit55.Tag = "432";
			// 
			// comboBoxEdit57
			// 
			resources.ApplyResources(this.comboBoxEdit57, "comboBoxEdit57");
			this.comboBoxEdit57.Name = "comboBoxEdit57";
			this.comboBoxEdit57.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit57.Properties.Appearance.Font")));
			this.comboBoxEdit57.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit57.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit57.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit57.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit57.Properties.AutoHeight")));
			this.comboBoxEdit57.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit57.Properties.Buttons"))))});
			this.comboBoxEdit57.Tag = "434";
			// 
			// comboBoxEdit59
			// 
			resources.ApplyResources(this.comboBoxEdit59, "comboBoxEdit59");
			this.comboBoxEdit59.Name = "comboBoxEdit59";
			this.comboBoxEdit59.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit59.Properties.Appearance.Font")));
			this.comboBoxEdit59.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit59.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit59.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit59.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit59.Properties.AutoHeight")));
			this.comboBoxEdit59.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit59.Properties.Buttons"))))});
			this.comboBoxEdit59.Tag = "436";
			// 
			// comboBoxEdit61
			// 
			resources.ApplyResources(this.comboBoxEdit61, "comboBoxEdit61");
			this.comboBoxEdit61.Name = "comboBoxEdit61";
			this.comboBoxEdit61.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit61.Properties.Appearance.Font")));
			this.comboBoxEdit61.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit61.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit61.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit61.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit61.Properties.AutoHeight")));
			this.comboBoxEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit61.Properties.Buttons"))))});
			this.comboBoxEdit61.Tag = "438";
			// 
			// comboBoxEdit63
			// 
			resources.ApplyResources(this.comboBoxEdit63, "comboBoxEdit63");
			this.comboBoxEdit63.Name = "comboBoxEdit63";
			this.comboBoxEdit63.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit63.Properties.Appearance.Font")));
			this.comboBoxEdit63.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit63.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit63.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit63.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit63.Properties.AutoHeight")));
			this.comboBoxEdit63.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit63.Properties.Buttons"))))});
			this.comboBoxEdit63.Tag = "440";
			// 
			// comboBoxEdit65
			// 
			resources.ApplyResources(this.comboBoxEdit65, "comboBoxEdit65");
			this.comboBoxEdit65.Name = "comboBoxEdit65";
			this.comboBoxEdit65.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit65.Properties.Appearance.Font")));
			this.comboBoxEdit65.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit65.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit65.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit65.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit65.Properties.AutoHeight")));
			this.comboBoxEdit65.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit65.Properties.Buttons"))))});
			this.comboBoxEdit65.Tag = "442";
			// 
			// comboBoxEdit67
			// 
			resources.ApplyResources(this.comboBoxEdit67, "comboBoxEdit67");
			this.comboBoxEdit67.Name = "comboBoxEdit67";
			this.comboBoxEdit67.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit67.Properties.Appearance.Font")));
			this.comboBoxEdit67.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit67.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit67.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit67.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit67.Properties.AutoHeight")));
			this.comboBoxEdit67.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit67.Properties.Buttons"))))});
			this.comboBoxEdit67.Tag = "444";
			// 
			// comboBoxEdit69
			// 
			resources.ApplyResources(this.comboBoxEdit69, "comboBoxEdit69");
			this.comboBoxEdit69.Name = "comboBoxEdit69";
			this.comboBoxEdit69.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit69.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit69.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit69.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit69.Properties.AutoHeight")));
			this.comboBoxEdit69.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit69.Properties.Buttons"))))});
			this.comboBoxEdit69.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit69.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit69.TabStop = false;
			this.comboBoxEdit69.Tag = "44";
			// 
			// comboBoxEdit70
			// 
			resources.ApplyResources(this.comboBoxEdit70, "comboBoxEdit70");
			this.comboBoxEdit70.Name = "comboBoxEdit70";
			this.comboBoxEdit70.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit70.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit70.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.comboBoxEdit70.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit70.Properties.AutoHeight")));
			this.comboBoxEdit70.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit70.Properties.Buttons"))))});
			this.comboBoxEdit70.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit70.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit70.TabStop = false;
			this.comboBoxEdit70.Tag = "45";
			// 
			// comboBoxEdit2
			// 
			resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
			this.comboBoxEdit2.Name = "comboBoxEdit2";
			this.comboBoxEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit2.Properties.Appearance.Font")));
			this.comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit2.Properties.AutoHeight")));
			this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
			this.comboBoxEdit2.Tag = "445";
			// 
			// comboBoxEdit4
			// 
			resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
			this.comboBoxEdit4.Name = "comboBoxEdit4";
			this.comboBoxEdit4.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit4.Properties.Appearance.Font")));
			this.comboBoxEdit4.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit4.Properties.AutoHeight")));
			this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit4.Properties.Buttons"))))});
			this.comboBoxEdit4.Tag = "447";
			// 
			// comboBoxEdit6
			// 
			resources.ApplyResources(this.comboBoxEdit6, "comboBoxEdit6");
			this.comboBoxEdit6.Name = "comboBoxEdit6";
			this.comboBoxEdit6.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit6.Properties.Appearance.Font")));
			this.comboBoxEdit6.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit6.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit6.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit6.Properties.AutoHeight")));
			this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit6.Properties.Buttons"))))});
			this.comboBoxEdit6.Tag = "449";
			// 
			// comboBoxEdit8
			// 
			resources.ApplyResources(this.comboBoxEdit8, "comboBoxEdit8");
			this.comboBoxEdit8.Name = "comboBoxEdit8";
			this.comboBoxEdit8.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit8.Properties.Appearance.Font")));
			this.comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEdit8.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit8.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit8.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit8.Properties.AutoHeight")));
			this.comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit8.Properties.Buttons"))))});
			this.comboBoxEdit8.Tag = "451";
			// 
			// EICR_18th_3
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBoxEdit2);
			this.Controls.Add(this.comboBoxEdit4);
			this.Controls.Add(this.comboBoxEdit6);
			this.Controls.Add(this.comboBoxEdit8);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.comboBoxEdit3);
			this.Controls.Add(this.comboBoxEdit5);
			this.Controls.Add(this.comboBoxEdit7);
			this.Controls.Add(this.comboBoxEdit9);
			this.Controls.Add(this.comboBoxEdit11);
			this.Controls.Add(this.comboBoxEdit13);
			this.Controls.Add(this.comboBoxEdit15);
			this.Controls.Add(this.comboBoxEdit17);
			this.Controls.Add(this.comboBoxEdit19);
			this.Controls.Add(this.comboBoxEdit21);
			this.Controls.Add(this.comboBoxEdit23);
			this.Controls.Add(this.comboBoxEdit25);
			this.Controls.Add(this.comboBoxEdit27);
			this.Controls.Add(this.comboBoxEdit29);
			this.Controls.Add(this.comboBoxEdit31);
			this.Controls.Add(this.comboBoxEdit33);
			this.Controls.Add(this.comboBoxEdit35);
			this.Controls.Add(this.comboBoxEdit37);
			this.Controls.Add(this.comboBoxEdit39);
			this.Controls.Add(this.comboBoxEdit41);
			this.Controls.Add(this.comboBoxEdit43);
			this.Controls.Add(this.comboBoxEdit45);
			this.Controls.Add(this.comboBoxEdit47);
			this.Controls.Add(this.comboBoxEdit49);
			this.Controls.Add(this.comboBoxEdit51);
			this.Controls.Add(this.comboBoxEdit53);
			this.Controls.Add(this.comboBoxEdit55);
			this.Controls.Add(this.comboBoxEdit57);
			this.Controls.Add(this.comboBoxEdit59);
			this.Controls.Add(this.comboBoxEdit61);
			this.Controls.Add(this.comboBoxEdit63);
			this.Controls.Add(this.comboBoxEdit65);
			this.Controls.Add(this.comboBoxEdit67);
			this.Controls.Add(this.comboBoxEdit69);
			this.Controls.Add(this.comboBoxEdit70);
			this.Name = "EICR_18th_3";
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit19.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit21.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit23.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit27.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit33.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit35.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit37.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit39.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit41.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit43.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit45.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit47.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit49.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit53.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit57.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit59.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit63.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit65.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit67.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit69.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit70.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit8.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
