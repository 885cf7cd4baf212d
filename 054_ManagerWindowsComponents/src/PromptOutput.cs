namespace Manager.WindowsComponents
{
    /// <summary>
    /// What the user chose in a control shown by PromptControlForm.
    /// </summary>
    public enum PromptOutput
    {
        None,
        Ok,
        Cancel
    }
}
