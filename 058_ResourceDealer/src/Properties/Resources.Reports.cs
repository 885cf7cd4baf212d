namespace ResourceDealer.Properties {
    /// <summary>
    ///   The report plug-ins' captions.
    /// </summary>
    public partial class Resources {
        /// <summary>
        ///   Looks up a localized string similar to Certificates.
        /// </summary>
        public static string CertificateGroup {
            get {
                return ResourceManager.GetString("CertificateGroup", resourceCulture);
            }
        }
    }
}
