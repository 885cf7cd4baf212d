namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the autotest editor.
    /// </summary>
    public partial class Messages {
        /// <summary>
        ///   Looks up a localized string similar to The imported file is not an image..
        /// </summary>
        public static string ImportedFileIsNotImage {
            get {
                return ResourceManager.GetString("ImportedFileIsNotImage", resourceCulture);
            }
        }
    }
}
