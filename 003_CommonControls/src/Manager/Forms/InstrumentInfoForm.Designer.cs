namespace Manager.Forms;

partial class InstrumentInfoForm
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstrumentInfoForm));
        this.propGridInstrumentInfo = new DevExpress.XtraVerticalGrid.PropertyGridControl();
        this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
        this.labelControlUpdateStatus = new DevExpress.XtraEditors.LabelControl();
        this.hyperLinkEditUpdateAction = new DevExpress.XtraEditors.HyperLinkEdit();
        this.hyperLinkEditViewReleaseNotes = new DevExpress.XtraEditors.HyperLinkEdit();
        ((System.ComponentModel.ISupportInitialize)(this.propGridInstrumentInfo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUpdateAction.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditViewReleaseNotes.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // propGridInstrumentInfo
        // 
        this.propGridInstrumentInfo.Cursor = System.Windows.Forms.Cursors.Default;
        resources.ApplyResources(this.propGridInstrumentInfo, "propGridInstrumentInfo");
        this.propGridInstrumentInfo.Name = "propGridInstrumentInfo";
        this.propGridInstrumentInfo.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
        this.propGridInstrumentInfo.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
        this.propGridInstrumentInfo.OptionsView.ShowRootCategories = false;
        this.propGridInstrumentInfo.CustomPropertyDescriptors += new DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventHandler(this.propGridInstrumentInfo_CustomPropertyDescriptors);
        // 
        // buttonClose
        // 
        resources.ApplyResources(this.buttonClose, "buttonClose");
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Click += new System.EventHandler(this.OnButtonCloseClick);
        // 
        // labelControlUpdateStatus
        // 
        this.labelControlUpdateStatus.AllowHtmlString = true;
        this.labelControlUpdateStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlUpdateStatus.Appearance.Font")));
        this.labelControlUpdateStatus.Appearance.Options.UseFont = true;
        resources.ApplyResources(this.labelControlUpdateStatus, "labelControlUpdateStatus");
        this.labelControlUpdateStatus.Name = "labelControlUpdateStatus";
        // 
        // hyperLinkEditUpdateAction
        // 
        resources.ApplyResources(this.hyperLinkEditUpdateAction, "hyperLinkEditUpdateAction");
        this.hyperLinkEditUpdateAction.Name = "hyperLinkEditUpdateAction";
        this.hyperLinkEditUpdateAction.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.hyperLinkEditUpdateAction.Properties.Appearance.Options.UseBackColor = true;
        this.hyperLinkEditUpdateAction.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.hyperLinkEditUpdateAction.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.OnHyperLinkEditUpdateActionOpenLink);
        // 
        // hyperLinkEditViewReleaseNotes
        // 
        resources.ApplyResources(this.hyperLinkEditViewReleaseNotes, "hyperLinkEditViewReleaseNotes");
        this.hyperLinkEditViewReleaseNotes.Name = "hyperLinkEditViewReleaseNotes";
        this.hyperLinkEditViewReleaseNotes.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.hyperLinkEditViewReleaseNotes.Properties.Appearance.Options.UseBackColor = true;
        this.hyperLinkEditViewReleaseNotes.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        // 
        // InstrumentInfoForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.hyperLinkEditViewReleaseNotes);
        this.Controls.Add(this.hyperLinkEditUpdateAction);
        this.Controls.Add(this.labelControlUpdateStatus);
        this.Controls.Add(this.buttonClose);
        this.Controls.Add(this.propGridInstrumentInfo);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "InstrumentInfoForm";
        this.ShowInTaskbar = false;
        ((System.ComponentModel.ISupportInitialize)(this.propGridInstrumentInfo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUpdateAction.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditViewReleaseNotes.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraVerticalGrid.PropertyGridControl propGridInstrumentInfo;
    private DevExpress.XtraEditors.SimpleButton buttonClose;
    private DevExpress.XtraEditors.LabelControl labelControlUpdateStatus;
    private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditUpdateAction;
    private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditViewReleaseNotes;
}
