/*
 * A caption label with up and down buttons that steps through a list of captions. Each click moves
 * the list's position, shows the caption it yields, and then raises the matching event with this
 * control as sender. SetCurrentCaption jumps straight to a caption that is already in the list.
 */
using DevExpress.XtraEditors;
using Manager.Util;
using System;
using System.ComponentModel;

namespace CommonControls.Editor
{
    public partial class SpinTextEdit : XtraUserControl
    {
        /// <summary>
        /// Content visibility makes the designer serialize the list's items instead of assigning a
        /// new list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationList<string> Captions { get; set; }

        /// <summary>
        /// The events use explicit delegate fields so the click handlers below can test for
        /// subscribers and invoke them directly.
        /// </summary>
        private EventHandler btnUpHandler;
        public event EventHandler BtnUpClicked
        {
            add { btnUpHandler += value; }
            remove { btnUpHandler -= value; }
        }

        private EventHandler btnDownHandler;
        public event EventHandler BtnDownClicked
        {
            add { btnDownHandler += value; }
            remove { btnDownHandler -= value; }
        }

        public void SetCurrentCaption(string _caption)
        {
            // With no captions in the list, the text is shown as is and is not added to the list.
            if (Captions.Count > 0)
            {
                Captions.CurrentIndex = Captions.FindIndex(x => x == _caption);
                lblCaption.Text = Captions.Current;
            }
            else
                lblCaption.Text = _caption;
        }

        public SpinTextEdit()
        {
            InitializeComponent();

            // The list is created after InitializeComponent, so it is in place before any caption
            // is set.
            Captions = new NavigationList<string>(true);
            Captions.CurrentIndex = 0;
        }

        public SpinTextEdit(string _caption) : this()
        {
            Captions.Add(_caption);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The label is updated before subscribers run, so handlers already see the new
            // caption.
            lblCaption.Text = Captions.MoveNext;
            if (btnUpHandler != null)
            {
                btnUpHandler(this, e);
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            lblCaption.Text = Captions.MovePrevious;
            if (btnDownHandler != null)
            {
                btnDownHandler(this, e);
            }
        }

    }
}
