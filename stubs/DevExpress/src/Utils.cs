// Stand-in for DevExpress.Utils (DevExpress WinForms): DefaultBoolean and the option holders the code sets.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>
    /// Image settings of a button or bar item; the image is shown by the control that owns them.
    /// </summary>
    public class ImageOptions
    {
        public Image Image { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
    }

    public class IconOptions
    {
        private readonly Form form;

        public IconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get => form.Icon;
            set => form.Icon = value;
        }

        public Image Image { get; set; }

        public bool ShowIcon
        {
            get => form.ShowIcon;
            set => form.ShowIcon = value;
        }
    }
}

namespace DevExpress.Utils.Drawing.Helpers
{
    // Stand-in: the code imports this namespace but uses none of its members.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on each item.
        /// </summary>
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> items, System.Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }
    }
}
