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
    public class NewLocationToPdfTextEdit : BaseEdit
    {
        public Point PdfLocation { get; set; }
    }

    /// <summary>
    /// The signature picture of a page; printed like a picture.
    /// </summary>
    public class SignaturePictureEdit : PictureEdit
    {
    }

    /// <summary>
    /// Marks where the signature goes on the page; not a value.
    /// </summary>
    public class SignaturePlaceholder : BaseEdit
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
    }
}
