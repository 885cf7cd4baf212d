/*
 * Shows CloudAgent.ActivityLog in a three-column details list and rebuilds the whole list whenever
 * the log changes. The log's ListChanged can arrive on any thread, so the handler only posts Fill
 * to the UI thread through BeginInvoke. The first Fill runs when the handle is created, so changes
 * made before then still appear. Dispose unsubscribes, so the shared log stops referring to the
 * disposed control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonControls.Cloud;
using CommonControls.Forms.WinExplorer;
using DevExpress.XtraEditors;
using Manager.Cloud;
using RenleMex;

namespace CommonControls.Forms.UserControls
{
    /// <summary>
    /// The cloud activity log as a list: each file with its state (in the state's colour) and the time of its last
    /// change; it follows the log while it is shown.
    /// </summary>
    public class CloudActivityLogControl : XtraUserControl
    {
        private readonly ListView listActivity = new ListView
        {
            Name = "listActivity",
            Dock = DockStyle.Fill,
            View = View.Details,
            FullRowSelect = true,
            HeaderStyle = ColumnHeaderStyle.Nonclickable
        };

        public CloudActivityLogControl()
        {
            Size = new Size(480, 220);
            listActivity.Columns.Add("File", 260);
            listActivity.Columns.Add("State", 130);
            listActivity.Columns.Add("Time", 80);
            Controls.Add(listActivity);
            CloudAgent.ActivityLog.ListChanged += ActivityLog_ListChanged;
            HandleCreated += (sender, e) => Fill();
        }

        private void ActivityLog_ListChanged(object sender, ListChangedEventArgs e)
        {
            // BeginInvoke needs a window handle; a change before the handle exists is covered by
            // the fill on HandleCreated.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(Fill));
            }
        }

        private void Fill()
        {
            listActivity.BeginUpdate();
            listActivity.Items.Clear();
            foreach (CloudActivityLogItem item in CloudAgent.ActivityLog.ToList())
            {
                // A sync error shows its message in place of the state's name, as the log's
                // ToolTip does.
                string state = item.Status == FileStatus.SyncError ? item.Error : item.Status.Translate();
                listActivity.Items.Add(new ListViewItem(new[] { item.File.Fullname, state, item.Time.ToShortTimeString() })
                {
                    // The text colour comes from the item's state, so each state keeps the same
                    // colour in every row.
                    ForeColor = item.Status.GetStatusColor()
                });
            }

            listActivity.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloudAgent.ActivityLog.ListChanged -= ActivityLog_ListChanged;
            }

            base.Dispose(disposing);
        }
    }
}
