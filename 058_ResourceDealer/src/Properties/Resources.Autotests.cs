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
    }
}
