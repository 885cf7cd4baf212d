namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the autotest editor.
    /// </summary>
    public partial class Resources {
        /// <summary>
        ///   Looks up a localized string similar to Header.
        /// </summary>
        public static string Header {
            get {
                return ResourceManager.GetString("Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move up.
        /// </summary>
        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move down.
        /// </summary>
        public static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New group of autotests.
        /// </summary>
        public static string NewGroupOfAutotests {
            get {
                return ResourceManager.GetString("NewGroupOfAutotests", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot connect to the server..
        /// </summary>
        public static string CanNotConnectToServer {
            get {
                return ResourceManager.GetString("CanNotConnectToServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data files.
        /// </summary>
        public static string DataFiles {
            get {
                return ResourceManager.GetString("DataFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string HomeCaption {
            get {
                return ResourceManager.GetString("HomeCaption", resourceCulture);
            }
        }
    }
}
