using System.Windows;
using Ion.PvDbGui.Core.Mvvc.Views;
using static Ion.PvDbGui.Core.Mvvc.Enums.Enums;

namespace Ion.PvDbGui.Core.Mvvc.Helpers;

public static class HelperClass
{
    /// <summary>
    /// Shows the message box modally, centred on the active window when there is one; the returned box
    /// holds the button pressed.
    /// </summary>
    public static CustomMessageBox ShowCustomMessageBox(string message, CustomMessageBoxType type)
    {
        var owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
        var messageBox = owner != null
            ? new CustomMessageBox(message, type, owner.Left, owner.Top, owner.ActualWidth, owner.ActualHeight)
            : new CustomMessageBox(message, type) { WindowStartupLocation = WindowStartupLocation.CenterScreen };
        messageBox.ShowDialog();
        return messageBox;
    }
}
