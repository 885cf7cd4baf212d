namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the report plug-ins' refusals.
    /// </summary>
    public partial class ErrorMessages {
        /// <summary>
        ///   Looks up a localized string similar to There are not enough measurements on the selected object to create the report.
        /// </summary>
        public static string ReportGeneratorNoData {
            get {
                return ResourceManager.GetString("ReportGeneratorNoData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than one tap-changer graph measurement was found for the H side or the X side.
        /// </summary>
        public static string ReportGeneratorPRIVATRATooManyDataOnXOrHSide {
            get {
                return ResourceManager.GetString("ReportGeneratorPRIVATRATooManyDataOnXOrHSide", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Two measurements are stored for the same tap position.
        /// </summary>
        public static string ReportGeneratorPRIVATRADobleTabPositions {
            get {
                return ResourceManager.GetString("ReportGeneratorPRIVATRADobleTabPositions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please reorganize the data in the project and create the report again.
        /// </summary>
        public static string DataShouldReorganized {
            get {
                return ResourceManager.GetString("DataShouldReorganized", resourceCulture);
            }
        }
    }
}
