// Stand-in for DevExpress.XtraWizard (DevExpress WinForms): WizardControl shows one page at a time under a band with
// the page's title and description, with Back / Next / Cancel buttons below; Next reads "Finish" on the last page and
// closes the form. A page's Visible says whether it is part of the sequence (pages left out are passed over).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class BaseWizardPage : Panel
    {
        private bool allowBack = true;
        private bool allowNext = true;
        private bool allowCancel = true;
        private bool allowFinish = true;
        private bool visible = true;

        public bool AllowBack
        {
            get => allowBack;
            set { allowBack = value; Owner?.UpdateButtons(); }
        }

        public bool AllowNext
        {
            get => allowNext;
            set { allowNext = value; Owner?.UpdateButtons(); }
        }

        public bool AllowCancel
        {
            get => allowCancel;
            set { allowCancel = value; Owner?.UpdateButtons(); }
        }

        public bool AllowFinish
        {
            get => allowFinish;
            set { allowFinish = value; Owner?.UpdateButtons(); }
        }

        /// <summary>
        /// Whether the page is part of the wizard's sequence (not whether it is the one shown now).
        /// </summary>
        public new bool Visible
        {
            get => visible;
            set { visible = value; Owner?.UpdateButtons(); }
        }

        public string DescriptionText { get; set; }

        internal WizardControl Owner { get; set; }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            owner.AddPage(item);
        }
    }

    public enum Direction
    {
        Forward,
        Backward
    }

    /// <summary>
    /// Unlike DevExpress, these arguments have no Cancel and no previous page, so a handler here
    /// can't stop the change and can only swap the target through Page.
    /// </summary>
    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage page, Direction direction)
        {
            Page = page;
            Direction = direction;
        }

        public Direction Direction { get; }

        /// <summary>
        /// The page that is about to be shown; a handler may put another one in its place.
        /// </summary>
        public BaseWizardPage Page { get; set; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page)
        {
            Page = page;
        }

        public BaseWizardPage Page { get; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        public CustomizeCommandButtonsEventArgs(Button cancelButton)
        {
            CancelButton = cancelButton;
        }

        public Button CancelButton { get; }
    }

    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    public class WizardControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Fixed in this stub, where the DevExpress WizardControl lets FinishText set the caption
        /// that the Next button shows on the last page.
        /// </summary>
        private const string FinishText = "&Finish";
        private readonly Panel content = new Panel { Name = "wizardContent", Dock = DockStyle.Fill };
        private readonly Label title = new Label { Name = "wizardTitle", Dock = DockStyle.Top, Height = 26, Padding = new Padding(12, 8, 0, 0) };
        private readonly Label description = new Label { Name = "wizardDescription", Dock = DockStyle.Fill, Padding = new Padding(24, 4, 12, 0) };
        private readonly Button backButton = new Button { Name = "backButton", Text = "< &Back", Width = 90 };
        private readonly Button nextButton = new Button { Name = "nextButton", Width = 90 };
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Width = 90 };
        private BaseWizardPage selectedPage;
        private string nextText = "&Next >";

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;
            title.Font = new Font(Font, FontStyle.Bold);
            Panel header = new Panel { Name = "wizardHeader", Dock = DockStyle.Top, Height = 64, BackColor = SystemColors.Window };
            header.Controls.Add(description);
            header.Controls.Add(title);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Name = "wizardButtons", Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8) };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(nextButton);
            buttons.Controls.Add(backButton);
            Controls.Add(content);
            Controls.Add(new Label { Dock = DockStyle.Bottom, Height = 2, BorderStyle = BorderStyle.Fixed3D });
            Controls.Add(buttons);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 2, BorderStyle = BorderStyle.Fixed3D });
            Controls.Add(header);
            backButton.Click += (sender, e) => Go(-1);
            nextButton.Click += (sender, e) => OnNextClick();
            cancelButton.Click += (sender, e) => CloseForm(DialogResult.Cancel);
        }

        public WizardPageCollection Pages { get; }

        public string NextText
        {
            get => nextText;
            set { nextText = value; UpdateButtons(); }
        }

        public bool UseAcceptButton { get; set; } = true;

        public bool UseCancelButton { get; set; } = true;

        public event WizardPageChangingEventHandler SelectedPageChanging;

        public event WizardCommandButtonClickEventHandler NextClick;

        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (selectedPage == null && Pages.Count > 0)
            {
                ShowPage(Pages[0]);
            }
        }

        internal void AddPage(BaseWizardPage page)
        {
            page.Owner = this;
            page.Dock = DockStyle.Fill;
            ((Control)page).Visible = false;
            content.Controls.Add(page);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Form form = FindForm();
            if (form != null && UseAcceptButton)
            {
                form.AcceptButton = nextButton;
            }

            if (form != null && UseCancelButton)
            {
                form.CancelButton = cancelButton;
            }
        }

        private void ShowPage(BaseWizardPage page)
        {
            if (selectedPage != null)
            {
                ((Control)selectedPage).Visible = false;
            }

            selectedPage = page;
            ((Control)page).Visible = true;
            title.Text = page.Text;
            description.Text = page.DescriptionText;
            UpdateButtons();
        }

        /// <summary>
        /// The next (step 1) or previous (step -1) page of the sequence from the shown one, or null.
        /// </summary>
        private BaseWizardPage Neighbour(int step)
        {
            for (int index = Pages.IndexOf(selectedPage) + step; index >= 0 && index < Pages.Count; index += step)
            {
                if (Pages[index].Visible)
                {
                    return Pages[index];
                }
            }

            return null;
        }

        private void OnNextClick()
        {
            if (Neighbour(1) == null)
            {
                CloseForm(DialogResult.OK);
                return;
            }

            NextClick?.Invoke(this, new WizardCommandButtonClickEventArgs(selectedPage));
            Go(1);
        }

        private void Go(int step)
        {
            BaseWizardPage target = Neighbour(step);
            if (target == null)
            {
                return;
            }

            WizardPageChangingEventArgs args = new WizardPageChangingEventArgs(target, step < 0 ? Direction.Backward : Direction.Forward);
            SelectedPageChanging?.Invoke(this, args);
            ShowPage(args.Page);
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.DialogResult = result;
                form.Close();
            }
        }

        internal void UpdateButtons()
        {
            if (selectedPage == null)
            {
                return;
            }

            bool last = Neighbour(1) == null;
            backButton.Enabled = selectedPage.AllowBack && Neighbour(-1) != null;
            nextButton.Text = last ? FinishText : nextText;
            nextButton.Enabled = last ? selectedPage.AllowFinish : selectedPage.AllowNext;
            cancelButton.Enabled = selectedPage.AllowCancel;
            cancelButton.Visible = true;
            CustomizeCommandButtons?.Invoke(this, new CustomizeCommandButtonsEventArgs(cancelButton));
        }
    }
}
