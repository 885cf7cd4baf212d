using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// A text and a button that runs the given method and then closes the dialog around it.
    /// </summary>
    public class TextWithDelegateBtnControl : XtraUserControl, IPromptControl
    {
        public PromptOutput PromptOutput { get; private set; } = PromptOutput.None;

        public TextWithDelegateBtnControl(string text, string buttonText, Action method)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            LabelControl label = new LabelControl { Name = "labelText", Text = text, Location = new Point(0, 0), MaximumSize = new Size(500, 0) };
            SimpleButton button = new SimpleButton { Name = "buttonAction", Text = buttonText, AutoSize = true, Location = new Point(0, label.Bottom + 12) };
            button.Click += (sender, e) =>
            {
                method();
                PromptOutput = PromptOutput.Ok;
                FindForm()?.Close();
            };
            Controls.Add(label);
            Controls.Add(button);
        }

        public bool Commit() => true;
    }
}
