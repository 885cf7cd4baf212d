namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the cloud dialogs, alerts and file states.
    /// </summary>
    public partial class Messages {
        /// <summary>
        ///   Looks up a localized string similar to A file with this name already exists..
        /// </summary>
        public static string FileSameNameExists {
            get {
                return ResourceManager.GetString("FileSameNameExists", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to replace it?.
        /// </summary>
        public static string WantToStillContinue {
            get {
                return ResourceManager.GetString("WantToStillContinue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The name may not contain this character..
        /// </summary>
        public static string IllegalCharsInFilePath {
            get {
                return ResourceManager.GetString("IllegalCharsInFilePath", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file could not be synchronized with the cloud.
        /// </summary>
        public static string SyncErrorWithFile {
            get {
                return ResourceManager.GetString("SyncErrorWithFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The cloud storage is full.
        /// </summary>
        public static string CloudStorageFull {
            get {
                return ResourceManager.GetString("CloudStorageFull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No cloud API key is set. Enter it in the settings..
        /// </summary>
        public static string NoApiKey {
            get {
                return ResourceManager.GetString("NoApiKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The cloud cannot be reached..
        /// </summary>
        public static string ConnectionCloudLost {
            get {
                return ResourceManager.GetString("ConnectionCloudLost", resourceCulture);
            }
        }
    }
}
