namespace Ion.PvDbGui.Core.Mvvc.Models;

/// <summary>
/// The module last selected in any of the lists (and the list it came from), and whether the selection may
/// move on: the editor clears IsSelectionAllowed while the user keeps unsaved changes.
/// </summary>
public static class ModuleSelectionManipulation
{
    public enum ModuleType { Empty, Public, Private, Json, New }

    public static bool IsSelectionAllowed { get; set; } = true;

    public static (ModuleType ModuleType, PvIoModuleChecked? PvIoModuleChecked) PvIoModuleCached { get; set; } = (ModuleType.Empty, null);
}
