namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the cloud dialogs, alerts and file states.
    /// </summary>
    public partial class ErrorMessages {
        /// <summary>
        ///   Looks up a localized string similar to The file could not be downloaded from the cloud..
        /// </summary>
        public static string DownloadFailed {
            get {
                return ResourceManager.GetString("DownloadFailed", resourceCulture);
            }
        }
    }
}
