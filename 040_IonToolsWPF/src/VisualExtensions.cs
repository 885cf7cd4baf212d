/*
 * Reads the device DPI of a visual and renders a visual into a frozen image brush at that DPI.
 */
using System.Windows.Media;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Ion.Tools.WPF
{
    public static class VisualExtensions
    {
        /// <summary>
        /// WPF works in 96-per-inch units, and the device transform scales them; for example M11 of
        /// 1.5 gives 144. A visual without a presentation source, such as one not yet shown, yields
        /// 96.
        /// </summary>
        public static double GetDpiX(this Visual visual)
        {
            PresentationSource source = PresentationSource.FromVisual(visual);

            double u = 96;
            return source != null
                       ? u * source.CompositionTarget.TransformToDevice.M11
                       : u;
        }

        public static double GetDpiY(this Visual visual)
        {
            PresentationSource source = PresentationSource.FromVisual(visual);

            double v = 96;
            return source != null
                       ? v * source.CompositionTarget.TransformToDevice.M22
                       : v;
        }

        /// <summary>
        /// Width and height are bitmap pixels, and rendering uses the visual's device DPI. The
        /// brush is frozen, which makes it immutable and usable from other threads.
        /// </summary>
        public static ImageBrush CreateBrush(this Visual visual, int width, int height)
        {
            RenderTargetBitmap bmp = new RenderTargetBitmap(
                width,
                height,
                visual.GetDpiX(),
                visual.GetDpiY(),
                PixelFormats.Pbgra32);

            bmp.Render(visual);

            ImageBrush imageBrush = new ImageBrush(bmp);
            imageBrush.Freeze();

            return imageBrush;
        }
    }
}
