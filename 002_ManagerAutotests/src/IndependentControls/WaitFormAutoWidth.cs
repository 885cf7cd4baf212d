/*
 * Keeps the wait form's width fitted to its text. Each setter puts its text into an auto-sized
 * label and calls FitWidth. FitWidth sets the client width to the wider label's preferred width
 * plus a margin, never below 200 pixels, and leaves the height at 60.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace IndependentControls
{
    /// <summary>
    /// A wait form as wide as its caption and description.
    /// </summary>
    public class WaitFormAutoWidth : WaitForm
    {
        private readonly Label labelCaption;
        private readonly Label labelDescription;

        public WaitFormAutoWidth()
        {
            labelCaption = new Label { Name = "labelCaption", AutoSize = true, Location = new Point(12, 10), Font = new Font(Font, FontStyle.Bold) };
            labelDescription = new Label { Name = "labelDescription", AutoSize = true, Location = new Point(12, 32) };
            Controls.Add(labelCaption);
            Controls.Add(labelDescription);
            Name = "WaitFormAutoWidth";
            ClientSize = new Size(200, 60);
        }

        public override void SetCaption(string caption)
        {
            labelCaption.Text = caption;
            FitWidth();
        }

        public override void SetDescription(string description)
        {
            labelDescription.Text = description;
            FitWidth();
        }

        private void FitWidth()
        {
            // For example, label widths of 150 and 260 give max(200, 260 + 24) = 284, and two
            // short labels keep 200. The 24 is the labels' 12-pixel left offset counted on both
            // sides.
            ClientSize = new Size(System.Math.Max(200, System.Math.Max(labelCaption.PreferredWidth, labelDescription.PreferredWidth) + 24), ClientSize.Height);
            Refresh();
        }
    }
}
