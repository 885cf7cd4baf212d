namespace Ion.Tools.IonLogger.Persistence
{
    /// <summary>
    /// Static Constants
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// LogFilePrefix
        /// </summary>
        public const string LogFilePrefix = "Ion.Logger-";
        /// <summary>
        /// DefaultAppFolder
        /// </summary>
        public const string DefaultAppFolder = "IonLogger";
    }
}
