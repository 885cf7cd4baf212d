namespace Manager.Communication
{
    partial class CommunicationDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listSteps = new System.Windows.Forms.ListView();
            this.columnStep = new System.Windows.Forms.ColumnHeader();
            this.columnState = new System.Windows.Forms.ColumnHeader();
            this.labelProgress = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelResult = new DevExpress.XtraEditors.LabelControl();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listSteps
            // 
            this.listSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStep,
            this.columnState});
            this.listSteps.FullRowSelect = true;
            this.listSteps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listSteps.Location = new System.Drawing.Point(12, 12);
            this.listSteps.Name = "listSteps";
            this.listSteps.Size = new System.Drawing.Size(440, 150);
            this.listSteps.View = System.Windows.Forms.View.Details;
            this.columnStep.Text = "Step";
            this.columnStep.Width = 280;
            this.columnState.Text = "State";
            this.columnState.Width = 150;
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(12, 170);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(440, 16);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 190);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(440, 18);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = false;
            this.labelResult.Location = new System.Drawing.Point(12, 216);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(440, 56);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(372, 280);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 26);
            this.buttonClose.Text = "OK";
            // 
            // CommunicationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 318);
            this.Controls.Add(this.listSteps);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instrument";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listSteps;
        private System.Windows.Forms.ColumnHeader columnStep;
        private System.Windows.Forms.ColumnHeader columnState;
        private DevExpress.XtraEditors.LabelControl labelProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        private DevExpress.XtraEditors.LabelControl labelResult;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
