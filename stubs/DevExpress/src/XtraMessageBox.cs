// Stand-in for DevExpress.XtraEditors.XtraMessageBox and its argument types (DevExpress WinForms): a modal
// XtraForm with the text, an icon and one button per answer; returns the answer the user clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class MessageButtonCollection
    {
        private readonly Dictionary<DialogResult, SimpleButton> buttons = new Dictionary<DialogResult, SimpleButton>();

        internal void Add(DialogResult result, SimpleButton button) => buttons[result] = button;

        public SimpleButton this[DialogResult result] => buttons.TryGetValue(result, out SimpleButton button) ? button : null;

        internal IEnumerable<SimpleButton> All => buttons.Values;
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        internal XtraMessageShowingArgs(XtraForm form, MessageButtonCollection buttons)
        {
            Form = form;
            Buttons = buttons;
        }

        public XtraForm Form { get; }
        public MessageButtonCollection Buttons { get; }
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs()
        {
        }

        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;

        public event EventHandler<XtraMessageShowingArgs> Showing;

        internal void RaiseShowing(XtraMessageShowingArgs e) => Showing?.Invoke(this, e);
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(new XtraMessageBoxArgs(owner, text, caption, ToResults(buttons), ToIcon(icon), 0));
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text)
        {
            return Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            DialogResult[] results = args.Buttons == null || args.Buttons.Length == 0 ? new[] { DialogResult.OK } : args.Buttons;
            string text = args.Text ?? string.Empty;
            if (args.AllowHtmlText == DefaultBoolean.True)
            {
                // Markup is not rendered: line breaks are kept, the other tags are dropped.
                text = Regex.Replace(Regex.Replace(text, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase), "<[^>]+>", string.Empty);
            }

            using (XtraForm form = new XtraForm())
            {
                form.Text = args.Caption ?? string.Empty;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(12);

                TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
                if (args.Icon != null)
                {
                    layout.Controls.Add(new PictureBox { Image = args.Icon.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                }

                LabelControl label = new LabelControl { Name = "messageText", Text = text, MaximumSize = new Size(600, 0), Margin = new Padding(0, 6, 0, 12) };
                layout.Controls.Add(label, 1, 0);

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                MessageButtonCollection buttons = new MessageButtonCollection();
                foreach (DialogResult result in Enumerable.Reverse(results))
                {
                    SimpleButton button = new SimpleButton { Text = ButtonText(result), DialogResult = result, Name = "button" + result, Width = 90 };
                    buttons.Add(result, button);
                    buttonPanel.Controls.Add(button);
                }

                layout.Controls.Add(buttonPanel, 0, 1);
                layout.SetColumnSpan(buttonPanel, 2);
                form.Controls.Add(layout);

                int defaultIndex = args.DefaultButtonIndex >= 0 && args.DefaultButtonIndex < results.Length ? args.DefaultButtonIndex : 0;
                form.AcceptButton = buttons[results[defaultIndex]];
                if (results.Contains(DialogResult.Cancel))
                {
                    form.CancelButton = buttons[DialogResult.Cancel];
                }

                form.Shown += (sender, e) => buttons[results[defaultIndex]].Focus();
                args.RaiseShowing(new XtraMessageShowingArgs(form, buttons));

                DialogResult answer = args.Owner == null || (args.Owner is Form owner && !owner.Visible) ? form.ShowDialog() : form.ShowDialog(args.Owner);
                // Closing the box without a button counts as Cancel where offered, else as the only answer.
                if (answer == DialogResult.Cancel && !results.Contains(DialogResult.Cancel) && results.Length == 1)
                {
                    return results[0];
                }

                return answer;
            }
        }

        /// <summary>
        /// These are fixed English captions, where DevExpress takes its button captions from its
        /// localizer, so the real captions can follow the culture or a custom localizer.
        /// </summary>
        private static string ButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "OK";
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Yes: return "Yes";
                case DialogResult.No: return "No";
                case DialogResult.Abort: return "Abort";
                case DialogResult.Retry: return "Retry";
                case DialogResult.Ignore: return "Ignore";
                default: return result.ToString();
            }
        }

        private static DialogResult[] ToResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon ToIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
