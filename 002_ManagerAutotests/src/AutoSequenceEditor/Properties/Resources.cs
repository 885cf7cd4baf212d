using System.Drawing;

namespace AutoSequenceEditor.Properties
{
    /// <summary>
    /// The editor's images (blank placeholders of their size: the image files are not in the repository) and strings.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap arrowhead_down_16 => Blank(16);

        internal static Bitmap arrowhead_up_16 => Blank(16);

        internal static Bitmap Settings_black_16 => Blank(16);

        internal static Bitmap cloud_16 => Blank(16);

        internal static Bitmap greydot_8 => Blank(8);

        internal static string AutotestNameEmpty => "Enter the name of the autotest.";

        internal static string Cloud => "Cloud";

        internal static string Computer => "Computer";

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
