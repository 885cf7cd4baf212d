namespace ResourceDealer.Properties {
    /// <summary>
    ///   The names of page sets the report plug-ins offer.
    /// </summary>
    public class ReportResource {

        internal ReportResource() {
        }

        /// <summary>
        ///   Looks up a localized string similar to Protocol 6.
        /// </summary>
        public static string Protocol6 {
            get {
                return Resources.ResourceManager.GetString("Protocol6");
            }
        }
    }
}
