/*
 * Attached property that, when true on a ScrollViewer, passes mouse-wheel input to an enclosing
 * scroll area once the inner viewer is at its top or bottom. The change callback adds or removes a
 * PreviewMouseWheel handler. That handler first re-raises the event on the original source so
 * elements inside get their chance. If nothing handles it and the viewer cannot scroll further in
 * the wheel's direction, it sends a bubbling MouseWheel event to the parent.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ion.Tools.WPF
{
    public class ScrollViewer
    {
        public static bool GetFixScrolling(DependencyObject obj)
        {
            return (bool)obj.GetValue(FixScrollingProperty);
        }

        public static void SetFixScrolling(DependencyObject obj, bool value)
        {
            obj.SetValue(FixScrollingProperty, value);
        }

        public static readonly DependencyProperty FixScrollingProperty =
            DependencyProperty.RegisterAttached("FixScrolling", typeof (bool), typeof (ScrollViewer),
                new FrameworkPropertyMetadata(false, OnFixScrollingPropertyChanged));

        /// <summary>
        /// Throws ArgumentException when attached to anything but a WPF ScrollViewer, even when the
        /// value is being set to false.
        /// </summary>
        private static void OnFixScrollingPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var control = sender as System.Windows.Controls.ScrollViewer;
            if (control == null)
            {
                throw new ArgumentException("The dependency property can only be attached to a ScrollViewer",
                    nameof(sender));
            }

            if ((bool)e.NewValue)
            {
                control.PreviewMouseWheel += HandlePreviewMouseWheel;
            }
            else if (!(bool)e.NewValue)
            {
                control.PreviewMouseWheel -= HandlePreviewMouseWheel;
            }
        }

        private static void HandlePreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            var control = sender as System.Windows.Controls.ScrollViewer;
            if (control == null)
            {
                return;
            }

            // The handler is detached around the re-raise because the re-raised preview event
            // routes back through this viewer and would otherwise re-enter this method.
            control.PreviewMouseWheel -= HandlePreviewMouseWheel;
            (e.OriginalSource as UIElement)?.RaiseEvent(e);
            control.PreviewMouseWheel += HandlePreviewMouseWheel;

            if (e.Handled)
            {
                return;
            }

            // A positive Delta scrolls up, which is impossible at offset 0. Example for the other
            // direction: ExtentHeight 500 and ViewportHeight 200 put the bottom at offset 300, so
            // Delta -120 at offset 300 is forwarded to the parent.
            if ((e.Delta > 0 && control.VerticalOffset == 0) ||
                (e.Delta <= 0 && control.VerticalOffset >= control.ExtentHeight - control.ViewportHeight))
            {
                // The preview is marked handled so this viewer does not act on it, and a fresh
                // MouseWheel event is raised on its parent so it bubbles to the outer scroll area.
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = UIElement.MouseWheelEvent,
                    Source = e.OriginalSource,
                };
                (VisualTreeHelper.GetParent(control) as UIElement)?.RaiseEvent(eventArg);
            }
        }
    }
}
