using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Reports.CustomControls
{
    /// <summary>
    /// A text editor whose value is printed at PdfLocation instead of where the editor stands on the page.
    /// </summary>
    public class NewLocationToPdfTextEdit : ButtonEdit
    {
        public Point PdfLocation { get; set; }
    }

    /// <summary>
    /// A combo box that shows a value with unit as its number alone ("0.57 Ohm" as "0.57").
    /// </summary>
    public class NoUnitComboBoxEdit : ComboBoxEdit
    {
        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is string text ? new Manager.Util.StoredValue(text).ToStringWithoutUnit() : value;
        }
    }

    /// <summary>
    /// The picture of the signature of the one who signs the page.
    /// </summary>
    public class SignaturePictureEdit : PictureEdit
    {
    }

    /// <summary>
    /// The place marked on the page where the signature goes.
    /// </summary>
    public class SignaturePlaceholder : BaseEdit
    {
    }

    /// <summary>
    /// A caption of the page form that is not printed (the printed form carries it).
    /// </summary>
    public class NoToPdfLabel : LabelControl
    {
    }

    /// <summary>
    /// A frame of the page form that is not printed (the printed form carries it).
    /// </summary>
    public class NoToPdfPanel : PanelControl
    {
    }

    /// <summary>
    /// A memo editor shown on one line.
    /// </summary>
    public class SingleLineMemoExEdit : BaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }
    }
}

namespace Reports
{
    /// <summary>
    /// The panel that holds a page's table (grid and row template); with SkipAndSetFirstRow the table's first row is
    /// its own heading row.
    /// </summary>
    public class PanelControlEx : PanelControl
    {
        public bool SkipAndSetFirstRow { get; set; }
    }

    /// <summary>
    /// A field of Properties.MaxLength character boxes: each character of the value is one button (its caption),
    /// printed in its own box.
    /// </summary>
    public class ComboFieldsEdit : ButtonEdit
    {
        public ComboFieldsEdit()
        {
            TextChanged += (s, e) => FillButtons();
        }

        private void FillButtons()
        {
            Properties.Buttons.Clear();
            string text = Text ?? string.Empty;
            int count = Properties.MaxLength > 0 ? System.Math.Min(Properties.MaxLength, text.Length) : text.Length;
            for (int i = 0; i < count; i++)
            {
                Properties.Buttons.Add(new EditorButton(text[i].ToString()));
            }
        }
    }

    /// <summary>
    /// A text editor whose value is printed turned a quarter (reading bottom to top).
    /// </summary>
    public class RotatedTextEdit : BaseEdit
    {
        /// <summary>
        /// The angle the value is turned by on the page.
        /// </summary>
        public int RotateAngle { get; set; }

        /// <summary>
        /// The text the editor shows while it has no value.
        /// </summary>
        public string NewText
        {
            get => Properties.NullValuePrompt;
            set => Properties.NullValuePrompt = value;
        }
    }
}
