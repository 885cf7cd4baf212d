using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;

namespace IndependentControls
{
    /// <summary>
    /// A popup container whose size follows its content.
    /// </summary>
    public class SizablePopupContainer : PopupControlContainer
    {
        public SizablePopupContainer(IContainer container) : base(container)
        {
        }

        public void ResizeForm(Size size)
        {
            Size = size;
        }
    }
}
