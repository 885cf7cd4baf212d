namespace Manager.Autotests
{
    partial class InspectionControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectionControl));
            this.SuspendLayout();
            // 
            // InspectionControl
            // 
            this.AllowDrag = false;
            this.AllowDrop = true;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("InspectionControl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Name = "InspectionControl";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CommandControl_MouseUp);
            this.Resize += new System.EventHandler(this.CommandControl_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
