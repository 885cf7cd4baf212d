// Stand-in for the DevExpress WinForms editor parts the cloud dialogs use: the editors' value-changing event
// (DevExpress.XtraEditors.Controls), initialization of panels and editors, text alignment of an appearance, breadcrumb
// nodes, and a dialog form that shows a control with answer buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    // Stand-in: the code imports this namespace but uses none of its members.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    /// <summary>
    /// How an appearance places its text; a label takes the horizontal alignment over.
    /// </summary>
    public class TextOptions
    {
        private readonly Control owner;
        private HorzAlignment hAlignment;

        public TextOptions(Control owner)
        {
            this.owner = owner;
        }

        public VertAlignment VAlignment { get; set; }

        public WordWrap WordWrap { get; set; }

        public HorzAlignment HAlignment
        {
            get => hAlignment;
            set
            {
                hAlignment = value;
                if (owner is Label label)
                {
                    label.TextAlign = value == HorzAlignment.Center ? ContentAlignment.MiddleCenter
                        : value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                }
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class AppearanceObject
    {
        private TextOptions textOptions;

        public TextOptions TextOptions => textOptions ?? (textOptions = new TextOptions(owner));
    }

    public partial class PanelControl : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class TextEditProperties : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// EditValueChanging comes before a typed or pasted text is taken: the handler may cancel it (the text stays as it
    /// was) or put another value in its place.
    /// </summary>
    public partial class TextEdit
    {
        private string acceptedText = string.Empty;
        private bool replacing;

        public object MenuManager { get; set; }

        public event ChangingEventHandler EditValueChanging;

        protected override void OnTextChanged(EventArgs e)
        {
            if (!replacing && EditValueChanging != null && Text != acceptedText)
            {
                ChangingEventArgs args = new ChangingEventArgs(acceptedText, Text);
                EditValueChanging(this, args);
                string taken = args.Cancel ? acceptedText : args.NewValue?.ToString() ?? string.Empty;
                if (taken != Text)
                {
                    replacing = true;
                    Text = taken;
                    SelectionStart = Text.Length;
                    replacing = false;
                }

                if (args.Cancel)
                {
                    return;
                }
            }

            acceptedText = Text;
            base.OnTextChanged(e);
        }
    }

    /// <summary>
    /// A node of a breadcrumb path: its caption, the value it stands for and whether its children are read only when
    /// it is opened.
    /// </summary>
    public class BreadCrumbNode
    {
        public BreadCrumbNode(string caption, object value, bool populateOnDemand)
        {
            Caption = caption;
            Value = value;
            PopulateOnDemand = populateOnDemand;
        }

        public string Caption { get; set; }
        public object Value { get; set; }
        public bool PopulateOnDemand { get; set; }
    }

    public class XtraDialogArgs
    {
        public XtraDialogArgs(IWin32Window owner, Control content, string caption, DialogResult[] buttons, int defaultButtonIndex)
        {
            Owner = owner;
            Content = content;
            Caption = caption;
            Buttons = buttons;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public IWin32Window Owner { get; }
        public Control Content { get; }
        public string Caption { get; }
        public DialogResult[] Buttons { get; }
        public int DefaultButtonIndex { get; }

        public event EventHandler<XtraMessageShowingArgs> Showing;

        internal void RaiseShowing(XtraMessageShowingArgs e) => Showing?.Invoke(this, e);
    }

    /// <summary>
    /// A modal dialog showing the arguments' control above one button per answer; returns the answer clicked.
    /// </summary>
    public class XtraDialogForm : XtraForm
    {
        public DialogResult ShowMessageBoxDialog(XtraDialogArgs args)
        {
            DialogResult[] results = args.Buttons == null || args.Buttons.Length == 0 ? new[] { DialogResult.OK } : args.Buttons;
            Text = args.Caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Padding = new Padding(6) };
            MessageButtonCollection buttons = new MessageButtonCollection();
            foreach (DialogResult result in Enumerable.Reverse(results))
            {
                SimpleButton button = new SimpleButton { Text = result.ToString(), DialogResult = result, Name = "button" + result, Width = 90 };
                buttons.Add(result, button);
                buttonPanel.Controls.Add(button);
            }

            if (args.Content != null)
            {
                ClientSize = new Size(Math.Max(args.Content.Width, 300), args.Content.Height + 48);
                args.Content.Dock = DockStyle.Fill;
                Controls.Add(args.Content);
            }

            Controls.Add(buttonPanel);
            int defaultIndex = args.DefaultButtonIndex >= 0 && args.DefaultButtonIndex < results.Length ? args.DefaultButtonIndex : 0;
            AcceptButton = buttons[results[defaultIndex]];
            args.RaiseShowing(new XtraMessageShowingArgs(this, buttons));
            // The arguments may name this form itself as owner.
            return args.Owner == null || args.Owner == this ? ShowDialog() : ShowDialog(args.Owner);
        }
    }
}
