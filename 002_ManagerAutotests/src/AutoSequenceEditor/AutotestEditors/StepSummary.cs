using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Manager.Database.Autotests;

namespace AutoSequenceEditor.AutotestEditors
{
    /// <summary>
    /// The commands of a step with their parameter values, as text.
    /// </summary>
    public class StepSummary : XtraUserControl
    {
        public StepSummary(IATStep step)
        {
            var text = new StringBuilder();
            foreach (IATCommand command in step?.Commands ?? Enumerable.Empty<IATCommand>())
            {
                text.AppendLine(command.Caption);
                foreach (CommandParameter parameter in command.Parameters.Where(x => x?.Value != null))
                    text.AppendLine("    " + parameter.Caption + ": " + parameter.Value);
            }
            HasData = text.Length > 0;
            var label = new Label { Name = "labelSummary", Text = text.ToString(), AutoSize = true, Location = new Point(6, 6) };
            Controls.Add(label);
            Size = new Size(label.PreferredWidth + 12, label.PreferredHeight + 12);
            Name = "StepSummary";
        }

        /// <summary>
        /// The step has commands to show.
        /// </summary>
        public bool HasData { get; }
    }
}
