using System;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace IndependentControls
{
    /// <summary>
    /// The commands a WaitProgressForm takes (SplashScreenManager.SendCommand).
    /// </summary>
    public enum WaitFormCommand
    {
        /// <summary>
        /// The argument is the percentage done (0-100).
        /// </summary>
        Progress
    }

    /// <summary>
    /// A wait form with a progress bar, shown while a long job runs (SplashScreenManager.ShowForm).
    /// </summary>
    public class WaitProgressForm : WaitForm
    {
        private readonly ProgressBar progressBar = new ProgressBar { Name = "progressBar", Dock = DockStyle.Bottom, Minimum = 0, Maximum = 100 };
        private readonly Label labelCaption = new Label { Name = "labelCaption", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public WaitProgressForm()
        {
            ClientSize = new System.Drawing.Size(300, 70);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(labelCaption);
            Controls.Add(progressBar);
        }

        public override void SetCaption(string caption)
        {
            labelCaption.Text = caption;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            if (cmd is WaitFormCommand command && command == WaitFormCommand.Progress)
            {
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, Convert.ToInt32(arg)));
                progressBar.Refresh();
            }
        }
    }
}
