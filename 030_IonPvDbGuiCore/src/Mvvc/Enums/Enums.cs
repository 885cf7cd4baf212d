/*
 * Groups small GUI enums: message box buttons and types, unit state, and standalone or pipe launch
 * mode.
 */
namespace Ion.PvDbGui.Core.Mvvc.Enums
{
    public static class Enums
    {
        // Dynamics
        public enum ButtonSelected { Yes, No, Cancel, YesToAll, Ok }
        public enum CustomMessageBoxType { YesNoCancel, YesNo, Ok, YesToAllYesNoCancel }
        public enum UnitState { Absolute, Relative }
        public enum LaunchMode { Standalone, PipeMode }
    }
}
