namespace Reports.Helper
{
    /// <summary>
    /// Names of the report settings (WizardData.WizardGuiSettings) the pages read.
    /// </summary>
    public static class GeneralConstats
    {
        /// <summary>
        /// True: the report prints the fixed logo in place of the user's own.
        /// </summary>
        public const string hide_own_logo = "hide_own_logo";
    }
}
