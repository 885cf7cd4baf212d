/*
 * Attached properties that place a child of a WPF Canvas by alignment, and that let one element
 * act as the grip for dragging another element around the canvas. Top/Bottom and Left/Right
 * alignment are applied at once through the standard Canvas offset properties. Center and Stretch
 * wait for the canvas's next SizeChanged, apply once from its ActualWidth or ActualHeight, and
 * then unsubscribe. Dragging keeps its state in a closure: a start point is set on mouse down,
 * read on each move and cleared on mouse up.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ion.Tools.WPF
{
    public static class Canvas
    {
        /// <summary>
        /// Nullable attached property with a null default. Null applies no alignment. Only a real
        /// change of value runs the callback, so setting the same alignment again does nothing.
        /// </summary>
        public static readonly DependencyProperty VerticalContentAlignmentProperty =
            DependencyProperty.RegisterAttached("VerticalContentAlignment",
                                                typeof(VerticalAlignment?),
                                                typeof(Canvas),
                                                new UIPropertyMetadata(null, new PropertyChangedCallback(OnVerticalContentAlignmentPropertyChanged))
                                               );

        /// <summary>
        /// Horizontal counterpart of VerticalContentAlignmentProperty, with the same null default
        /// and the same change-only callback.
        /// </summary>
        public static readonly DependencyProperty HorizontalContentAlignmentProperty =
            DependencyProperty.RegisterAttached("HorizontalContentAlignment",
                                                typeof(HorizontalAlignment?),
                                                typeof(Canvas),
                                                new UIPropertyMetadata(null, new PropertyChangedCallback(OnHorizontalContentAlignmentPropertyChanged))
                                               );

        public static VerticalAlignment? GetVerticalContentAlignment(UIElement element)
        {
            return element.GetValue(VerticalContentAlignmentProperty) as VerticalAlignment?;
        }

        public static void SetVerticalContentAlignment(UIElement element, VerticalAlignment? value)
        {
            element.SetValue(VerticalContentAlignmentProperty, value);
        }

        /// <summary>
        /// Works only on a FrameworkElement that already has a Canvas ancestor, found through
        /// FindVisualParent, when the value changes. With no Canvas, or a null new value, nothing
        /// is set and no handler is hooked, so a value set before the element is in the visual tree
        /// has no later effect.
        /// </summary>
        private static void OnVerticalContentAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement view)
            {
                VerticalAlignment? alignment = e.NewValue as VerticalAlignment?;
                var canvas = view.FindVisualParent<System.Windows.Controls.Canvas>();

                if (canvas is not null && alignment.HasValue)
                {
                    switch (alignment.Value)
                    {
                        case VerticalAlignment.Top:
                            System.Windows.Controls.Canvas.SetTop(view, 0);
                            System.Windows.Controls.Canvas.SetBottom(view, double.NaN);
                            break;

                        // NaN clears the opposite offset. When both Top and Bottom are set the
                        // Canvas uses Top, so this case must clear Top for Bottom to take effect.
                        case VerticalAlignment.Bottom:
                            System.Windows.Controls.Canvas.SetTop(view, double.NaN);
                            System.Windows.Controls.Canvas.SetBottom(view, 0);
                            break;

                        // Stretch pins the top edge now and sets the height only in the
                        // SizeChanged handler; Center sets nothing until then.
                        case VerticalAlignment.Stretch:
                            System.Windows.Controls.Canvas.SetTop(view, 0);
                            canvas.SizeChanged += Canvas_SizeChanged;
                            break;
                        case VerticalAlignment.Center:
                            canvas.SizeChanged += Canvas_SizeChanged;
                            break;
                        default:
                            break;
                    }
                }

                // Local function capturing alignment, canvas and view, so each change gets its own
                // handler. It acts on the canvas's next size change only, then removes itself; if
                // the canvas never resizes afterwards, Center and Stretch never apply. Example:
                // canvas ActualHeight 300 and view ActualHeight 100 give Top = (300 - 100) / 2 =
                // 100.
                void Canvas_SizeChanged(object sender, SizeChangedEventArgs args)
                {
                    if (alignment == VerticalAlignment.Center)
                    {
                        double top = (canvas.ActualHeight - view.ActualHeight) / 2;
                        System.Windows.Controls.Canvas.SetTop(view, top);
                        canvas.SizeChanged -= Canvas_SizeChanged;
                    }
                    else if (alignment == VerticalAlignment.Stretch)
                    {
                        // Sets an explicit Height equal to the canvas height at that moment; the
                        // height stays at that value when the canvas later resizes.
                        view.Height = canvas.ActualHeight;
                        canvas.SizeChanged -= Canvas_SizeChanged;
                    }
                }
            }
        }


        public static HorizontalAlignment? GetHorizontalContentAlignment(UIElement element)
        {
            return element.GetValue(HorizontalContentAlignmentProperty) as HorizontalAlignment?;
        }

        public static void SetHorizontalContentAlignment(UIElement element, HorizontalAlignment? value)
        {
            element.SetValue(HorizontalContentAlignmentProperty, value);
        }

        /// <summary>
        /// Same flow as the vertical callback, using the Left/Right offsets and widths.
        /// </summary>
        private static void OnHorizontalContentAlignmentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement view)
            {
                HorizontalAlignment? alignment = e.NewValue as HorizontalAlignment?;
                var canvas = view.FindVisualParent<System.Windows.Controls.Canvas>();

                if (canvas is not null && alignment.HasValue)
                {
                    switch (alignment.Value)
                    {
                        case HorizontalAlignment.Left:
                            System.Windows.Controls.Canvas.SetLeft(view, 0);
                            System.Windows.Controls.Canvas.SetRight(view, double.NaN);
                            break;

                        case HorizontalAlignment.Right:
                            System.Windows.Controls.Canvas.SetLeft(view, double.NaN);
                            System.Windows.Controls.Canvas.SetRight(view, 0);
                            break;

                        case HorizontalAlignment.Stretch:
                            System.Windows.Controls.Canvas.SetLeft(view, 0);
                            canvas.SizeChanged += Canvas_SizeChanged;
                            break;
                        case HorizontalAlignment.Center:
                            canvas.SizeChanged += Canvas_SizeChanged;
                            break;
                        default:
                            break;
                    }
                }

                // Example: canvas ActualWidth 500 and view ActualWidth 120 give Left = (500 - 120)
                // / 2 = 190. Like the vertical handler, it runs once and unsubscribes.
                void Canvas_SizeChanged(object sender, SizeChangedEventArgs args)
                {
                    if (alignment == HorizontalAlignment.Center)
                    {
                        double left = (canvas.ActualWidth - view.ActualWidth) / 2;
                        System.Windows.Controls.Canvas.SetLeft(view, left);
                        canvas.SizeChanged -= Canvas_SizeChanged;
                    }
                    else if (alignment == HorizontalAlignment.Stretch)
                    {
                        view.Width = canvas.ActualWidth;
                        canvas.SizeChanged -= Canvas_SizeChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Set on the element to be moved. The value is the FrameworkElement whose mouse input
        /// drives the drag.
        /// </summary>
        public static readonly DependencyProperty DragElementProperty =
            DependencyProperty.RegisterAttached("DragElement",
                                                typeof(FrameworkElement),
                                                typeof(Canvas),
                                                new UIPropertyMetadata(null, new PropertyChangedCallback(OnDragElementPropertyChanged))
                                               );

        public static FrameworkElement GetDragElement(DependencyObject obj)
        {
            return obj.GetValue(DragElementProperty) as FrameworkElement;
        }

        public static void SetDragElement(DependencyObject obj, FrameworkElement value)
        {
            obj.SetValue(DragElementProperty, value);
        }

        /// <summary>
        /// The moved element's logical Parent must itself be a Canvas, and the new value must be
        /// non-null; otherwise no handlers are attached. The handlers go on the source, not on the
        /// moved element.
        /// </summary>
        private static void OnDragElementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element &&
                element.Parent is System.Windows.Controls.Canvas canvas &&
                e.NewValue is FrameworkElement source)
            {
                // Offset of the press inside the source, shared by all three handlers; null means
                // no drag is in progress.
                Point? dragStart = null;

                source.AddHandler(UIElement.MouseLeftButtonDownEvent,
                                  new MouseButtonEventHandler((sender, args) =>
                                  {
                                      // Removing and re-adding moves the element to the end of
                                      // Children, so it draws above siblings that have the same
                                      // ZIndex.
                                      canvas.Children.Remove(element);
                                      canvas.Children.Add(element);

                                      // Stored relative to the source so the grabbed point stays
                                      // under the cursor while moving.
                                      dragStart = args.GetPosition(source);

                                      // Capture keeps MouseMove and MouseLeftButtonUp coming to
                                      // the source even after the cursor leaves it.
                                      source.CaptureMouse();
                                  })
                                  );

                source.AddHandler(UIElement.MouseLeftButtonUpEvent,
                                  new MouseButtonEventHandler((sender, args) =>
                                  {
                                      dragStart = null;
                                      source.ReleaseMouseCapture();
                                  })
                                  );

                source.AddHandler(UIElement.MouseMoveEvent,
                                  new MouseEventHandler((sender, args) =>
                                  {
                                      if (dragStart.HasValue && args.LeftButton == MouseButtonState.Pressed)
                                      {
                                          // New top-left corner = cursor position on the canvas
                                          // minus the grab offset.
                                          var original = args.GetPosition(canvas);
                                          double x = original.X - dragStart.Value.X;
                                          double y = original.Y - dragStart.Value.Y;

                                          int px = 5;

                                          double left = System.Windows.Controls.Canvas.GetLeft(element),
                                                 top = System.Windows.Controls.Canvas.GetTop(element);

                                          // Each axis updates only inside its bounds; out of range
                                          // it keeps the previous offset, which is NaN if none was
                                          // ever set. Example: element ActualWidth 200 and canvas
                                          // ActualWidth 800 accept x in (-195, 795), so at least 5
                                          // pixels of the element stay inside horizontally.
                                          if (x > (px - element.ActualWidth) && x < (canvas.ActualWidth - px))
                                          {
                                              left = x;
                                          }

                                          // Vertically, the top edge cannot go above 0 and must
                                          // stay more than 5 pixels above the canvas bottom.
                                          // Example: canvas ActualHeight 600 accepts y in (0,
                                          // 595).
                                          if (y > 0 && y < (canvas.ActualHeight - px))
                                          {
                                              top = y;
                                          }

                                          System.Windows.Controls.Canvas.SetLeft(element, left);
                                          System.Windows.Controls.Canvas.SetTop(element, top);
                                      }
                                  })
                                  );
            }
        }
    }
}
