using Ion.PvDbGui.Core.Mvvc.Views;
using static PvPostProcModule.Mvvc.Enums.Enums;
using DbGuiEnums = Ion.PvDbGui.Core.Mvvc.Enums.Enums;

namespace PvPostProcModule.Mvvc.Helper;

public static class HelperClass
{
    /// <summary>
    /// Shows the module database GUI's message box with this program's button set; returns the button pressed.
    /// </summary>
    public static ButtonSelected ShowCustomMessageBox(string message, CustomMessageBoxType type)
    {
        var messageBox = Ion.PvDbGui.Core.Mvvc.Helpers.HelperClass.ShowCustomMessageBox(message, (DbGuiEnums.CustomMessageBoxType)Enum.Parse(typeof(DbGuiEnums.CustomMessageBoxType), type.ToString()));
        return (ButtonSelected)Enum.Parse(typeof(ButtonSelected), messageBox.ButtonSelected.ToString());
    }
}
