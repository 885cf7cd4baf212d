using System.Windows.Forms;

namespace Reports.EVS {
    partial class EVSE_3 {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit0;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.PictureEdit _pictLogo;
        private DevExpress.XtraRichEdit.RichEditControl richEditControl2;
        private DevExpress.XtraRichEdit.RichEditControl richEditControl1;
        private Reports.CustomControls.SignaturePictureEdit _pictSignature;
        private Reports.CustomControls.SignaturePlaceholder signaturePlaceholder1;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVSE_3));
            this.comboBoxEdit0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this._pictLogo = new DevExpress.XtraEditors.PictureEdit();
            this.richEditControl2 = new DevExpress.XtraRichEdit.RichEditControl();
            this.richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            this._pictSignature = new Reports.CustomControls.SignaturePictureEdit();
            this.signaturePlaceholder1 = new Reports.CustomControls.SignaturePlaceholder();

            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).BeginInit();
            this.SuspendLayout();

            //
            // comboBoxEdit0
            //
            resources.ApplyResources(this.comboBoxEdit0, "comboBoxEdit0");
            this.comboBoxEdit0.Name = "comboBoxEdit0";
            this.comboBoxEdit0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit0.Properties.Buttons")) });
            this.comboBoxEdit0.Tag = "0";
            //
            // comboBoxEdit1
            //
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit1.Properties.Buttons")) });
            this.comboBoxEdit1.Tag = "1";
            //
            // comboBoxEdit2
            //
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit2.Properties.Buttons")) });
            this.comboBoxEdit2.Tag = "2";
            //
            // comboBoxEdit4
            //
            resources.ApplyResources(this.comboBoxEdit4, "comboBoxEdit4");
            this.comboBoxEdit4.Name = "comboBoxEdit4";
            this.comboBoxEdit4.Properties.AutoHeight = (bool)(resources.GetObject("comboBoxEdit4.Properties.AutoHeight")); 
            this.comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit4.Properties.Buttons")) });
            this.comboBoxEdit4.Tag = "4";
            //
            // _pictLogo
            //
            this._pictLogo.Cursor = Cursors.Default;
            resources.ApplyResources(this._pictLogo, "_pictLogo");
            this._pictLogo.Name = "_pictLogo";
            this._pictLogo.Properties.AllowFocused = false;
            this._pictLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._pictLogo.Properties.ShowMenu = false;
            this._pictLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this._pictLogo.Tag = "3";
            //
            // richEditControl2
            //
            this.richEditControl2.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControl2.Appearance.Text.Font = (System.Drawing.Font)(resources.GetObject("richEditControl2.Appearance.Text.Font"));
            this.richEditControl2.Appearance.Text.Options.UseFont = true;
            this.richEditControl2.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            resources.ApplyResources(this.richEditControl2, "richEditControl2");
            this.richEditControl2.Name = "richEditControl2";
            this.richEditControl2.Tag = "73";
            this.richEditControl2.MouseWheel += new MouseEventHandler(this.richEditControl2_MouseWheel);
            //
            // richEditControl1
            //
            this.richEditControl1.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControl1.Appearance.Text.Font = (System.Drawing.Font)(resources.GetObject("richEditControl1.Appearance.Text.Font"));
            this.richEditControl1.Appearance.Text.Options.UseFont = true;
            this.richEditControl1.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            resources.ApplyResources(this.richEditControl1, "richEditControl1");
            this.richEditControl1.Name = "richEditControl1";
            this.richEditControl1.Tag = "72";
            this.richEditControl1.MouseWheel += new MouseEventHandler(this.richEditControl1_MouseWheel);
            //
            // _pictSignature
            //
            this._pictSignature.Cursor = Cursors.Default;
            resources.ApplyResources(this._pictSignature, "_pictSignature");
            this._pictSignature.Name = "_pictSignature";
            this._pictSignature.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this._pictSignature.Tag = "1001";
            
            //
            // signaturePlaceholder1
            //
            resources.ApplyResources(this.signaturePlaceholder1, "signaturePlaceholder1");
            this.signaturePlaceholder1.Name = "signaturePlaceholder1";
            this.signaturePlaceholder1.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
            this.signaturePlaceholder1.Tag = "tbSignPlaceholder";
            //
            // EVSE_3
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.signaturePlaceholder1);
            this.Controls.Add(this.richEditControl1);
            this.Controls.Add(this.richEditControl2);
            this.Controls.Add(this._pictLogo);
            this.Controls.Add(this.comboBoxEdit0);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.comboBoxEdit2);
            this.Controls.Add(this.comboBoxEdit4);
            this.Controls.Add(this._pictSignature);
            this.Name = "EVSE_3";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictSignature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signaturePlaceholder1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
