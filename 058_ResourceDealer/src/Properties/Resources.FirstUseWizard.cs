namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the first-use wizard's instrument and firmware pages.
    /// </summary>
    public partial class Resources {
        /// <summary>
        ///   Looks up a localized string similar to Connected with.
        /// </summary>
        public static string ConnectedWith {
            get {
                return ResourceManager.GetString("ConnectedWith", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Searching for a newer firmware....
        /// </summary>
        public static string SearchingForFirmware {
            get {
                return ResourceManager.GetString("SearchingForFirmware", resourceCulture);
            }
        }
    }
}
