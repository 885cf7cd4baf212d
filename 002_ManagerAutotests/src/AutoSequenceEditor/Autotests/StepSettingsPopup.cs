using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Manager.Database.Autotests;

namespace AutoSequenceEditor.Autotests
{
    /// <summary>
    /// The settings of a step (its switch adapter channels), edited in a popup.
    /// </summary>
    public class StepSettingsPopup : PopupControlContainer
    {
        private readonly TextBox textSwitchChannels;
        private IATStep step;

        public StepSettingsPopup()
        {
            var labelSwitchChannels = new Label { Text = "Switch channels", AutoSize = true, Location = new Point(6, 9) };
            textSwitchChannels = new TextBox { Name = "textSwitchChannels", Location = new Point(110, 6), Width = 120 };
            textSwitchChannels.TextChanged += (sender, e) =>
            {
                if (step == null || step.StepSettings.SwitchChannels == NullIfEmpty(textSwitchChannels.Text))
                    return;
                step.StepSettings.SwitchChannels = NullIfEmpty(textSwitchChannels.Text);
                step.IAutotestItem.AutotestTemplate.Modified = true;
            };
            Controls.Add(labelSwitchChannels);
            Controls.Add(textSwitchChannels);
            Size = new Size(240, 34);
        }

        public void SetData(IATStep step)
        {
            this.step = null;
            textSwitchChannels.Text = step.StepSettings.SwitchChannels;
            this.step = step;
        }

        private static string NullIfEmpty(string text) => string.IsNullOrWhiteSpace(text) ? null : text.Trim();
    }
}
