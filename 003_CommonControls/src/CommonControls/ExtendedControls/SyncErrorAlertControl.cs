/*
 * Shows a bottom-right desktop alert for a cloud sync error or for full cloud storage, naming the
 * file of the given log item. Both show methods first store the owner and an offset point.
 * Clicking the alert closes it and opens the cloud activity log in a dialog with a single button
 * labelled Close, placed by that stored offset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonControls.Forms.UserControls;
using CommonControls.Forms.WinExplorer;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ResourceDealer.Properties;

namespace CommonControls.ExtendedControls
{
    public class SyncErrorAlertControl : AlertControl
    {
        public CloudActivityLogItem CloudActivityLogItem { get; set; }

        public Form Owner { get; set; }

        public Point OffsetLocation { get; set; }

        public SyncErrorAlertControl() : base()
        {
            this.AlertClick += this.SyncErrorAlertControl_AlertClick;
        }

        private void SyncErrorAlertControl_AlertClick(object sender, AlertClickEventArgs e)
        {
            e.AlertForm.Close();

            CloudActivityLogControl control = new CloudActivityLogControl();
            XtraDialogForm form = new XtraDialogForm();
            // Gives the dialog one OK button, which is also the default at index 0; Args_Showing
            // renames it before the dialog appears.
            XtraDialogArgs xda = new XtraDialogArgs(form, control, Resources.CloudActivityLog, new DialogResult[] { DialogResult.OK }, 0);
            xda.Showing += this.Args_Showing;

            form.ShowMessageBoxDialog(xda);
            // Subtracting the form size puts the form's bottom-right corner on the offset point.
            // For example, an offset of (1920, 1080) and a 600×400 form give a location of (1320,
            // 680).
            form.Location = new Point(this.OffsetLocation.X - form.Width, this.OffsetLocation.Y - form.Height);
        }

        private void Args_Showing(Object sender, XtraMessageShowingArgs e)
        {
            // The buttons are looked up by their DialogResult, so this only finds the OK button
            // created above.
            e.Buttons[DialogResult.OK].Text = Resources.Close;
        }

        public void Show(Form owner, CloudActivityLogItem info, Point offsetLocation)
        {
            this.CloudActivityLogItem = info;
            this.Owner = owner;
            this.OffsetLocation = offsetLocation;
            this.FormLocation = AlertFormLocation.BottomRight;

            this.Show(owner, Resources.ErrorCaption, " " + ResourceDealer.Properties.Messages.SyncErrorWithFile + ": " + this.CloudActivityLogItem.File.Fullname + "\r\n" + Resources.ClickToProceed);
        }

        public void ShowExceededQuotaError(Form owner, CloudActivityLogItem info, Point offsetLocation)
        {
            this.CloudActivityLogItem = info;
            this.Owner = owner;
            this.OffsetLocation = offsetLocation;
            this.FormLocation = AlertFormLocation.BottomRight;

            this.Show(owner, Resources.ErrorCaption, " " + ResourceDealer.Properties.Messages.CloudStorageFull + ": " + this.CloudActivityLogItem.File.Fullname + "\r\n" + Resources.ClickToProceed);
        }
    }
}
