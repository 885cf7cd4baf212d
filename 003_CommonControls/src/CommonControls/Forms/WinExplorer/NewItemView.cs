/*
 * A small fixed dialog that passes each trimmed edit of the name to the presenter and leaves the
 * checks to it. OK is accepted only when the presenter's name is not empty and NameAlreadyExists
 * is false; otherwise the dialog stays open. Presenter must be set before the dialog is shown,
 * since the title is read from it on Load and OK calls it directly. Enter presses OK; Cancel and
 * Escape close the dialog with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Manager.WindowsComponents;
using ResourceDealer.Properties;

namespace CommonControls.Forms.WinExplorer
{
    /// <summary>
    /// Asks for the name of a new project or folder; OK takes a name that is not empty and not already in the place.
    /// </summary>
    public class NewItemView : XtraForm, INewItemView
    {
        private readonly TextEdit txtName = new TextEdit { Name = "txtName", Width = 260 };

        public NewItemView()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            SimpleButton btnOK = new SimpleButton { Name = "btnOK", Text = Resources.OK };
            SimpleButton btnCancel = new SimpleButton { Name = "btnCancel", Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            // Text typed before Presenter is set is not passed on.
            txtName.TextChanged += (sender, e) => Presenter?.SetName(txtName.Text.Trim());

            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            layout.Controls.Add(new LabelControl { Text = "Name", Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 12, 3) });
            layout.Controls.Add(txtName);
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (sender, e) => Text = Presenter?.GetFormName();
        }

        public NewItemPresenter Presenter { get; set; }

        public DialogResult ShowDialog(Point location)
        {
            // Location only takes effect with a manual start position; otherwise CenterParent
            // would override it.
            StartPosition = FormStartPosition.Manual;
            Location = location;
            return ShowDialog();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With an empty name OK does nothing and shows no message.
            if (string.IsNullOrEmpty(Presenter.GetNewName()))
            {
                return;
            }

            if (Presenter.NameAlreadyExists())
            {
                Prompt.ShowMessageBoxError("An item with this name is already there.", this);
                return;
            }

            // btnOK has no DialogResult of its own, so OK is returned only after both checks pass.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
