// Stand-in for DevExpress.XtraBars.Alerter (DevExpress WinForms): AlertControl shows a small borderless window with a
// caption and a text in a corner of the screen; clicking it raises AlertClick, otherwise it closes by itself.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public class AlertForm : XtraForm
    {
        internal AlertForm(string caption, string text)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(340, 110);
            Padding = new Padding(8);
            LabelControl textLabel = new LabelControl { Name = "alertText", Text = text, AutoSize = false, Dock = DockStyle.Fill };
            LabelControl captionLabel = new LabelControl { Name = "alertCaption", Text = caption, Dock = DockStyle.Top };
            captionLabel.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(textLabel);
            Controls.Add(captionLabel);
            Text = caption;
        }

        /// <summary>
        /// The window, its caption and its text.
        /// </summary>
        internal Control[] ClickTargets => new Control[] { this, Controls[0], Controls[1] };
    }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertForm alertForm)
        {
            AlertForm = alertForm;
        }

        public AlertForm AlertForm { get; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertControl : Component
    {
        public AlertControl()
        {
        }

        public AlertControl(IContainer container)
        {
            container?.Add(this);
        }

        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;

        /// <summary>
        /// How long (milliseconds) an alert stays when it is not clicked.
        /// </summary>
        public int AutoFormDelay { get; set; } = 7000;

        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner, string caption, string text)
        {
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => Show(owner, caption, text)));
                return;
            }

            AlertForm form = new AlertForm(caption, text);
            Rectangle area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            int left = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? area.Left : area.Right - form.Width;
            int top = FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? area.Top : area.Bottom - form.Height;
            form.Location = new Point(left, top);

            Timer timer = new Timer { Interval = AutoFormDelay };
            timer.Tick += (sender, e) => form.Close();
            form.FormClosed += (sender, e) => timer.Dispose();
            foreach (Control target in form.ClickTargets)
            {
                target.Click += (sender, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(form));
            }

            form.Show();
            timer.Start();
        }
    }
}
