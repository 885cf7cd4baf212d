/*
 * The public constructor renders the preview once at the adorned element's DPI. MeasureOverride
 * sizes the adorner to that bitmap and OnRender draws it at the origin. Each offset change asks
 * the parent AdornerLayer to update, which applies GetDesiredTransform again.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace Ion.Tools.WPF {
  /// <summary>
  /// Shows a snapshot of a dragged element on the adorner layer, moved by OffsetX/OffsetY.
  /// </summary>
  public class DragPreviewAdorner : Adorner {
    protected ImageSource? dragImage;
    private double offsetX;
    private double offsetY;
    public double OffsetX {
      get => offsetX;
      set { offsetX = value; UpdatePosition(); }
    }
    public double OffsetY {
      get => offsetY;
      set { offsetY = value; UpdatePosition(); }
    }
    protected DragPreviewAdorner(UIElement adornedElement)
      : base(adornedElement) {
      // Hit tests pass through the preview to the elements beneath it.
      IsHitTestVisible = false;
    }
    public DragPreviewAdorner(UIElement adornedElement, UIElement preview)
      : this(adornedElement) {
      GetCurrentDpi(out double dpiX, out double dpiY);
      Rect bounds = VisualTreeHelper.GetDescendantBounds(preview);
      // An empty or zero-size preview leaves dragImage null, so nothing is drawn and the base
      // measure is used.
      if (!bounds.IsEmpty && bounds.Width > 0 && bounds.Height > 0) {
        // Pixel size scales device-independent units (96 per inch) by DPI; for example, a width of
        // 100 at 144 DPI gives 150 pixels, and the cast truncates any fraction.
        var renderBitmap = new RenderTargetBitmap((Int32)(bounds.Width * dpiX / 96.0), (Int32)(bounds.Height * dpiY / 96.0), dpiX, dpiY, PixelFormats.Pbgra32);
        renderBitmap.Render(preview);
        dragImage = renderBitmap;
      }
    }
    protected void GetCurrentDpi(out double dpiX, out double dpiY) {
      DpiScale dpi = VisualTreeHelper.GetDpi(AdornedElement);
      dpiX = dpi.PixelsPerInchX;
      dpiY = dpi.PixelsPerInchY;
    }
    protected override Size MeasureOverride(Size constraint) {
      return dragImage is null ? base.MeasureOverride(constraint) : new Size(dragImage.Width, dragImage.Height);
    }
    protected override void OnRender(DrawingContext drawingContext) {
      if (dragImage is not null) {
        drawingContext.DrawImage(dragImage, new Rect(0, 0, dragImage.Width, dragImage.Height));
      }
    }
    /// <summary>
    /// The layer's own transform comes first and the offset translation after it, so the offset
    /// moves the preview in the layer's coordinates.
    /// </summary>
    public override GeneralTransform GetDesiredTransform(GeneralTransform transform) {
      var result = new GeneralTransformGroup();
      result.Children.Add(base.GetDesiredTransform(transform));
      result.Children.Add(new TranslateTransform(offsetX, offsetY));
      return result;
    }
    private void UpdatePosition() {
      (Parent as AdornerLayer)?.Update(AdornedElement);
    }
  }
}
