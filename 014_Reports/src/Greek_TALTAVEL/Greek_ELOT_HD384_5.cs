/*
 * Builds one fixed A4 portrait form page from a grid of DevExpress editors placed at absolute
 * pixel positions over a background image loaded from the class's resources. Each editor carries a
 * Tag string, and every combo box starts with its EditValue equal to that Tag. The parameterless
 * constructor builds the controls and sets the page stream number. The second constructor chains
 * to it and then attaches the page info. Nothing in this class reads or writes editor values after
 * construction.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Reports.Helper;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using Reports.CustomControls;

namespace Reports.Greek_TALTAVEL
{
    /// <summary>
    /// Layout and page behaviour beyond these controls comes from PageA4Portrait.
    /// </summary>
    public class Greek_ELOT_HD384_5 : PageA4Portrait
    {
        public Greek_ELOT_HD384_5()
        {
            // Runs first so that every field below refers to a live control before anything else
            // touches the page.
            InitializeComponent();
            // Both constructors reach this line, because the other one chains here, so every
            // instance gets stream number "5".
            this.PageStreamNumber = "5";
        }

        /// <summary>
        /// The ": this()" chain means the controls already exist when the page info is attached.
        /// </summary>
        public Greek_ELOT_HD384_5(ReportPageInfo info)
            : this()
        {
            // Stored after InitializeComponent, so the designer layout cannot overwrite it.
            this.ReportPageInfo = info;
            // Both info and info.WizardObject must be non-null here, or this line throws
            // NullReferenceException.
            this.Text = info.WizardObject.Name;
        }

		#region Component Designer generated code
		 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, on the finalizer path, the container is left alone and only
			// the base cleanup runs.
			if( disposing )
			{
				// The null check keeps disposal harmless when no container was ever assigned.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths and comes last, so base cleanup follows the release of the
			// container.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Greek_ELOT_HD384_5));
			this.checkEdit0 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit12 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit13 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit14 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit15 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit16 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEdit18 = new DevExpress.XtraEditors.DateEdit();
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
			this.dateEdit29 = new DevExpress.XtraEditors.DateEdit();
			this.comboBoxEdit30 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit32 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEdit33 = new DevExpress.XtraEditors.DateEdit();
			this.dateEdit34 = new DevExpress.XtraEditors.DateEdit();
			this.comboBoxEdit35 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit36 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit37 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit38 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit39 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit40 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit41 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit42 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit43 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit44 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit45 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit46 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit47 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit48 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit49 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit50 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit51 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit52 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit53 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit54 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit55 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit56 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit57 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit58 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit59 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit60 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit61 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit62 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit63 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit64 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit65 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit66 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit67 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit68 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit69 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit70 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEdit71 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit72 = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit73 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit74 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit75 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEdit76 = new DevExpress.XtraEditors.DateEdit();
			this.comboBoxEdit77 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dateEdit78 = new DevExpress.XtraEditors.DateEdit();
			this.comboBoxEdit79 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this._pictSignature = new Reports.CustomControls.SignaturePictureEdit();
			this._pictSignature2 = new Reports.CustomControls.SignaturePictureEdit();
			this.signaturePlaceholder1 = new Reports.CustomControls.SignaturePlaceholder();
			this.signaturePlaceholder2 = new Reports.CustomControls.SignaturePlaceholder();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit18.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit18.Properties.CalendarTimeProperties)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.dateEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit29.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit33.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit33.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit34.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit34.Properties.CalendarTimeProperties)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.checkEdit48.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit49.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit50.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit52.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit53.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit54.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit56.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit57.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit58.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit59.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit60.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit62.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit63.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit64.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit65.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit66.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit67.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit68.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit69.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit70.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit71.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit72.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit73.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit74.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit75.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit76.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit76.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit77.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit78.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit78.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit79.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pictSignature2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder2.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkEdit0
			// 
			this.checkEdit0.Location = new System.Drawing.Point(199, 57);
			this.checkEdit0.Name = "checkEdit0";
			this.checkEdit0.Properties.Appearance.Options.UseFont = true;
			this.checkEdit0.Properties.Caption = "";
			this.checkEdit0.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit0.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit0.Size = new System.Drawing.Size(21, 20);
			this.checkEdit0.TabIndex = 0;
			this.checkEdit0.Tag = "154";
			// 
			// checkEdit1
			// 
			this.checkEdit1.Location = new System.Drawing.Point(199, 73);
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.Appearance.Options.UseFont = true;
			this.checkEdit1.Properties.Caption = "";
			this.checkEdit1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit1.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit1.Size = new System.Drawing.Size(21, 20);
			this.checkEdit1.TabIndex = 1;
			this.checkEdit1.Tag = "155";
			// 
			// checkEdit2
			// 
			this.checkEdit2.Location = new System.Drawing.Point(336, 57);
			this.checkEdit2.Name = "checkEdit2";
			this.checkEdit2.Properties.Appearance.Options.UseFont = true;
			this.checkEdit2.Properties.Caption = "";
			this.checkEdit2.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit2.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit2.Size = new System.Drawing.Size(27, 20);
			this.checkEdit2.TabIndex = 2;
			this.checkEdit2.Tag = "156";
			// 
			// checkEdit3
			// 
			this.checkEdit3.Location = new System.Drawing.Point(336, 73);
			this.checkEdit3.Name = "checkEdit3";
			this.checkEdit3.Properties.Appearance.Options.UseFont = true;
			this.checkEdit3.Properties.Caption = "";
			this.checkEdit3.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit3.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit3.Size = new System.Drawing.Size(27, 20);
			this.checkEdit3.TabIndex = 3;
			this.checkEdit3.Tag = "157";
			// 
			// comboBoxEdit4
			// 
			this.comboBoxEdit4.EditValue = "158";
			this.comboBoxEdit4.Location = new System.Drawing.Point(93, 93);
			this.comboBoxEdit4.Name = "comboBoxEdit4";
			this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit4.Size = new System.Drawing.Size(163, 20);
			this.comboBoxEdit4.TabIndex = 4;
			this.comboBoxEdit4.Tag = "158";
			// 
			// comboBoxEdit5
			// 
			this.comboBoxEdit5.EditValue = "159";
			this.comboBoxEdit5.Location = new System.Drawing.Point(46, 112);
			this.comboBoxEdit5.Name = "comboBoxEdit5";
			this.comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit5.Size = new System.Drawing.Size(323, 20);
			this.comboBoxEdit5.TabIndex = 5;
			this.comboBoxEdit5.Tag = "159";
			// 
			// comboBoxEdit6
			// 
			this.comboBoxEdit6.EditValue = "160";
			this.comboBoxEdit6.Location = new System.Drawing.Point(45, 146);
			this.comboBoxEdit6.Name = "comboBoxEdit6";
			this.comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit6.Size = new System.Drawing.Size(324, 20);
			this.comboBoxEdit6.TabIndex = 6;
			this.comboBoxEdit6.Tag = "160";
			// 
			// comboBoxEdit7
			// 
			this.comboBoxEdit7.EditValue = "161";
			this.comboBoxEdit7.Location = new System.Drawing.Point(46, 676);
			this.comboBoxEdit7.Name = "comboBoxEdit7";
			this.comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit7.Size = new System.Drawing.Size(136, 20);
			this.comboBoxEdit7.TabIndex = 7;
			this.comboBoxEdit7.Tag = "161";
			// 
			// checkEdit8
			// 
			this.checkEdit8.Location = new System.Drawing.Point(323, 761);
			this.checkEdit8.Name = "checkEdit8";
			this.checkEdit8.Properties.Appearance.Options.UseFont = true;
			this.checkEdit8.Properties.Caption = "";
			this.checkEdit8.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit8.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit8.Size = new System.Drawing.Size(21, 20);
			this.checkEdit8.TabIndex = 8;
			this.checkEdit8.Tag = "164";
			// 
			// checkEdit9
			// 
			this.checkEdit9.Location = new System.Drawing.Point(323, 786);
			this.checkEdit9.Name = "checkEdit9";
			this.checkEdit9.Properties.Appearance.Options.UseFont = true;
			this.checkEdit9.Properties.Caption = "";
			this.checkEdit9.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit9.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit9.Size = new System.Drawing.Size(21, 20);
			this.checkEdit9.TabIndex = 10;
			this.checkEdit9.Tag = "165";
			// 
			// checkEdit10
			// 
			this.checkEdit10.Location = new System.Drawing.Point(323, 809);
			this.checkEdit10.Name = "checkEdit10";
			this.checkEdit10.Properties.Appearance.Options.UseFont = true;
			this.checkEdit10.Properties.Caption = "";
			this.checkEdit10.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit10.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit10.Size = new System.Drawing.Size(21, 20);
			this.checkEdit10.TabIndex = 13;
			this.checkEdit10.Tag = "166";
			// 
			// checkEdit11
			// 
			this.checkEdit11.Location = new System.Drawing.Point(323, 835);
			this.checkEdit11.Name = "checkEdit11";
			this.checkEdit11.Properties.Appearance.Options.UseFont = true;
			this.checkEdit11.Properties.Caption = "";
			this.checkEdit11.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit11.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit11.Size = new System.Drawing.Size(21, 20);
			this.checkEdit11.TabIndex = 16;
			this.checkEdit11.Tag = "167";
			// 
			// comboBoxEdit12
			// 
			this.comboBoxEdit12.EditValue = "168";
			this.comboBoxEdit12.Location = new System.Drawing.Point(352, 761);
			this.comboBoxEdit12.Name = "comboBoxEdit12";
			this.comboBoxEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit12.Size = new System.Drawing.Size(35, 20);
			this.comboBoxEdit12.TabIndex = 9;
			this.comboBoxEdit12.Tag = "168";
			// 
			// comboBoxEdit13
			// 
			this.comboBoxEdit13.EditValue = "169";
			this.comboBoxEdit13.Location = new System.Drawing.Point(352, 786);
			this.comboBoxEdit13.Name = "comboBoxEdit13";
			this.comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit13.Size = new System.Drawing.Size(35, 20);
			this.comboBoxEdit13.TabIndex = 11;
			this.comboBoxEdit13.Tag = "169";
			// 
			// comboBoxEdit14
			// 
			this.comboBoxEdit14.EditValue = "170";
			this.comboBoxEdit14.Location = new System.Drawing.Point(352, 811);
			this.comboBoxEdit14.Name = "comboBoxEdit14";
			this.comboBoxEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit14.Size = new System.Drawing.Size(35, 20);
			this.comboBoxEdit14.TabIndex = 14;
			this.comboBoxEdit14.Tag = "170";
			// 
			// comboBoxEdit15
			// 
			this.comboBoxEdit15.EditValue = "171";
			this.comboBoxEdit15.Location = new System.Drawing.Point(352, 835);
			this.comboBoxEdit15.Name = "comboBoxEdit15";
			this.comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit15.Size = new System.Drawing.Size(35, 20);
			this.comboBoxEdit15.TabIndex = 17;
			this.comboBoxEdit15.Tag = "171";
			// 
			// comboBoxEdit16
			// 
			this.comboBoxEdit16.EditValue = "162";
			this.comboBoxEdit16.Location = new System.Drawing.Point(249, 811);
			this.comboBoxEdit16.Name = "comboBoxEdit16";
			this.comboBoxEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit16.Size = new System.Drawing.Size(38, 20);
			this.comboBoxEdit16.TabIndex = 12;
			this.comboBoxEdit16.Tag = "162";
			// 
			// comboBoxEdit17
			// 
			this.comboBoxEdit17.EditValue = "163";
			this.comboBoxEdit17.Location = new System.Drawing.Point(216, 835);
			this.comboBoxEdit17.Name = "comboBoxEdit17";
			this.comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit17.Size = new System.Drawing.Size(40, 20);
			this.comboBoxEdit17.TabIndex = 15;
			this.comboBoxEdit17.Tag = "163";
			// 
			// dateEdit18
			// 
			this.dateEdit18.EditValue = null;
			this.dateEdit18.Location = new System.Drawing.Point(583, 58);
			this.dateEdit18.Name = "dateEdit18";
			this.dateEdit18.Properties.Appearance.Options.UseFont = true;
			this.dateEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.dateEdit18.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit18.Size = new System.Drawing.Size(184, 20);
			this.dateEdit18.TabIndex = 18;
			this.dateEdit18.Tag = "172";
			// 
			// comboBoxEdit19
			// 
			this.comboBoxEdit19.EditValue = "173";
			this.comboBoxEdit19.Location = new System.Drawing.Point(562, 93);
			this.comboBoxEdit19.Name = "comboBoxEdit19";
			this.comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit19.Size = new System.Drawing.Size(205, 20);
			this.comboBoxEdit19.TabIndex = 19;
			this.comboBoxEdit19.Tag = "173";
			// 
			// comboBoxEdit20
			// 
			this.comboBoxEdit20.EditValue = "174";
			this.comboBoxEdit20.Location = new System.Drawing.Point(397, 132);
			this.comboBoxEdit20.Name = "comboBoxEdit20";
			this.comboBoxEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit20.Size = new System.Drawing.Size(370, 20);
			this.comboBoxEdit20.TabIndex = 20;
			this.comboBoxEdit20.Tag = "174";
			// 
			// comboBoxEdit21
			// 
			this.comboBoxEdit21.EditValue = "175";
			this.comboBoxEdit21.Location = new System.Drawing.Point(397, 174);
			this.comboBoxEdit21.Name = "comboBoxEdit21";
			this.comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit21.Size = new System.Drawing.Size(370, 20);
			this.comboBoxEdit21.TabIndex = 21;
			this.comboBoxEdit21.Tag = "175";
			// 
			// comboBoxEdit22
			// 
			this.comboBoxEdit22.EditValue = "176";
			this.comboBoxEdit22.Location = new System.Drawing.Point(495, 213);
			this.comboBoxEdit22.Name = "comboBoxEdit22";
			this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit22.Size = new System.Drawing.Size(272, 20);
			this.comboBoxEdit22.TabIndex = 22;
			this.comboBoxEdit22.Tag = "176";
			// 
			// comboBoxEdit23
			// 
			this.comboBoxEdit23.EditValue = "177";
			this.comboBoxEdit23.Location = new System.Drawing.Point(514, 233);
			this.comboBoxEdit23.Name = "comboBoxEdit23";
			this.comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit23.Size = new System.Drawing.Size(253, 20);
			this.comboBoxEdit23.TabIndex = 23;
			this.comboBoxEdit23.Tag = "177";
			// 
			// comboBoxEdit24
			// 
			this.comboBoxEdit24.EditValue = "178";
			this.comboBoxEdit24.Location = new System.Drawing.Point(479, 253);
			this.comboBoxEdit24.Name = "comboBoxEdit24";
			this.comboBoxEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit24.Size = new System.Drawing.Size(288, 20);
			this.comboBoxEdit24.TabIndex = 24;
			this.comboBoxEdit24.Tag = "178";
			// 
			// comboBoxEdit25
			// 
			this.comboBoxEdit25.EditValue = "179";
			this.comboBoxEdit25.Location = new System.Drawing.Point(429, 273);
			this.comboBoxEdit25.Name = "comboBoxEdit25";
			this.comboBoxEdit25.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit25.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit25.Size = new System.Drawing.Size(61, 20);
			this.comboBoxEdit25.TabIndex = 25;
			this.comboBoxEdit25.Tag = "179";
			// 
			// comboBoxEdit26
			// 
			this.comboBoxEdit26.EditValue = "180";
			this.comboBoxEdit26.Location = new System.Drawing.Point(542, 273);
			this.comboBoxEdit26.Name = "comboBoxEdit26";
			this.comboBoxEdit26.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit26.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit26.Size = new System.Drawing.Size(67, 20);
			this.comboBoxEdit26.TabIndex = 26;
			this.comboBoxEdit26.Tag = "180";
			// 
			// comboBoxEdit27
			// 
			this.comboBoxEdit27.EditValue = "181";
			this.comboBoxEdit27.Location = new System.Drawing.Point(701, 273);
			this.comboBoxEdit27.Name = "comboBoxEdit27";
			this.comboBoxEdit27.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit27.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit27.Size = new System.Drawing.Size(66, 20);
			this.comboBoxEdit27.TabIndex = 27;
			this.comboBoxEdit27.Tag = "181";
			// 
			// comboBoxEdit28
			// 
			this.comboBoxEdit28.EditValue = "182";
			this.comboBoxEdit28.Location = new System.Drawing.Point(501, 294);
			this.comboBoxEdit28.Name = "comboBoxEdit28";
			this.comboBoxEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit28.Size = new System.Drawing.Size(266, 20);
			this.comboBoxEdit28.TabIndex = 28;
			this.comboBoxEdit28.Tag = "182";
			// 
			// dateEdit29
			// 
			this.dateEdit29.EditValue = null;
			this.dateEdit29.Location = new System.Drawing.Point(546, 314);
			this.dateEdit29.Name = "dateEdit29";
			this.dateEdit29.Properties.Appearance.Options.UseFont = true;
			this.dateEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.dateEdit29.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit29.Size = new System.Drawing.Size(221, 20);
			this.dateEdit29.TabIndex = 29;
			this.dateEdit29.Tag = "183";
			// 
			// comboBoxEdit30
			// 
			this.comboBoxEdit30.EditValue = "184";
			this.comboBoxEdit30.Location = new System.Drawing.Point(488, 369);
			this.comboBoxEdit30.Name = "comboBoxEdit30";
			this.comboBoxEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit30.Size = new System.Drawing.Size(279, 20);
			this.comboBoxEdit30.TabIndex = 30;
			this.comboBoxEdit30.Tag = "184";
			// 
			// comboBoxEdit31
			// 
			this.comboBoxEdit31.EditValue = "185";
			this.comboBoxEdit31.Location = new System.Drawing.Point(464, 389);
			this.comboBoxEdit31.Name = "comboBoxEdit31";
			this.comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit31.Size = new System.Drawing.Size(110, 20);
			this.comboBoxEdit31.TabIndex = 31;
			this.comboBoxEdit31.Tag = "185";
			// 
			// comboBoxEdit32
			// 
			this.comboBoxEdit32.EditValue = "186";
			this.comboBoxEdit32.Location = new System.Drawing.Point(642, 389);
			this.comboBoxEdit32.Name = "comboBoxEdit32";
			this.comboBoxEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit32.Size = new System.Drawing.Size(125, 20);
			this.comboBoxEdit32.TabIndex = 32;
			this.comboBoxEdit32.Tag = "186";
			// 
			// dateEdit33
			// 
			this.dateEdit33.EditValue = null;
			this.dateEdit33.Location = new System.Drawing.Point(516, 410);
			this.dateEdit33.Name = "dateEdit33";
			this.dateEdit33.Properties.Appearance.Options.UseFont = true;
			this.dateEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.dateEdit33.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit33.Size = new System.Drawing.Size(251, 20);
			this.dateEdit33.TabIndex = 33;
			this.dateEdit33.Tag = "187";
			// 
			// dateEdit34
			// 
			this.dateEdit34.EditValue = null;
			this.dateEdit34.Location = new System.Drawing.Point(544, 428);
			this.dateEdit34.Name = "dateEdit34";
			this.dateEdit34.Properties.Appearance.Options.UseFont = true;
			this.dateEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.dateEdit34.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit34.Size = new System.Drawing.Size(223, 20);
			this.dateEdit34.TabIndex = 34;
			this.dateEdit34.Tag = "188";
			// 
			// comboBoxEdit35
			// 
			this.comboBoxEdit35.EditValue = "189";
			this.comboBoxEdit35.Location = new System.Drawing.Point(548, 449);
			this.comboBoxEdit35.Name = "comboBoxEdit35";
			this.comboBoxEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit35.Size = new System.Drawing.Size(219, 20);
			this.comboBoxEdit35.TabIndex = 35;
			this.comboBoxEdit35.Tag = "189";
			// 
			// comboBoxEdit36
			// 
			this.comboBoxEdit36.EditValue = "190";
			this.comboBoxEdit36.Location = new System.Drawing.Point(656, 469);
			this.comboBoxEdit36.Name = "comboBoxEdit36";
			this.comboBoxEdit36.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit36.Size = new System.Drawing.Size(111, 20);
			this.comboBoxEdit36.TabIndex = 36;
			this.comboBoxEdit36.Tag = "190";
			// 
			// comboBoxEdit37
			// 
			this.comboBoxEdit37.EditValue = "191";
			this.comboBoxEdit37.Location = new System.Drawing.Point(613, 509);
			this.comboBoxEdit37.Name = "comboBoxEdit37";
			this.comboBoxEdit37.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit37.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit37.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit37.Size = new System.Drawing.Size(37, 20);
			this.comboBoxEdit37.TabIndex = 37;
			this.comboBoxEdit37.Tag = "191";
			// 
			// comboBoxEdit38
			// 
			this.comboBoxEdit38.EditValue = "192";
			this.comboBoxEdit38.Location = new System.Drawing.Point(655, 509);
			this.comboBoxEdit38.Name = "comboBoxEdit38";
			this.comboBoxEdit38.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit38.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit38.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit38.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit38.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.comboBoxEdit38.Size = new System.Drawing.Size(23, 20);
			this.comboBoxEdit38.TabIndex = 38;
			this.comboBoxEdit38.Tag = "192";
			// 
			// comboBoxEdit39
			// 
			this.comboBoxEdit39.EditValue = "193";
			this.comboBoxEdit39.Location = new System.Drawing.Point(683, 509);
			this.comboBoxEdit39.Name = "comboBoxEdit39";
			this.comboBoxEdit39.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit39.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit39.Size = new System.Drawing.Size(35, 20);
			this.comboBoxEdit39.TabIndex = 39;
			this.comboBoxEdit39.Tag = "193";
			// 
			// comboBoxEdit40
			// 
			this.comboBoxEdit40.EditValue = "194";
			this.comboBoxEdit40.Location = new System.Drawing.Point(724, 509);
			this.comboBoxEdit40.Name = "comboBoxEdit40";
			this.comboBoxEdit40.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit40.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit40.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit40.Size = new System.Drawing.Size(43, 20);
			this.comboBoxEdit40.TabIndex = 40;
			this.comboBoxEdit40.Tag = "194";
			// 
			// comboBoxEdit41
			// 
			this.comboBoxEdit41.EditValue = "195";
			this.comboBoxEdit41.Location = new System.Drawing.Point(600, 527);
			this.comboBoxEdit41.Name = "comboBoxEdit41";
			this.comboBoxEdit41.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit41.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit41.Size = new System.Drawing.Size(52, 20);
			this.comboBoxEdit41.TabIndex = 41;
			this.comboBoxEdit41.Tag = "195";
			// 
			// comboBoxEdit42
			// 
			this.comboBoxEdit42.EditValue = "196";
			this.comboBoxEdit42.Location = new System.Drawing.Point(679, 527);
			this.comboBoxEdit42.Name = "comboBoxEdit42";
			this.comboBoxEdit42.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit42.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit42.Size = new System.Drawing.Size(49, 20);
			this.comboBoxEdit42.TabIndex = 42;
			this.comboBoxEdit42.Tag = "196";
			// 
			// comboBoxEdit43
			// 
			this.comboBoxEdit43.EditValue = "197";
			this.comboBoxEdit43.Location = new System.Drawing.Point(454, 563);
			this.comboBoxEdit43.Name = "comboBoxEdit43";
			this.comboBoxEdit43.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit43.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit43.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit43.Size = new System.Drawing.Size(64, 20);
			this.comboBoxEdit43.TabIndex = 43;
			this.comboBoxEdit43.Tag = "197";
			// 
			// comboBoxEdit44
			// 
			this.comboBoxEdit44.EditValue = "198";
			this.comboBoxEdit44.Location = new System.Drawing.Point(578, 563);
			this.comboBoxEdit44.Name = "comboBoxEdit44";
			this.comboBoxEdit44.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit44.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit44.Size = new System.Drawing.Size(74, 20);
			this.comboBoxEdit44.TabIndex = 44;
			this.comboBoxEdit44.Tag = "198";
			// 
			// comboBoxEdit45
			// 
			this.comboBoxEdit45.EditValue = "199";
			this.comboBoxEdit45.Location = new System.Drawing.Point(701, 563);
			this.comboBoxEdit45.Name = "comboBoxEdit45";
			this.comboBoxEdit45.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit45.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit45.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit45.Size = new System.Drawing.Size(61, 20);
			this.comboBoxEdit45.TabIndex = 45;
			this.comboBoxEdit45.Tag = "199";
			// 
			// comboBoxEdit46
			// 
			this.comboBoxEdit46.EditValue = "200";
			this.comboBoxEdit46.Location = new System.Drawing.Point(677, 580);
			this.comboBoxEdit46.Name = "comboBoxEdit46";
			this.comboBoxEdit46.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit46.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit46.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit46.Size = new System.Drawing.Size(52, 20);
			this.comboBoxEdit46.TabIndex = 46;
			this.comboBoxEdit46.Tag = "200";
			// 
			// comboBoxEdit47
			// 
			this.comboBoxEdit47.EditValue = "201";
			this.comboBoxEdit47.Location = new System.Drawing.Point(557, 609);
			this.comboBoxEdit47.Name = "comboBoxEdit47";
			this.comboBoxEdit47.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit47.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit47.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit47.Size = new System.Drawing.Size(60, 20);
			this.comboBoxEdit47.TabIndex = 47;
			this.comboBoxEdit47.Tag = "201";
			// 
			// checkEdit48
			// 
			this.checkEdit48.Location = new System.Drawing.Point(633, 624);
			this.checkEdit48.Name = "checkEdit48";
			this.checkEdit48.Properties.Appearance.Options.UseFont = true;
			this.checkEdit48.Properties.Caption = "";
			this.checkEdit48.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit48.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit48.Size = new System.Drawing.Size(17, 20);
			this.checkEdit48.TabIndex = 48;
			this.checkEdit48.Tag = "202";
			// 
			// checkEdit49
			// 
			this.checkEdit49.Location = new System.Drawing.Point(679, 624);
			this.checkEdit49.Name = "checkEdit49";
			this.checkEdit49.Properties.Appearance.Options.UseFont = true;
			this.checkEdit49.Properties.Caption = "";
			this.checkEdit49.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit49.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit49.Size = new System.Drawing.Size(23, 20);
			this.checkEdit49.TabIndex = 49;
			this.checkEdit49.Tag = "203";
			// 
			// comboBoxEdit50
			// 
			this.comboBoxEdit50.EditValue = "204";
			this.comboBoxEdit50.Location = new System.Drawing.Point(650, 642);
			this.comboBoxEdit50.Name = "comboBoxEdit50";
			this.comboBoxEdit50.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit50.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit50.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit50.Size = new System.Drawing.Size(78, 20);
			this.comboBoxEdit50.TabIndex = 50;
			this.comboBoxEdit50.Tag = "204";
			// 
			// comboBoxEdit51
			// 
			this.comboBoxEdit51.EditValue = "205";
			this.comboBoxEdit51.Location = new System.Drawing.Point(692, 660);
			this.comboBoxEdit51.Name = "comboBoxEdit51";
			this.comboBoxEdit51.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit51.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.comboBoxEdit51.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit51.Size = new System.Drawing.Size(52, 20);
			this.comboBoxEdit51.TabIndex = 51;
			this.comboBoxEdit51.Tag = "205";
			// 
			// checkEdit52
			// 
			this.checkEdit52.Location = new System.Drawing.Point(598, 679);
			this.checkEdit52.Name = "checkEdit52";
			this.checkEdit52.Properties.Appearance.Options.UseFont = true;
			this.checkEdit52.Properties.Caption = "";
			this.checkEdit52.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit52.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit52.Size = new System.Drawing.Size(25, 20);
			this.checkEdit52.TabIndex = 52;
			this.checkEdit52.Tag = "206";
			// 
			// checkEdit53
			// 
			this.checkEdit53.Location = new System.Drawing.Point(704, 679);
			this.checkEdit53.Name = "checkEdit53";
			this.checkEdit53.Properties.Appearance.Options.UseFont = true;
			this.checkEdit53.Properties.Caption = "";
			this.checkEdit53.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit53.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit53.Size = new System.Drawing.Size(18, 20);
			this.checkEdit53.TabIndex = 53;
			this.checkEdit53.Tag = "207";
			// 
			// checkEdit54
			// 
			this.checkEdit54.Location = new System.Drawing.Point(740, 679);
			this.checkEdit54.Name = "checkEdit54";
			this.checkEdit54.Properties.Appearance.Options.UseFont = true;
			this.checkEdit54.Properties.Caption = "";
			this.checkEdit54.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit54.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit54.Size = new System.Drawing.Size(22, 20);
			this.checkEdit54.TabIndex = 54;
			this.checkEdit54.Tag = "208";
			// 
			// comboBoxEdit55
			// 
			this.comboBoxEdit55.EditValue = "209";
			this.comboBoxEdit55.Location = new System.Drawing.Point(664, 766);
			this.comboBoxEdit55.Name = "comboBoxEdit55";
			this.comboBoxEdit55.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit55.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit55.Size = new System.Drawing.Size(47, 20);
			this.comboBoxEdit55.TabIndex = 55;
			this.comboBoxEdit55.Tag = "209";
			// 
			// comboBoxEdit56
			// 
			this.comboBoxEdit56.EditValue = "210";
			this.comboBoxEdit56.Location = new System.Drawing.Point(712, 766);
			this.comboBoxEdit56.Name = "comboBoxEdit56";
			this.comboBoxEdit56.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit56.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit56.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit56.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEdit56.TabIndex = 56;
			this.comboBoxEdit56.Tag = "210";
			// 
			// checkEdit57
			// 
			this.checkEdit57.Location = new System.Drawing.Point(574, 790);
			this.checkEdit57.Name = "checkEdit57";
			this.checkEdit57.Properties.Appearance.Options.UseFont = true;
			this.checkEdit57.Properties.Caption = "";
			this.checkEdit57.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit57.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit57.Size = new System.Drawing.Size(20, 20);
			this.checkEdit57.TabIndex = 57;
			this.checkEdit57.Tag = "211";
			// 
			// checkEdit58
			// 
			this.checkEdit58.Location = new System.Drawing.Point(623, 790);
			this.checkEdit58.Name = "checkEdit58";
			this.checkEdit58.Properties.Appearance.Options.UseFont = true;
			this.checkEdit58.Properties.Caption = "";
			this.checkEdit58.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit58.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit58.Size = new System.Drawing.Size(22, 20);
			this.checkEdit58.TabIndex = 58;
			this.checkEdit58.Tag = "212";
			// 
			// comboBoxEdit59
			// 
			this.comboBoxEdit59.EditValue = "213";
			this.comboBoxEdit59.Location = new System.Drawing.Point(664, 786);
			this.comboBoxEdit59.Name = "comboBoxEdit59";
			this.comboBoxEdit59.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit59.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit59.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit59.Size = new System.Drawing.Size(47, 20);
			this.comboBoxEdit59.TabIndex = 59;
			this.comboBoxEdit59.Tag = "213";
			// 
			// comboBoxEdit60
			// 
			this.comboBoxEdit60.EditValue = "214";
			this.comboBoxEdit60.Location = new System.Drawing.Point(712, 786);
			this.comboBoxEdit60.Name = "comboBoxEdit60";
			this.comboBoxEdit60.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit60.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit60.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit60.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEdit60.TabIndex = 60;
			this.comboBoxEdit60.Tag = "214";
			// 
			// comboBoxEdit61
			// 
			this.comboBoxEdit61.EditValue = "215";
			this.comboBoxEdit61.Location = new System.Drawing.Point(664, 809);
			this.comboBoxEdit61.Name = "comboBoxEdit61";
			this.comboBoxEdit61.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit61.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit61.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit61.Size = new System.Drawing.Size(47, 20);
			this.comboBoxEdit61.TabIndex = 61;
			this.comboBoxEdit61.Tag = "215";
			// 
			// comboBoxEdit62
			// 
			this.comboBoxEdit62.EditValue = "216";
			this.comboBoxEdit62.Location = new System.Drawing.Point(712, 809);
			this.comboBoxEdit62.Name = "comboBoxEdit62";
			this.comboBoxEdit62.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit62.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit62.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit62.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEdit62.TabIndex = 62;
			this.comboBoxEdit62.Tag = "216";
			// 
			// checkEdit63
			// 
			this.checkEdit63.Location = new System.Drawing.Point(595, 831);
			this.checkEdit63.Name = "checkEdit63";
			this.checkEdit63.Properties.Appearance.Options.UseFont = true;
			this.checkEdit63.Properties.Caption = "";
			this.checkEdit63.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit63.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit63.Size = new System.Drawing.Size(22, 20);
			this.checkEdit63.TabIndex = 63;
			this.checkEdit63.Tag = "217";
			// 
			// checkEdit64
			// 
			this.checkEdit64.Location = new System.Drawing.Point(640, 831);
			this.checkEdit64.Name = "checkEdit64";
			this.checkEdit64.Properties.Appearance.Options.UseFont = true;
			this.checkEdit64.Properties.Caption = "";
			this.checkEdit64.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit64.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit64.Size = new System.Drawing.Size(19, 20);
			this.checkEdit64.TabIndex = 64;
			this.checkEdit64.Tag = "218";
			// 
			// comboBoxEdit65
			// 
			this.comboBoxEdit65.EditValue = "221";
			this.comboBoxEdit65.Location = new System.Drawing.Point(438, 847);
			this.comboBoxEdit65.Name = "comboBoxEdit65";
			this.comboBoxEdit65.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit65.Size = new System.Drawing.Size(224, 20);
			this.comboBoxEdit65.TabIndex = 67;
			this.comboBoxEdit65.Tag = "221";
			// 
			// comboBoxEdit66
			// 
			this.comboBoxEdit66.EditValue = "219";
			this.comboBoxEdit66.Location = new System.Drawing.Point(664, 831);
			this.comboBoxEdit66.Name = "comboBoxEdit66";
			this.comboBoxEdit66.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit66.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit66.Size = new System.Drawing.Size(47, 20);
			this.comboBoxEdit66.TabIndex = 65;
			this.comboBoxEdit66.Tag = "219";
			// 
			// comboBoxEdit67
			// 
			this.comboBoxEdit67.EditValue = "220";
			this.comboBoxEdit67.Location = new System.Drawing.Point(712, 831);
			this.comboBoxEdit67.Name = "comboBoxEdit67";
			this.comboBoxEdit67.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit67.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit67.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit67.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEdit67.TabIndex = 66;
			this.comboBoxEdit67.Tag = "220";
			// 
			// comboBoxEdit68
			// 
			this.comboBoxEdit68.EditValue = "224";
			this.comboBoxEdit68.Location = new System.Drawing.Point(405, 879);
			this.comboBoxEdit68.Name = "comboBoxEdit68";
			this.comboBoxEdit68.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit68.Size = new System.Drawing.Size(257, 20);
			this.comboBoxEdit68.TabIndex = 69;
			this.comboBoxEdit68.Tag = "224";
			// 
			// comboBoxEdit69
			// 
			this.comboBoxEdit69.EditValue = "222";
			this.comboBoxEdit69.Location = new System.Drawing.Point(664, 866);
			this.comboBoxEdit69.Name = "comboBoxEdit69";
			this.comboBoxEdit69.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit69.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit69.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit69.Size = new System.Drawing.Size(47, 20);
			this.comboBoxEdit69.TabIndex = 70;
			this.comboBoxEdit69.Tag = "222";
			// 
			// comboBoxEdit70
			// 
			this.comboBoxEdit70.EditValue = "223";
			this.comboBoxEdit70.Location = new System.Drawing.Point(712, 866);
			this.comboBoxEdit70.Name = "comboBoxEdit70";
			this.comboBoxEdit70.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit70.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit70.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit70.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEdit70.TabIndex = 71;
			this.comboBoxEdit70.Tag = "223";
			// 
			// checkEdit71
			// 
			this.checkEdit71.Location = new System.Drawing.Point(558, 899);
			this.checkEdit71.Name = "checkEdit71";
			this.checkEdit71.Properties.Appearance.Options.UseFont = true;
			this.checkEdit71.Properties.Caption = "";
			this.checkEdit71.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit71.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit71.Size = new System.Drawing.Size(25, 20);
			this.checkEdit71.TabIndex = 72;
			this.checkEdit71.Tag = "225";
			// 
			// checkEdit72
			// 
			this.checkEdit72.Location = new System.Drawing.Point(611, 899);
			this.checkEdit72.Name = "checkEdit72";
			this.checkEdit72.Properties.Appearance.Options.UseFont = true;
			this.checkEdit72.Properties.Caption = "";
			this.checkEdit72.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.checkEdit72.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit72.Size = new System.Drawing.Size(29, 20);
			this.checkEdit72.TabIndex = 73;
			this.checkEdit72.Tag = "226";
			// 
			// comboBoxEdit73
			// 
			this.comboBoxEdit73.EditValue = "227";
			this.comboBoxEdit73.Location = new System.Drawing.Point(664, 898);
			this.comboBoxEdit73.Name = "comboBoxEdit73";
			this.comboBoxEdit73.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit73.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit73.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit73.Size = new System.Drawing.Size(47, 20);
			this.comboBoxEdit73.TabIndex = 74;
			this.comboBoxEdit73.Tag = "227";
			// 
			// comboBoxEdit74
			// 
			this.comboBoxEdit74.EditValue = "228";
			this.comboBoxEdit74.Location = new System.Drawing.Point(712, 898);
			this.comboBoxEdit74.Name = "comboBoxEdit74";
			this.comboBoxEdit74.Properties.Appearance.Options.UseTextOptions = true;
			this.comboBoxEdit74.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comboBoxEdit74.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit74.Size = new System.Drawing.Size(54, 20);
			this.comboBoxEdit74.TabIndex = 75;
			this.comboBoxEdit74.Tag = "228";
			// 
			// comboBoxEdit75
			// 
			this.comboBoxEdit75.EditValue = "230";
			this.comboBoxEdit75.Location = new System.Drawing.Point(89, 1068);
			this.comboBoxEdit75.Name = "comboBoxEdit75";
			this.comboBoxEdit75.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit75.Size = new System.Drawing.Size(144, 20);
			this.comboBoxEdit75.TabIndex = 77;
			this.comboBoxEdit75.Tag = "230";
			// 
			// dateEdit76
			// 
			this.dateEdit76.EditValue = null;
			this.dateEdit76.Location = new System.Drawing.Point(292, 1068);
			this.dateEdit76.Name = "dateEdit76";
			this.dateEdit76.Properties.Appearance.Options.UseFont = true;
			this.dateEdit76.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.dateEdit76.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit76.Size = new System.Drawing.Size(103, 20);
			this.dateEdit76.TabIndex = 78;
			this.dateEdit76.Tag = "231";
			// 
			// comboBoxEdit77
			// 
			this.comboBoxEdit77.EditValue = "232";
			this.comboBoxEdit77.Location = new System.Drawing.Point(457, 1068);
			this.comboBoxEdit77.Name = "comboBoxEdit77";
			this.comboBoxEdit77.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit77.Size = new System.Drawing.Size(142, 20);
			this.comboBoxEdit77.TabIndex = 79;
			this.comboBoxEdit77.Tag = "232";
			// 
			// dateEdit78
			// 
			this.dateEdit78.EditValue = null;
			this.dateEdit78.Location = new System.Drawing.Point(659, 1068);
			this.dateEdit78.Name = "dateEdit78";
			this.dateEdit78.Properties.Appearance.Options.UseFont = true;
			this.dateEdit78.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.dateEdit78.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit78.Size = new System.Drawing.Size(97, 20);
			this.dateEdit78.TabIndex = 80;
			this.dateEdit78.Tag = "233";
			// 
			// comboBoxEdit79
			// 
			this.comboBoxEdit79.EditValue = "229";
			this.comboBoxEdit79.Location = new System.Drawing.Point(254, 952);
			this.comboBoxEdit79.Name = "comboBoxEdit79";
			this.comboBoxEdit79.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.comboBoxEdit79.Size = new System.Drawing.Size(112, 20);
			this.comboBoxEdit79.TabIndex = 76;
			this.comboBoxEdit79.Tag = "229";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(650, 4);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(31, 13);
			this.labelControl1.TabIndex = 80;
			this.labelControl1.Text = "Σελίδα";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(718, 5);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(18, 13);
			this.labelControl2.TabIndex = 81;
			this.labelControl2.Text = "από";
			// 
			// comboBoxEdit1
			// 
			this.comboBoxEdit1.EditValue = "0";
			this.comboBoxEdit1.Location = new System.Drawing.Point(688, 1);
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.AutoHeight = false;
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit1.Properties.NullValuePrompt = null;
			this.comboBoxEdit1.Size = new System.Drawing.Size(23, 20);
			this.comboBoxEdit1.TabIndex = 82;
			this.comboBoxEdit1.TabStop = false;
			this.comboBoxEdit1.Tag = "0";
			// 
			// comboBoxEdit2
			// 
			this.comboBoxEdit2.EditValue = "92";
			this.comboBoxEdit2.Location = new System.Drawing.Point(745, 1);
			this.comboBoxEdit2.Name = "comboBoxEdit2";
			this.comboBoxEdit2.Properties.AutoHeight = false;
			this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit2.Properties.NullValuePrompt = null;
			this.comboBoxEdit2.Size = new System.Drawing.Size(22, 20);
			this.comboBoxEdit2.TabIndex = 83;
			this.comboBoxEdit2.TabStop = false;
			this.comboBoxEdit2.Tag = "92";
			// 
			// _pictSignature
			// 
			this._pictSignature.Cursor = System.Windows.Forms.Cursors.Default;
			this._pictSignature.Location = new System.Drawing.Point(109, 1005);
			this._pictSignature.Name = "_pictSignature";
			this._pictSignature.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			this._pictSignature.Size = new System.Drawing.Size(190, 64);
			this._pictSignature.TabIndex = 1;
			this._pictSignature.Tag = "1001";
			// 
			// _pictSignature2
			// 
			this._pictSignature2.Cursor = System.Windows.Forms.Cursors.Default;
			this._pictSignature2.Location = new System.Drawing.Point(479, 999);
			this._pictSignature2.Name = "_pictSignature2";
			this._pictSignature2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			this._pictSignature2.Size = new System.Drawing.Size(190, 64);
			this._pictSignature2.TabIndex = 0;
			this._pictSignature2.Tag = "1001";
			// 
			// signaturePlaceholder1
			// 
			this.signaturePlaceholder1.EditValue = "<Signature Inserted>";
			this.signaturePlaceholder1.Location = new System.Drawing.Point(528, 1021);
			this.signaturePlaceholder1.Name = "signaturePlaceholder1";
			this.signaturePlaceholder1.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
			this.signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
			this.signaturePlaceholder1.Size = new System.Drawing.Size(117, 20);
			this.signaturePlaceholder1.TabIndex = 186;
			this.signaturePlaceholder1.Tag = "tbSignPlaceholder";
			this.signaturePlaceholder1.Visible = false;
			// 
			// signaturePlaceholder2
			// 
			this.signaturePlaceholder2.EditValue = "<Signature Inserted>";
			this.signaturePlaceholder2.Location = new System.Drawing.Point(148, 1021);
			this.signaturePlaceholder2.Name = "signaturePlaceholder2";
			this.signaturePlaceholder2.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
			this.signaturePlaceholder2.Properties.Appearance.Options.UseBackColor = true;
			this.signaturePlaceholder2.Size = new System.Drawing.Size(117, 20);
			this.signaturePlaceholder2.TabIndex = 187;
			this.signaturePlaceholder2.Tag = "tbSignPlaceholder";
			this.signaturePlaceholder2.Visible = false;
			// 
			// Greek_ELOT_HD384_5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.signaturePlaceholder2);
			this.Controls.Add(this.signaturePlaceholder1);
			this.Controls.Add(this._pictSignature2);
			this.Controls.Add(this._pictSignature);
			this.Controls.Add(this.comboBoxEdit2);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.checkEdit0);
			this.Controls.Add(this.checkEdit1);
			this.Controls.Add(this.checkEdit2);
			this.Controls.Add(this.checkEdit3);
			this.Controls.Add(this.comboBoxEdit4);
			this.Controls.Add(this.comboBoxEdit5);
			this.Controls.Add(this.comboBoxEdit6);
			this.Controls.Add(this.comboBoxEdit7);
			this.Controls.Add(this.checkEdit8);
			this.Controls.Add(this.checkEdit9);
			this.Controls.Add(this.checkEdit10);
			this.Controls.Add(this.checkEdit11);
			this.Controls.Add(this.comboBoxEdit12);
			this.Controls.Add(this.comboBoxEdit13);
			this.Controls.Add(this.comboBoxEdit14);
			this.Controls.Add(this.comboBoxEdit15);
			this.Controls.Add(this.comboBoxEdit16);
			this.Controls.Add(this.comboBoxEdit17);
			this.Controls.Add(this.dateEdit18);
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
			this.Controls.Add(this.dateEdit29);
			this.Controls.Add(this.comboBoxEdit30);
			this.Controls.Add(this.comboBoxEdit31);
			this.Controls.Add(this.comboBoxEdit32);
			this.Controls.Add(this.dateEdit33);
			this.Controls.Add(this.dateEdit34);
			this.Controls.Add(this.comboBoxEdit35);
			this.Controls.Add(this.comboBoxEdit36);
			this.Controls.Add(this.comboBoxEdit37);
			this.Controls.Add(this.comboBoxEdit38);
			this.Controls.Add(this.comboBoxEdit39);
			this.Controls.Add(this.comboBoxEdit40);
			this.Controls.Add(this.comboBoxEdit41);
			this.Controls.Add(this.comboBoxEdit42);
			this.Controls.Add(this.comboBoxEdit43);
			this.Controls.Add(this.comboBoxEdit44);
			this.Controls.Add(this.comboBoxEdit45);
			this.Controls.Add(this.comboBoxEdit46);
			this.Controls.Add(this.comboBoxEdit47);
			this.Controls.Add(this.checkEdit48);
			this.Controls.Add(this.checkEdit49);
			this.Controls.Add(this.comboBoxEdit50);
			this.Controls.Add(this.comboBoxEdit51);
			this.Controls.Add(this.checkEdit52);
			this.Controls.Add(this.checkEdit53);
			this.Controls.Add(this.checkEdit54);
			this.Controls.Add(this.comboBoxEdit55);
			this.Controls.Add(this.comboBoxEdit56);
			this.Controls.Add(this.checkEdit57);
			this.Controls.Add(this.checkEdit58);
			this.Controls.Add(this.comboBoxEdit59);
			this.Controls.Add(this.comboBoxEdit60);
			this.Controls.Add(this.comboBoxEdit61);
			this.Controls.Add(this.comboBoxEdit62);
			this.Controls.Add(this.checkEdit63);
			this.Controls.Add(this.checkEdit64);
			this.Controls.Add(this.comboBoxEdit65);
			this.Controls.Add(this.comboBoxEdit66);
			this.Controls.Add(this.comboBoxEdit67);
			this.Controls.Add(this.comboBoxEdit68);
			this.Controls.Add(this.comboBoxEdit69);
			this.Controls.Add(this.comboBoxEdit70);
			this.Controls.Add(this.checkEdit71);
			this.Controls.Add(this.checkEdit72);
			this.Controls.Add(this.comboBoxEdit73);
			this.Controls.Add(this.comboBoxEdit74);
			this.Controls.Add(this.comboBoxEdit75);
			this.Controls.Add(this.dateEdit76);
			this.Controls.Add(this.comboBoxEdit77);
			this.Controls.Add(this.dateEdit78);
			this.Controls.Add(this.comboBoxEdit79);
			this.Name = "Greek_ELOT_HD384_5";
			((System.ComponentModel.ISupportInitialize)(this.checkEdit0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit16.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit17.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit18.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit18.Properties)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.dateEdit29.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit31.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit33.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit33.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit34.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit34.Properties)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.checkEdit48.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit49.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit50.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit51.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit52.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit53.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit54.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit55.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit56.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit57.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit58.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit59.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit60.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit61.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit62.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit63.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit64.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit65.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit66.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit67.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit68.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit69.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit70.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit71.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit72.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit73.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit74.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit75.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit76.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit76.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit77.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit78.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit78.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit79.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pictSignature2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder2.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Disposed only through Dispose(true).
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Check boxes have empty captions and NullStyle Unchecked, so an unset value is drawn as
		/// unchecked rather than indeterminate.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit checkEdit0;
		private DevExpress.XtraEditors.CheckEdit checkEdit1;
		private DevExpress.XtraEditors.CheckEdit checkEdit2;
		private DevExpress.XtraEditors.CheckEdit checkEdit3;
		/// <summary>
		/// Each combo box gets a Delete button in place of a drop-down arrow.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit7;
		private DevExpress.XtraEditors.CheckEdit checkEdit8;
		private DevExpress.XtraEditors.CheckEdit checkEdit9;
		private DevExpress.XtraEditors.CheckEdit checkEdit10;
		private DevExpress.XtraEditors.CheckEdit checkEdit11;
		/// <summary>
		/// Tab order does not follow field numbers: checkEdit8 is 8, comboBoxEdit12 is 9,
		/// checkEdit9 is 10, so focus moves across each row at y 761 to 835 before going down.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit12;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit13;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit14;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit15;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit16;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit17;
		/// <summary>
		/// Date editors start with a null EditValue, unlike the combo boxes.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dateEdit18;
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
		private DevExpress.XtraEditors.DateEdit dateEdit29;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit30;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit31;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit32;
		private DevExpress.XtraEditors.DateEdit dateEdit33;
		private DevExpress.XtraEditors.DateEdit dateEdit34;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit35;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit36;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit37;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit38;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit39;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit40;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit41;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit42;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit43;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit44;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit45;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit46;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit47;
		private DevExpress.XtraEditors.CheckEdit checkEdit48;
		private DevExpress.XtraEditors.CheckEdit checkEdit49;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit50;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit51;
		private DevExpress.XtraEditors.CheckEdit checkEdit52;
		private DevExpress.XtraEditors.CheckEdit checkEdit53;
		private DevExpress.XtraEditors.CheckEdit checkEdit54;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit55;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit56;
		private DevExpress.XtraEditors.CheckEdit checkEdit57;
		private DevExpress.XtraEditors.CheckEdit checkEdit58;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit59;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit60;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit61;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit62;
		private DevExpress.XtraEditors.CheckEdit checkEdit63;
		private DevExpress.XtraEditors.CheckEdit checkEdit64;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit65;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit66;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit67;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit68;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit69;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit70;
		private DevExpress.XtraEditors.CheckEdit checkEdit71;
		private DevExpress.XtraEditors.CheckEdit checkEdit72;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit73;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit74;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit75;
		private DevExpress.XtraEditors.DateEdit dateEdit76;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit77;
		private DevExpress.XtraEditors.DateEdit dateEdit78;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit79;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		/// <summary>
		/// These two sit beside the header labels, start at "0" and "92", and have TabStop false,
		/// so Tab never lands on them.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
		/// <summary>
		/// Both signature picture editors share Tag "1001" and use Squeeze sizing within 190 by 64
		/// pixels.
		/// </summary>
		private Reports.CustomControls.SignaturePictureEdit _pictSignature;
		private Reports.CustomControls.SignaturePictureEdit _pictSignature2;
		/// <summary>
		/// Both placeholders start hidden with a LightYellow background and share the Tag
		/// "tbSignPlaceholder".
		/// </summary>
		private Reports.CustomControls.SignaturePlaceholder signaturePlaceholder1;
		private Reports.CustomControls.SignaturePlaceholder signaturePlaceholder2;
	}
}
