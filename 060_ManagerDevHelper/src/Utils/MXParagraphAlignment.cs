using DevExpress.Utils;
using PdfSharp.Drawing.Layout;

namespace Manager.DevHelper.Utils
{
    public static class MXParagraphAlignment
    {
        /// <summary>
        /// The PDF paragraph alignment of an editor's horizontal alignment (Near and Default: left).
        /// </summary>
        public static XParagraphAlignment ConvertToXParagraphAlignment(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Center:
                    return XParagraphAlignment.Center;
                case HorzAlignment.Far:
                    return XParagraphAlignment.Right;
                default:
                    return XParagraphAlignment.Left;
            }
        }
    }
}
