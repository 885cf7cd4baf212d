namespace PvPostProcModule.Mvvc.Enums;

public static class Enums
{
    /// <summary>
    /// Possible button combinations for the CustomMessageBox
    /// </summary>
    public enum CustomMessageBoxType
    {
        /// <summary>
        /// Each value selects which buttons the message box shows.
        /// </summary>
        YesNoCancel,
        YesNo,
        Ok,
        YesToAllYesNoCancel
    }

    /// <summary>
    /// Possible return values for the clicked buttons on the CustomMessageBox
    /// </summary>
    public enum ButtonSelected
    {
        /// <summary>
        /// The button the user clicked; Ok pairs only with the Ok box type.
        /// </summary>
        Yes,
        No,
        Cancel,
        YesToAll,
        Ok
    }
}
