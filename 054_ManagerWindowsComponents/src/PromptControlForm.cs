using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// Shows an IPromptControl above a close button; the dialog's result follows the control's output.
    /// </summary>
    public class PromptControlForm : XtraForm
    {
        private readonly IPromptControl promptControl;

        public PromptControlForm(IPromptControl promptControl, string caption, string closeButtonText)
        {
            this.promptControl = promptControl;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            FlowLayoutPanel layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
            Control control = (Control)promptControl;
            layout.Controls.Add(control);
            SimpleButton closeButton = new SimpleButton { Name = "buttonClose", Text = closeButtonText, AutoSize = true, DialogResult = DialogResult.Cancel };
            layout.Controls.Add(closeButton);
            Controls.Add(layout);
            CancelButton = closeButton;
            FormClosing += (sender, e) => Commit();
        }

        private void Commit()
        {
            if (promptControl.Commit())
            {
                DialogResult = promptControl.PromptOutput == PromptOutput.Ok ? DialogResult.OK : DialogResult.Cancel;
            }
        }
    }
}
