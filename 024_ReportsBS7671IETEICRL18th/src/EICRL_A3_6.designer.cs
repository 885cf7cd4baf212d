using System.Collections.Generic;
using System.Windows.Forms;
namespace Reports.BS7671.IET.EICRL_18th
{
    public partial class EICRL_A3_6
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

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
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit39;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit40;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit69;
        private DevExpress.XtraEditors.DateEdit dateEdit70;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit48;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit50;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit52;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit54;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit56;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit58;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit60;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit62;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit64;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit66;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit10;
        private Reports.CustomControls.SignaturePictureEdit _pictSignature;
        private Reports.CustomControls.SignaturePlaceholder signaturePlaceholder1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EICRL_A3_6));
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit5 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit7 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit9 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit11 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit13 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit15 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit17 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit19 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit21 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit23 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit25 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit27 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit29 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit31 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit35 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit39 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit40 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit69 = new DevExpress.XtraEditors.ComboBoxEdit();
            dateEdit70 = new DevExpress.XtraEditors.DateEdit();
            comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit48 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit50 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit52 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit54 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit56 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit58 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit60 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit62 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit64 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit66 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit6 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit8 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit10 = new DevExpress.XtraEditors.ComboBoxEdit();
            _pictSignature = new CustomControls.SignaturePictureEdit();
            signaturePlaceholder1 = new CustomControls.SignaturePlaceholder();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit9.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit15.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit17.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit19.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit21.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit23.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit25.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit27.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit29.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit31.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit33.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit35.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit39.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit40.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit69.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit70.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit70.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit48.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit50.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit52.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit54.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit56.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit58.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit60.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit62.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit64.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit66.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pictSignature.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)signaturePlaceholder1.Properties).BeginInit();
            SuspendLayout();
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(comboBoxEdit1, "comboBoxEdit1");
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit1.Properties.Appearance.Font");
            comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit1.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit1.Properties.AutoHeight");
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit1.Properties.Buttons")) });
            comboBoxEdit1.Tag = "732";
            // 
            // comboBoxEdit3
            // 
            resources.ApplyResources(comboBoxEdit3, "comboBoxEdit3");
            comboBoxEdit3.Name = "comboBoxEdit3";
            comboBoxEdit3.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit3.Properties.Appearance.Font");
            comboBoxEdit3.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit3.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit3.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit3.Properties.AutoHeight");
            comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit3.Properties.Buttons")) });
            comboBoxEdit3.Tag = "734";
            // 
            // comboBoxEdit5
            // 
            resources.ApplyResources(comboBoxEdit5, "comboBoxEdit5");
            comboBoxEdit5.Name = "comboBoxEdit5";
            comboBoxEdit5.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit5.Properties.Appearance.Font");
            comboBoxEdit5.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit5.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit5.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit5.Properties.AutoHeight");
            comboBoxEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit5.Properties.Buttons")) });
            comboBoxEdit5.Tag = "736";
            // 
            // comboBoxEdit7
            // 
            resources.ApplyResources(comboBoxEdit7, "comboBoxEdit7");
            comboBoxEdit7.Name = "comboBoxEdit7";
            comboBoxEdit7.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit7.Properties.Appearance.Font");
            comboBoxEdit7.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit7.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit7.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit7.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit7.Properties.AutoHeight");
            comboBoxEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit7.Properties.Buttons")) });
            comboBoxEdit7.Tag = "738";
            // 
            // comboBoxEdit9
            // 
            resources.ApplyResources(comboBoxEdit9, "comboBoxEdit9");
            comboBoxEdit9.Name = "comboBoxEdit9";
            comboBoxEdit9.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit9.Properties.Appearance.Font");
            comboBoxEdit9.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit9.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit9.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit9.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit9.Properties.AutoHeight");
            comboBoxEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit9.Properties.Buttons")) });
            comboBoxEdit9.Tag = "740";
            // 
            // comboBoxEdit11
            // 
            resources.ApplyResources(comboBoxEdit11, "comboBoxEdit11");
            comboBoxEdit11.Name = "comboBoxEdit11";
            comboBoxEdit11.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit11.Properties.Appearance.Font");
            comboBoxEdit11.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit11.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit11.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit11.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit11.Properties.AutoHeight");
            comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit11.Properties.Buttons")) });
            comboBoxEdit11.Tag = "742";
            // 
            // comboBoxEdit13
            // 
            resources.ApplyResources(comboBoxEdit13, "comboBoxEdit13");
            comboBoxEdit13.Name = "comboBoxEdit13";
            comboBoxEdit13.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit13.Properties.Appearance.Font");
            comboBoxEdit13.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit13.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit13.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit13.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit13.Properties.AutoHeight");
            comboBoxEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit13.Properties.Buttons")) });
            comboBoxEdit13.Tag = "744";
            // 
            // comboBoxEdit15
            // 
            resources.ApplyResources(comboBoxEdit15, "comboBoxEdit15");
            comboBoxEdit15.Name = "comboBoxEdit15";
            comboBoxEdit15.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit15.Properties.Appearance.Font");
            comboBoxEdit15.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit15.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit15.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit15.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit15.Properties.AutoHeight");
            comboBoxEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit15.Properties.Buttons")) });
            comboBoxEdit15.Tag = "746";
            // 
            // comboBoxEdit17
            // 
            resources.ApplyResources(comboBoxEdit17, "comboBoxEdit17");
            comboBoxEdit17.Name = "comboBoxEdit17";
            comboBoxEdit17.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit17.Properties.Appearance.Font");
            comboBoxEdit17.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit17.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit17.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit17.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit17.Properties.AutoHeight");
            comboBoxEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit17.Properties.Buttons")) });
            comboBoxEdit17.Tag = "748";
            // 
            // comboBoxEdit19
            // 
            resources.ApplyResources(comboBoxEdit19, "comboBoxEdit19");
            comboBoxEdit19.Name = "comboBoxEdit19";
            comboBoxEdit19.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit19.Properties.Appearance.Font");
            comboBoxEdit19.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit19.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit19.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit19.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit19.Properties.AutoHeight");
            comboBoxEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit19.Properties.Buttons")) });
            comboBoxEdit19.Tag = "750";
            // 
            // comboBoxEdit21
            // 
            resources.ApplyResources(comboBoxEdit21, "comboBoxEdit21");
            comboBoxEdit21.Name = "comboBoxEdit21";
            comboBoxEdit21.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit21.Properties.Appearance.Font");
            comboBoxEdit21.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit21.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit21.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit21.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit21.Properties.AutoHeight");
            comboBoxEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit21.Properties.Buttons")) });
            comboBoxEdit21.Tag = "752";
            // 
            // comboBoxEdit23
            // 
            resources.ApplyResources(comboBoxEdit23, "comboBoxEdit23");
            comboBoxEdit23.Name = "comboBoxEdit23";
            comboBoxEdit23.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit23.Properties.Appearance.Font");
            comboBoxEdit23.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit23.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit23.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit23.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit23.Properties.AutoHeight");
            comboBoxEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit23.Properties.Buttons")) });
            comboBoxEdit23.Tag = "754";
            // 
            // comboBoxEdit25
            // 
            resources.ApplyResources(comboBoxEdit25, "comboBoxEdit25");
            comboBoxEdit25.Name = "comboBoxEdit25";
            comboBoxEdit25.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit25.Properties.Appearance.Font");
            comboBoxEdit25.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit25.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit25.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit25.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit25.Properties.AutoHeight");
            comboBoxEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit25.Properties.Buttons")) });
            comboBoxEdit25.Tag = "756";
            // 
            // comboBoxEdit27
            // 
            resources.ApplyResources(comboBoxEdit27, "comboBoxEdit27");
            comboBoxEdit27.Name = "comboBoxEdit27";
            comboBoxEdit27.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit27.Properties.Appearance.Font");
            comboBoxEdit27.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit27.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit27.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit27.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit27.Properties.AutoHeight");
            comboBoxEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit27.Properties.Buttons")) });
            comboBoxEdit27.Tag = "758";
            // 
            // comboBoxEdit29
            // 
            resources.ApplyResources(comboBoxEdit29, "comboBoxEdit29");
            comboBoxEdit29.Name = "comboBoxEdit29";
            comboBoxEdit29.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit29.Properties.Appearance.Font");
            comboBoxEdit29.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit29.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit29.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit29.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit29.Properties.AutoHeight");
            comboBoxEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit29.Properties.Buttons")) });
            comboBoxEdit29.Tag = "760";
            // 
            // comboBoxEdit31
            // 
            resources.ApplyResources(comboBoxEdit31, "comboBoxEdit31");
            comboBoxEdit31.Name = "comboBoxEdit31";
            comboBoxEdit31.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit31.Properties.Appearance.Font");
            comboBoxEdit31.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit31.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit31.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit31.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit31.Properties.AutoHeight");
            comboBoxEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit31.Properties.Buttons")) });
            comboBoxEdit31.Tag = "762";
            // 
            // comboBoxEdit33
            // 
            resources.ApplyResources(comboBoxEdit33, "comboBoxEdit33");
            comboBoxEdit33.Name = "comboBoxEdit33";
            comboBoxEdit33.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit33.Properties.Appearance.Font");
            comboBoxEdit33.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit33.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit33.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit33.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit33.Properties.AutoHeight");
            comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit33.Properties.Buttons")) });
            comboBoxEdit33.Tag = "764";
            // 
            // comboBoxEdit35
            // 
            resources.ApplyResources(comboBoxEdit35, "comboBoxEdit35");
            comboBoxEdit35.Name = "comboBoxEdit35";
            comboBoxEdit35.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit35.Properties.Appearance.Font");
            comboBoxEdit35.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit35.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit35.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit35.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit35.Properties.AutoHeight");
            comboBoxEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit35.Properties.Buttons")) });
            comboBoxEdit35.Tag = "766";
            // 
            // comboBoxEdit39
            // 
            resources.ApplyResources(comboBoxEdit39, "comboBoxEdit39");
            comboBoxEdit39.Name = "comboBoxEdit39";
            comboBoxEdit39.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit39.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit39.Properties.AutoHeight");
            comboBoxEdit39.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit39.Properties.Buttons")) });
            comboBoxEdit39.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            comboBoxEdit39.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            comboBoxEdit39.TabStop = false;
            comboBoxEdit39.Tag = "44";
            // 
            // comboBoxEdit40
            // 
            resources.ApplyResources(comboBoxEdit40, "comboBoxEdit40");
            comboBoxEdit40.Name = "comboBoxEdit40";
            comboBoxEdit40.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit40.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit40.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            comboBoxEdit40.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit40.Properties.AutoHeight");
            comboBoxEdit40.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit40.Properties.Buttons")) });
            comboBoxEdit40.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            comboBoxEdit40.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            comboBoxEdit40.TabStop = false;
            comboBoxEdit40.Tag = "45";
            // 
            // comboBoxEdit69
            // 
            resources.ApplyResources(comboBoxEdit69, "comboBoxEdit69");
            comboBoxEdit69.Name = "comboBoxEdit69";
            comboBoxEdit69.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit69.Properties.Appearance.Font");
            comboBoxEdit69.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit69.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit69.Properties.AutoHeight");
            comboBoxEdit69.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit69.Properties.Buttons")) });
            comboBoxEdit69.Tag = "768";
            // 
            // dateEdit70
            // 
            resources.ApplyResources(dateEdit70, "dateEdit70");
            dateEdit70.Name = "dateEdit70";
            dateEdit70.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("dateEdit70.Properties.Appearance.Font");
            dateEdit70.Properties.Appearance.Options.UseFont = true;
            dateEdit70.Properties.AutoHeight = (bool)resources.GetObject("dateEdit70.Properties.AutoHeight");
            dateEdit70.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEdit70.Properties.Buttons")) });
            dateEdit70.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEdit70.Tag = "769";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(comboBoxEdit2, "comboBoxEdit2");
            comboBoxEdit2.Name = "comboBoxEdit2";
            comboBoxEdit2.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit2.Properties.Appearance.Font");
            comboBoxEdit2.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit2.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit2.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit2.Properties.AutoHeight");
            comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit2.Properties.Buttons")) });
            comboBoxEdit2.Tag = "781";
            // 
            // comboBoxEdit48
            // 
            resources.ApplyResources(comboBoxEdit48, "comboBoxEdit48");
            comboBoxEdit48.Name = "comboBoxEdit48";
            comboBoxEdit48.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit48.Properties.Appearance.Font");
            comboBoxEdit48.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit48.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit48.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit48.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit48.Properties.AutoHeight");
            comboBoxEdit48.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit48.Properties.Buttons")) });
            comboBoxEdit48.Tag = "782";
            // 
            // comboBoxEdit50
            // 
            resources.ApplyResources(comboBoxEdit50, "comboBoxEdit50");
            comboBoxEdit50.Name = "comboBoxEdit50";
            comboBoxEdit50.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit50.Properties.Appearance.Font");
            comboBoxEdit50.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit50.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit50.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit50.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit50.Properties.AutoHeight");
            comboBoxEdit50.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit50.Properties.Buttons")) });
            comboBoxEdit50.Tag = "714";
            // 
            // comboBoxEdit52
            // 
            resources.ApplyResources(comboBoxEdit52, "comboBoxEdit52");
            comboBoxEdit52.Name = "comboBoxEdit52";
            comboBoxEdit52.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit52.Properties.Appearance.Font");
            comboBoxEdit52.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit52.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit52.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit52.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit52.Properties.AutoHeight");
            comboBoxEdit52.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit52.Properties.Buttons")) });
            comboBoxEdit52.Tag = "716";
            // 
            // comboBoxEdit54
            // 
            resources.ApplyResources(comboBoxEdit54, "comboBoxEdit54");
            comboBoxEdit54.Name = "comboBoxEdit54";
            comboBoxEdit54.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit54.Properties.Appearance.Font");
            comboBoxEdit54.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit54.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit54.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit54.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit54.Properties.AutoHeight");
            comboBoxEdit54.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit54.Properties.Buttons")) });
            comboBoxEdit54.Tag = "718";
            // 
            // comboBoxEdit56
            // 
            resources.ApplyResources(comboBoxEdit56, "comboBoxEdit56");
            comboBoxEdit56.Name = "comboBoxEdit56";
            comboBoxEdit56.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit56.Properties.Appearance.Font");
            comboBoxEdit56.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit56.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit56.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit56.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit56.Properties.AutoHeight");
            comboBoxEdit56.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit56.Properties.Buttons")) });
            comboBoxEdit56.Tag = "720";
            // 
            // comboBoxEdit58
            // 
            resources.ApplyResources(comboBoxEdit58, "comboBoxEdit58");
            comboBoxEdit58.Name = "comboBoxEdit58";
            comboBoxEdit58.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit58.Properties.Appearance.Font");
            comboBoxEdit58.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit58.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit58.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit58.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit58.Properties.AutoHeight");
            comboBoxEdit58.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit58.Properties.Buttons")) });
            comboBoxEdit58.Tag = "722";
            // 
            // comboBoxEdit60
            // 
            resources.ApplyResources(comboBoxEdit60, "comboBoxEdit60");
            comboBoxEdit60.Name = "comboBoxEdit60";
            comboBoxEdit60.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit60.Properties.Appearance.Font");
            comboBoxEdit60.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit60.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit60.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit60.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit60.Properties.AutoHeight");
            comboBoxEdit60.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit60.Properties.Buttons")) });
            comboBoxEdit60.Tag = "724";
            // 
            // comboBoxEdit62
            // 
            resources.ApplyResources(comboBoxEdit62, "comboBoxEdit62");
            comboBoxEdit62.Name = "comboBoxEdit62";
            comboBoxEdit62.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit62.Properties.Appearance.Font");
            comboBoxEdit62.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit62.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit62.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit62.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit62.Properties.AutoHeight");
            comboBoxEdit62.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit62.Properties.Buttons")) });
            comboBoxEdit62.Tag = "726";
            // 
            // comboBoxEdit64
            // 
            resources.ApplyResources(comboBoxEdit64, "comboBoxEdit64");
            comboBoxEdit64.Name = "comboBoxEdit64";
            comboBoxEdit64.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit64.Properties.Appearance.Font");
            comboBoxEdit64.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit64.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit64.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit64.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit64.Properties.AutoHeight");
            comboBoxEdit64.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit64.Properties.Buttons")) });
            comboBoxEdit64.Tag = "728";
            // 
            // comboBoxEdit66
            // 
            resources.ApplyResources(comboBoxEdit66, "comboBoxEdit66");
            comboBoxEdit66.Name = "comboBoxEdit66";
            comboBoxEdit66.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit66.Properties.Appearance.Font");
            comboBoxEdit66.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit66.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit66.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit66.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit66.Properties.AutoHeight");
            comboBoxEdit66.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit66.Properties.Buttons")) });
            comboBoxEdit66.Tag = "730";
            // 
            // comboBoxEdit4
            // 
            resources.ApplyResources(comboBoxEdit4, "comboBoxEdit4");
            comboBoxEdit4.Name = "comboBoxEdit4";
            comboBoxEdit4.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit4.Properties.Appearance.Font");
            comboBoxEdit4.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit4.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit4.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit4.Properties.AutoHeight");
            comboBoxEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit4.Properties.Buttons")) });
            comboBoxEdit4.Tag = "712";
            // 
            // comboBoxEdit6
            // 
            resources.ApplyResources(comboBoxEdit6, "comboBoxEdit6");
            comboBoxEdit6.Name = "comboBoxEdit6";
            comboBoxEdit6.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit6.Properties.Appearance.Font");
            comboBoxEdit6.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit6.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit6.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit6.Properties.AutoHeight");
            comboBoxEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit6.Properties.Buttons")) });
            comboBoxEdit6.Tag = "783";
            // 
            // comboBoxEdit8
            // 
            resources.ApplyResources(comboBoxEdit8, "comboBoxEdit8");
            comboBoxEdit8.Name = "comboBoxEdit8";
            comboBoxEdit8.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit8.Properties.Appearance.Font");
            comboBoxEdit8.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit8.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit8.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit8.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit8.Properties.AutoHeight");
            comboBoxEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit8.Properties.Buttons")) });
            comboBoxEdit8.Tag = "784";
            // 
            // comboBoxEdit10
            // 
            resources.ApplyResources(comboBoxEdit10, "comboBoxEdit10");
            comboBoxEdit10.Name = "comboBoxEdit10";
            comboBoxEdit10.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("comboBoxEdit10.Properties.Appearance.Font");
            comboBoxEdit10.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit10.Properties.Appearance.Options.UseTextOptions = true;
            comboBoxEdit10.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            comboBoxEdit10.Properties.AutoHeight = (bool)resources.GetObject("comboBoxEdit10.Properties.AutoHeight");
            comboBoxEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit10.Properties.Buttons")) });
            comboBoxEdit10.Tag = "785";
            // 
            // _pictSignature
            // 
            _pictSignature.Cursor = Cursors.Default;
            resources.ApplyResources(_pictSignature, "_pictSignature");
            _pictSignature.Name = "_pictSignature";
            _pictSignature.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            _pictSignature.Tag = "1001";
            // 
            // signaturePlaceholder1
            // 
            resources.ApplyResources(signaturePlaceholder1, "signaturePlaceholder1");
            signaturePlaceholder1.Name = "signaturePlaceholder1";
            signaturePlaceholder1.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            signaturePlaceholder1.Properties.Appearance.Options.UseBackColor = true;
            signaturePlaceholder1.Tag = "tbSignPlaceholder";
            // 
            // EICRL_A3_6
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(signaturePlaceholder1);
            Controls.Add(_pictSignature);
            Controls.Add(comboBoxEdit10);
            Controls.Add(comboBoxEdit8);
            Controls.Add(comboBoxEdit6);
            Controls.Add(comboBoxEdit4);
            Controls.Add(comboBoxEdit48);
            Controls.Add(comboBoxEdit50);
            Controls.Add(comboBoxEdit52);
            Controls.Add(comboBoxEdit54);
            Controls.Add(comboBoxEdit56);
            Controls.Add(comboBoxEdit58);
            Controls.Add(comboBoxEdit60);
            Controls.Add(comboBoxEdit62);
            Controls.Add(comboBoxEdit64);
            Controls.Add(comboBoxEdit66);
            Controls.Add(comboBoxEdit2);
            Controls.Add(comboBoxEdit69);
            Controls.Add(dateEdit70);
            Controls.Add(comboBoxEdit1);
            Controls.Add(comboBoxEdit3);
            Controls.Add(comboBoxEdit5);
            Controls.Add(comboBoxEdit7);
            Controls.Add(comboBoxEdit9);
            Controls.Add(comboBoxEdit11);
            Controls.Add(comboBoxEdit13);
            Controls.Add(comboBoxEdit15);
            Controls.Add(comboBoxEdit17);
            Controls.Add(comboBoxEdit19);
            Controls.Add(comboBoxEdit21);
            Controls.Add(comboBoxEdit23);
            Controls.Add(comboBoxEdit25);
            Controls.Add(comboBoxEdit27);
            Controls.Add(comboBoxEdit29);
            Controls.Add(comboBoxEdit31);
            Controls.Add(comboBoxEdit33);
            Controls.Add(comboBoxEdit35);
            Controls.Add(comboBoxEdit39);
            Controls.Add(comboBoxEdit40);
            Name = "EICRL_A3_6";
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit9.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit15.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit17.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit19.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit21.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit23.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit25.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit27.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit29.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit31.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit33.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit35.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit39.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit40.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit69.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit70.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit70.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit48.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit50.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit52.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit54.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit56.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit58.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit60.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit62.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit64.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit66.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit8.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pictSignature.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)signaturePlaceholder1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
