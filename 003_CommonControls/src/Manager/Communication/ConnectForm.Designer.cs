namespace Manager.Communication
{
    partial class ConnectForm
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
            this.labelConnection = new DevExpress.XtraEditors.LabelControl();
            this.buttonRead = new DevExpress.XtraEditors.SimpleButton();
            this.labelInstrument = new DevExpress.XtraEditors.LabelControl();
            this.buttonDownloadProject = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUploadProject = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUploadAutotests = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDownloadLogs = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDownloadDelta = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUploadDelta = new DevExpress.XtraEditors.SimpleButton();
            this.listProjects = new System.Windows.Forms.ListView();
            this.groupAutotests = new System.Windows.Forms.GroupBox();
            this.listAutotests = new System.Windows.Forms.ListView();
            this.buttonDeleteAutotests = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDownloadAutotest = new DevExpress.XtraEditors.SimpleButton();
            this.buttonInstrumentInfo = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelConnection
            // 
            this.labelConnection.Location = new System.Drawing.Point(12, 12);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(300, 16);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(12, 34);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(180, 26);
            this.buttonRead.Text = "Read instrument";
            // 
            // labelInstrument
            // 
            this.labelInstrument.Location = new System.Drawing.Point(12, 68);
            this.labelInstrument.Name = "labelInstrument";
            this.labelInstrument.Size = new System.Drawing.Size(300, 72);
            // 
            // buttonDownloadProject
            // 
            this.buttonDownloadProject.Location = new System.Drawing.Point(12, 150);
            this.buttonDownloadProject.Name = "buttonDownloadProject";
            this.buttonDownloadProject.Size = new System.Drawing.Size(180, 26);
            this.buttonDownloadProject.Text = "Download project";
            // 
            // buttonUploadProject
            // 
            this.buttonUploadProject.Location = new System.Drawing.Point(12, 182);
            this.buttonUploadProject.Name = "buttonUploadProject";
            this.buttonUploadProject.Size = new System.Drawing.Size(180, 26);
            this.buttonUploadProject.Text = "Upload projects";
            // 
            // buttonUploadAutotests
            // 
            this.buttonUploadAutotests.Location = new System.Drawing.Point(12, 214);
            this.buttonUploadAutotests.Name = "buttonUploadAutotests";
            this.buttonUploadAutotests.Size = new System.Drawing.Size(180, 26);
            this.buttonUploadAutotests.Text = "Upload autotests";
            // 
            // buttonDownloadLogs
            // 
            this.buttonDownloadLogs.Location = new System.Drawing.Point(12, 246);
            this.buttonDownloadLogs.Name = "buttonDownloadLogs";
            this.buttonDownloadLogs.Size = new System.Drawing.Size(180, 26);
            this.buttonDownloadLogs.Text = "Download logs";
            // 
            // buttonDownloadDelta
            // 
            this.buttonDownloadDelta.Location = new System.Drawing.Point(12, 278);
            this.buttonDownloadDelta.Name = "buttonDownloadDelta";
            this.buttonDownloadDelta.Size = new System.Drawing.Size(180, 26);
            this.buttonDownloadDelta.Text = "Download delta autotests";
            // 
            // buttonUploadDelta
            // 
            this.buttonUploadDelta.Location = new System.Drawing.Point(12, 310);
            this.buttonUploadDelta.Name = "buttonUploadDelta";
            this.buttonUploadDelta.Size = new System.Drawing.Size(180, 26);
            this.buttonUploadDelta.Text = "Upload delta autotests";
            // 
            // listProjects
            // 
            this.listProjects.Location = new System.Drawing.Point(210, 34);
            this.listProjects.Name = "listProjects";
            this.listProjects.Size = new System.Drawing.Size(260, 106);
            this.listProjects.View = System.Windows.Forms.View.List;
            // 
            // groupAutotests
            // 
            this.groupAutotests.Controls.Add(this.listAutotests);
            this.groupAutotests.Controls.Add(this.buttonDeleteAutotests);
            this.groupAutotests.Controls.Add(this.buttonDownloadAutotest);
            this.groupAutotests.Location = new System.Drawing.Point(210, 150);
            this.groupAutotests.Name = "groupAutotests";
            this.groupAutotests.Size = new System.Drawing.Size(260, 218);
            this.groupAutotests.Text = "Autotests on the instrument";
            // 
            // listAutotests
            // 
            this.listAutotests.Location = new System.Drawing.Point(8, 20);
            this.listAutotests.Name = "listAutotests";
            this.listAutotests.Size = new System.Drawing.Size(244, 156);
            this.listAutotests.View = System.Windows.Forms.View.List;
            // 
            // buttonDeleteAutotests
            // 
            this.buttonDeleteAutotests.Location = new System.Drawing.Point(8, 184);
            this.buttonDeleteAutotests.Name = "buttonDeleteAutotests";
            this.buttonDeleteAutotests.Size = new System.Drawing.Size(120, 26);
            this.buttonDeleteAutotests.Text = "Delete";
            // 
            // buttonDownloadAutotest
            // 
            this.buttonDownloadAutotest.Location = new System.Drawing.Point(132, 184);
            this.buttonDownloadAutotest.Name = "buttonDownloadAutotest";
            this.buttonDownloadAutotest.Size = new System.Drawing.Size(120, 26);
            this.buttonDownloadAutotest.Text = "Download";
            // 
            // buttonInstrumentInfo
            // 
            this.buttonInstrumentInfo.Enabled = false;
            this.buttonInstrumentInfo.Location = new System.Drawing.Point(12, 342);
            this.buttonInstrumentInfo.Name = "buttonInstrumentInfo";
            this.buttonInstrumentInfo.Size = new System.Drawing.Size(180, 26);
            this.buttonInstrumentInfo.Text = "Instrument info";
            // 
            // ConnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 384);
            this.Controls.Add(this.labelConnection);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.labelInstrument);
            this.Controls.Add(this.buttonDownloadProject);
            this.Controls.Add(this.buttonUploadProject);
            this.Controls.Add(this.buttonUploadAutotests);
            this.Controls.Add(this.buttonDownloadLogs);
            this.Controls.Add(this.buttonDownloadDelta);
            this.Controls.Add(this.buttonUploadDelta);
            this.Controls.Add(this.listProjects);
            this.Controls.Add(this.groupAutotests);
            this.Controls.Add(this.buttonInstrumentInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instrument";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelConnection;
        private DevExpress.XtraEditors.SimpleButton buttonRead;
        private DevExpress.XtraEditors.LabelControl labelInstrument;
        private DevExpress.XtraEditors.SimpleButton buttonDownloadProject;
        private DevExpress.XtraEditors.SimpleButton buttonUploadProject;
        private DevExpress.XtraEditors.SimpleButton buttonUploadAutotests;
        private DevExpress.XtraEditors.SimpleButton buttonDownloadLogs;
        private DevExpress.XtraEditors.SimpleButton buttonDownloadDelta;
        private DevExpress.XtraEditors.SimpleButton buttonUploadDelta;
        private System.Windows.Forms.ListView listProjects;
        private System.Windows.Forms.GroupBox groupAutotests;
        private System.Windows.Forms.ListView listAutotests;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteAutotests;
        private DevExpress.XtraEditors.SimpleButton buttonDownloadAutotest;
        private DevExpress.XtraEditors.SimpleButton buttonInstrumentInfo;
    }
}
