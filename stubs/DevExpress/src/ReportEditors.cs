// Stand-in for the DevExpress WinForms data editors the report pages use (DevExpress.XtraEditors BaseEdit and its
// ComboBoxEdit, DateEdit, CheckEdit, MemoEdit, PictureEdit, ButtonEdit; their repository items and editor buttons;
// DevExpress.Utils FormatInfo): each editor is a plain control that hosts one WinForms control (text box, combo box,
// check box or picture box) and gives the DevExpress member names the code uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(string caption)
        {
            Caption = caption;
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; } = string.Empty;
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>
    /// How a check editor shows a value that is no yes or no.
    /// </summary>
    public enum StyleIndeterminate
    {
        Unchecked,
        Inactive,
        Grayed
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor: its appearance (text font and alignment) and display format.
    /// </summary>
    public class RepositoryItem : System.ComponentModel.ISupportInitialize
    {
        private AppearanceObject appearance;

        internal Control Owner { get; set; }

        public AppearanceObject Appearance => appearance ?? (appearance = new AppearanceObject(Owner ?? new Control()));

        /// <summary>
        /// In this stub only DateEdit reads DisplayFormat, and only its FormatString. FormatType
        /// and EditFormat are just kept, whereas DevExpress editors format the text they show by
        /// these settings.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        public bool AutoHeight { get; set; } = true;

        public string Name { get; set; }

        /// <summary>
        /// The text shown while the editor is empty.
        /// </summary>
        public string NullValuePrompt { get; set; }

        /// <summary>
        /// The text shown for an empty value.
        /// </summary>
        public string NullText { get; set; }

        private BorderStyles borderStyle;

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                // Only an editor that hosts a text box takes the border here; combo, check and
                // picture editors keep their own border. Any value other than NoBorder (Simple,
                // Flat, Default and so on) gives FixedSingle.
                if (Owner is BaseEdit edit && edit.Controls.Count > 0 && edit.Controls[0] is TextBox box)
                {
                    box.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                }
            }
        }

        public bool ReadOnly
        {
            // ReadOnly reaches only editors that host a text box. A combo or check editor ignores
            // the setting and always reads false, unlike DevExpress, where every editor can be
            // made read-only.
            get => Owner is BaseEdit edit && edit.Controls.Count > 0 && edit.Controls[0] is TextBoxBase box && box.ReadOnly;
            set
            {
                if (Owner is BaseEdit edit && edit.Controls.Count > 0 && edit.Controls[0] is TextBoxBase box)
                {
                    box.ReadOnly = value;
                }
            }
        }

        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        /// <summary>
        /// Buttons added here are only kept. The stub draws none and never raises a button press,
        /// unlike DevExpress ButtonEdit, which shows them beside the text.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>
        /// Kept only: the hosted text box gets no length limit from it, whereas DevExpress limits
        /// the typed text to MaxLength.
        /// </summary>
        public int MaxLength { get; set; }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        /// <summary>
        /// Kept only: typed text keeps its case in this stub, while DevExpress converts it as the
        /// casing says.
        /// </summary>
        public CharacterCasing CharacterCasing { get; set; } = CharacterCasing.Normal;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        /// <summary>
        /// The settings of the time part of the drop-down calendar.
        /// </summary>
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>
    /// The settings of a check editor: its caption beside the box and where the box stands.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private HorzAlignment glyphAlignment;

        public string Caption
        {
            get => Owner?.Controls.OfType<CheckBox>().FirstOrDefault()?.Text ?? string.Empty;
            set
            {
                var box = Owner?.Controls.OfType<CheckBox>().FirstOrDefault();
                if (box != null)
                {
                    box.Text = value;
                }
            }
        }

        public HorzAlignment GlyphAlignment
        {
            get => glyphAlignment;
            set
            {
                glyphAlignment = value;
                var box = Owner?.Controls.OfType<CheckBox>().FirstOrDefault();
                if (box != null)
                {
                    box.CheckAlign = value == HorzAlignment.Center ? ContentAlignment.MiddleCenter
                        : value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                }
            }
        }

        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
        public ScrollBars ScrollBars
        {
            get => Owner?.Controls.OfType<TextBox>().FirstOrDefault()?.ScrollBars ?? ScrollBars.None;
            set
            {
                var box = Owner?.Controls.OfType<TextBox>().FirstOrDefault();
                if (box != null)
                {
                    box.ScrollBars = value;
                }
            }
        }

        public bool WordWrap
        {
            get => Owner?.Controls.OfType<TextBox>().FirstOrDefault()?.WordWrap ?? true;
            set
            {
                var box = Owner?.Controls.OfType<TextBox>().FirstOrDefault();
                if (box != null)
                {
                    box.WordWrap = value;
                }
            }
        }

        public int LinesCount { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An editor: Text/EditValue are those of the hosted control, which fills the editor.
    /// </summary>
    public class BaseEdit : Control
    {
        private readonly RepositoryItem properties;

        /// <summary>
        /// The bar manager whose menus the editor would show; kept only.
        /// </summary>
        public object MenuManager { get; set; }

        public BaseEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            properties = CreateRepositoryItem();
            properties.Owner = this;
            Inner = CreateInnerControl();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Inner.TextChanged += (s, e) => OnTextChanged(e);
                Controls.Add(Inner);
            }
        }

        /// <summary>
        /// The WinForms control that shows and edits the value.
        /// </summary>
        protected Control Inner { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RepositoryItem Properties => properties;

        public override string Text
        {
            get => Inner?.Text ?? base.Text;
            set
            {
                if (Inner != null)
                {
                    Inner.Text = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        public override Font Font
        {
            get => base.Font;
            set
            {
                base.Font = value;
                if (Inner != null)
                {
                    Inner.Font = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object EditValue
        {
            // Here empty text reads as null, and a value that is set is stored as its text. So an
            // int 5 set here comes back as the string "5", whereas DevExpress editors keep the
            // value object itself.
            get => string.IsNullOrEmpty(Text) ? null : Text;
            set => Text = value?.ToString() ?? string.Empty;
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected virtual Control CreateInnerControl()
        {
            return new TextBox { BorderStyle = BorderStyle.FixedSingle };
        }

        public override string ToString()
        {
            return GetType().FullName;
        }
    }

    public class ButtonEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateInnerControl()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        }
    }

    public class DateEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        /// <summary>
        /// The date of the text, or null when it is none.
        /// </summary>
        public override object EditValue
        {
            // The date is read back by parsing the shown text with DateTime.TryParse. So a
            // DisplayFormat that TryParse cannot read makes the editor return null, unlike
            // DevExpress DateEdit, which keeps the DateTime it was given.
            get => DateTime.TryParse(Text, out DateTime date) ? date : (object)null;
            set => Text = value is DateTime date ? date.ToString(string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "d" : Properties.DisplayFormat.FormatString) : value?.ToString() ?? string.Empty;
        }
    }

    public class CheckEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override Control CreateInnerControl()
        {
            var box = new CheckBox();
            box.CheckedChanged += (s, e) => OnTextChanged(e);
            return box;
        }

        public bool Checked
        {
            get => ((CheckBox)Inner).Checked;
            set => ((CheckBox)Inner).Checked = value;
        }

        public override object EditValue
        {
            get => Checked;
            // Anything other than a bool, or other than the text "true" in any case, gives false
            // here. Null, DBNull or "yes" all uncheck the box, and NullStyle is never applied,
            // whereas DevExpress CheckEdit can show an empty value as indeterminate.
            set => Checked = value is bool b ? b : bool.TryParse(value?.ToString(), out bool parsed) && parsed;
        }
    }

    public class MemoEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new TextBox { Multiline = true, BorderStyle = BorderStyle.FixedSingle };
        }
    }

    public class PictureEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override Control CreateInnerControl()
        {
            // The picture box always zooms in this stub. Properties.SizeMode, ShowMenu and the
            // item's BorderStyle are just kept, whereas DevExpress PictureEdit sizes the image and
            // offers its menu by these settings.
            return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        }

        public Image Image
        {
            get => ((PictureBox)Inner).Image;
            set => ((PictureBox)Inner).Image = value;
        }

        public override object EditValue
        {
            get => Image;
            set => Image = value as Image;
        }
    }
}
