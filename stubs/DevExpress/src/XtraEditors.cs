// Stand-in for DevExpress.XtraEditors (DevExpress WinForms): forms, labels, text boxes, buttons and list boxes
// as plain WinForms controls with the DevExpress member names the code uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new IconOptions(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppearanceObject Appearance { get; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public partial class AppearanceObject
    {
        private readonly Control owner;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public Font Font
        {
            get => owner.Font;
            set => owner.Font = value;
        }

        public Color ForeColor
        {
            get => owner.ForeColor;
            set => owner.ForeColor = value;
        }

        public Color BackColor
        {
            get => owner.BackColor;
            set => owner.BackColor = value;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        /// <summary>
        /// This flag is only stored, and the Label draws its text as it is, tags included. A
        /// DevExpress LabelControl with AllowHtmlString set draws those tags as formatting.
        /// </summary>
        public bool AllowHtmlString { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppearanceObject Appearance { get; }

        /// <summary>
        /// The size the label needs to show its whole text.
        /// </summary>
        public Size CalcBestSize()
        {
            return GetPreferredSize(Size.Empty);
        }
    }

    public partial class TextEditProperties
    {
        private readonly TextBox owner;

        public TextEditProperties(TextBox owner)
        {
            this.owner = owner;
        }

        public int MaxLength
        {
            get => owner.MaxLength;
            set => owner.MaxLength = value;
        }
    }

    public partial class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new TextEditProperties(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextEditProperties Properties { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            // The getter returns the text, so a number set here comes back as its string and null
            // comes back as an empty string. DevExpress's TextEdit keeps the value as it was set.
            get => Text;
            set => Text = value?.ToString() ?? string.Empty;
        }
    }

    public class SimpleButton : Button
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    public class ShowDropDownControlEventArgs : EventArgs
    {
        public ShowDropDownControlEventArgs(Control dropDownControl)
        {
            DropDownControl = dropDownControl;
        }

        public Control DropDownControl { get; set; }
    }

    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);

    public enum DropDownArrowStyle
    {
        Default,
        Show,
        Hide,
        SplitButton
    }

    /// <summary>
    /// A button that opens its drop-down control (a popup container) under itself when clicked, after telling
    /// ShowDropDownControl.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        public XtraBars.PopupControlContainer DropDownControl { get; set; }

        public object MenuManager { get; set; }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppearanceObject Appearance => appearance ?? (appearance = new AppearanceObject(this));

        private AppearanceObject appearance;

        public event ShowDropDownControlEventHandler ShowDropDownControl;

        /// <summary>
        /// Every click opens the drop-down here, whatever DropDownArrowStyle says. In DevExpress,
        /// clicking the main part of a split button raises Click, and only the arrow opens the
        /// drop-down.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var args = new ShowDropDownControlEventArgs(DropDownControl);
            ShowDropDownControl?.Invoke(this, args);
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }

        public void HideDropDown()
        {
            DropDownControl?.HidePopup();
        }
    }

    public class ListBoxControl : ListBox
    {
        public ListBoxControl()
        {
            // Own binding context, so a data source binds (and its items can be selected) before the
            // list is placed on a form.
            BindingContext = new BindingContext();
        }
    }

    public partial class PanelControl : Panel
    {
    }
}
