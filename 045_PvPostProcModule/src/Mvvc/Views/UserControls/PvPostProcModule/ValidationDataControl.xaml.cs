/*
 * Loads a XAML layout and marks right-button release, mouse-wheel, F3 and Ctrl key-down preview
 * events handled, so they don't reach the inner elements.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PvPostProcModule.Mvvc.Views.UserControls.PvPostProcModule;

public partial class ValidationDataControl : UserControl
{
    public ValidationDataControl()
    {
        InitializeComponent();
    }

    private void UIElement_OnPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
    }

    private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Only the Ctrl press itself is blocked; a key pressed while Ctrl is held still passes.
        if (e.Key == Key.F3 || e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            e.Handled = true;
    }

    private void UIElement_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
        e.Handled = true;
    }
}
