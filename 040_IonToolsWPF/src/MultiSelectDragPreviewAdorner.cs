/*
 * Builds a drag preview for several selected items. It renders the adorned element with a given
 * template into a bitmap, drawn as up to three stacked copies set off from each other, and shows
 * that bitmap with a drop shadow. The element is made visible while it is rendered and hidden
 * afterwards. An element that is not a content control gets no image but is still hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;


namespace Ion.Tools.WPF {
  public class MultiSelectDragPreviewAdorner : DragPreviewAdorner {
    public MultiSelectDragPreviewAdorner(UIElement adornedElement, int count, DataTemplate adornerTemplate)
      : base(adornedElement) {
      // The cast throws if the adorned element is not a FrameworkElement.
      SetPreviewElement((FrameworkElement)adornedElement, count, adornerTemplate);
      Effect = new DropShadowEffect { BlurRadius = 35, ShadowDepth = 2, Opacity = 0.3 };
    }
    public void SetPreviewElement(FrameworkElement element, int count, DataTemplate adornerTemplate) {
      element.Visibility = Visibility.Visible;
      if (element is ContentControl contentControl) {
        // The element's own template is saved here and put back after the snapshot.
        DataTemplate template = contentControl.ContentTemplate;
        contentControl.ContentTemplate = adornerTemplate;
        // Applying the template and updating layout first makes the bounds and actual size below
        // match the swapped template.
        contentControl.ApplyTemplate();
        contentControl.UpdateLayout();
        contentControl.InvalidateMeasure();
        contentControl.InvalidateVisual();
        GetCurrentDpi(out double dpiX, out double dpiY);
        // Example: a count of 5 gives 3 layers, 3 units apart, so the bitmap grows by 9 units each
        // way. A count of 0 or less draws nothing.
        count = Math.Min(3, count);
        int offset = 3;
        int offsetY = count * offset;
        int offsetX = count * offset;
        Rect size = VisualTreeHelper.GetDescendantBounds(contentControl);
        size.Height += offsetY;
        size.Width += offsetX;
        // Pixel size scales device-independent units by dpi/96: at 144 dpi a width of 100 becomes
        // 150 pixels.
        var renderBitmap = new RenderTargetBitmap((Int32)(size.Width * dpiX / 96.0), (Int32)(size.Height * dpiY / 96.0), (Int32)dpiX, (Int32)dpiY, PixelFormats.Pbgra32);
        var drawingVisual = new DrawingVisual();
        using (DrawingContext drawingContext = drawingVisual.RenderOpen()) {
          // Layers are drawn from the largest offset down to zero, so the copy at the origin ends
          // up on top.
          for (int layer = count; layer > 0; layer--) {
            var v = new VisualBrush(contentControl);
            var sz = new Size(contentControl.ActualWidth, contentControl.ActualHeight);
            drawingContext.DrawRectangle(v, null, new Rect(new Point((layer - 1) * offset, (layer - 1) * offset), sz));
          }
        }
        renderBitmap.Render(drawingVisual);
        // The bitmap replaces dragImage, and the template is restored before the adorner is
        // measured again.
        dragImage = renderBitmap;
        contentControl.ContentTemplate = template;
        InvalidateMeasure();
      }
      element.Visibility = Visibility.Hidden;
    }
  }
}
