/*
 * Announces a firmware update for an instrument, either as a desktop alert or by opening the
 * instrument's info dialog at once. Show stores the update info first. The click handler later
 * reads that info's instrument, so a click opens the dialog for the most recent info passed to
 * Show. Critical updates go through the alert and a date per serial number kept in the user
 * settings. Other updates open the dialog directly.
 */
using System;
using System.Windows.Forms;
using Manager.Forms;
using Manager.Main.Updating;
using ResourceDealer.Properties;
using DevExpress.XtraBars.Alerter;
using Ion.Tools.Updates;

namespace CommonControls.ExtendedControls
{
    public class FwUpdateAlertControl : AlertControl
    {
        public FwUpdateInfo UpdateInfo { get; set; }

        public FwUpdateAlertControl() : base()
        {
            this.AlertClick += this.FwUpdateAlertControl_AlertClick;
        }

        private void FwUpdateAlertControl_AlertClick(object sender, AlertClickEventArgs e)
        {
            e.AlertForm.Close();

            using (InstrumentInfoForm iif = new InstrumentInfoForm(this.UpdateInfo.Instrument))
            {
                iif.ShowDialog();
            }
        }

        public void Show(Form owner, FwUpdateInfo info)
        {
            this.UpdateInfo = info;

            // Without an update, nothing is shown and no date is stored.
            if (this.UpdateInfo.Update == null)
            {
                return;
            }

            if (this.UpdateInfo.Update.Importance == UpdateImportance.Critical)
            {
                this.FormLocation = AlertFormLocation.BottomRight;

                // A critical update is announced at most once a day per serial number; a stored
                // date from an earlier day shows it again.
                if (!CommonControls.Properties.Settings.Default.FwUpdateCollection.ContainsKey(this.UpdateInfo.Instrument.SerialNumber) ||
                     CommonControls.Properties.Settings.Default.FwUpdateCollection.ContainsKey(this.UpdateInfo.Instrument.SerialNumber) &&
                     DateTime.Parse(CommonControls.Properties.Settings.Default.FwUpdateCollection[this.UpdateInfo.Instrument.SerialNumber]).Date != DateTime.Today)
                {
                    this.Show(owner, Resources.UpdateFirmware, $"{Messages.NewFwUpdate} {info.Instrument.SerialNumber}\r\n{Resources.ClickToProceed}");
                }
            }
            else
            {
                using (InstrumentInfoForm iif = new InstrumentInfoForm(this.UpdateInfo.Instrument))
                {
                    iif.ShowDialog();
                }
            }

            // The date is written in round-trip "O" format, which the DateTime.Parse above reads
            // back. It is written for non-critical updates too, and also when today's alert was
            // skipped.
            CommonControls.Properties.Settings.Default.FwUpdateCollection[this.UpdateInfo.Instrument.SerialNumber] = DateTime.Today.ToString("O");
            CommonControls.Properties.Settings.Default.Save();
        }
    }
}
