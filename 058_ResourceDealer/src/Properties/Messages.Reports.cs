namespace ResourceDealer.Properties {
    /// <summary>
    ///   The report plug-ins' warnings.
    /// </summary>
    public partial class Messages {
        /// <summary>
        ///   Looks up a localized string similar to The measurements name different vector groups; the vector group on page 3 is left empty.
        /// </summary>
        public static string ReportPRIVATRANotSameGroupVector {
            get {
                return ResourceManager.GetString("ReportPRIVATRANotSameGroupVector", resourceCulture);
            }
        }
    }
}
