namespace Manager.WindowsComponents
{
    /// <summary>
    /// A message that closes by itself.
    /// </summary>
    public static class AutoCloseMessageBox
    {
        /// <summary>
        /// Shows the information for the given time (milliseconds), then closes it; the caller waits meanwhile.
        /// </summary>
        public static void ShowInfo(string message, int timeout)
        {
            Prompt.AutoCloseMessageBox(message, timeout);
        }
    }
}
