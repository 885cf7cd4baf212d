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

        /// <summary>
        ///   Looks up a localized string similar to An error occurred..
        /// </summary>
        public static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you want to save the changes?.
        /// </summary>
        public static string WantToSaveChanges {
            get {
                return ResourceManager.GetString("WantToSaveChanges", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting to the cloud....
        /// </summary>
        public static string ConnectionToCloud {
            get {
                return ResourceManager.GetString("ConnectionToCloud", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The instrument filter could not be set..
        /// </summary>
        public static string Failed_to_set_instrument_filter {
            get {
                return ResourceManager.GetString("Failed_to_set_instrument_filter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The instrument filter is set..
        /// </summary>
        public static string Instrument_filter_successfully_set {
            get {
                return ResourceManager.GetString("Instrument_filter_successfully_set", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please restart the program..
        /// </summary>
        public static string PleaseRestart {
            get {
                return ResourceManager.GetString("PleaseRestart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a scope in which the autotest editor can be used..
        /// </summary>
        public static string SelectRegionForScope {
            get {
                return ResourceManager.GetString("SelectRegionForScope", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The window is already open..
        /// </summary>
        public static string WindowAlreadyOpened {
            get {
                return ResourceManager.GetString("WindowAlreadyOpened", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This operation is not available in the current scope..
        /// </summary>
        public static string WrongOperationRegion {
            get {
                return ResourceManager.GetString("WrongOperationRegion", resourceCulture);
            }
        }
    }
}
