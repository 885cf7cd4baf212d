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

        /// <summary>
        ///   Looks up a localized string similar to Lightning protection installations.
        /// </summary>
        public static string LightningInstallationReports {
            get {
                return ResourceManager.GetString("LightningInstallationReports", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Single tests.
        /// </summary>
        public static string Singletests {
            get {
                return ResourceManager.GetString("Singletests", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Virtual instrument.
        /// </summary>
        public static string VirtualInstrument {
            get {
                return ResourceManager.GetString("VirtualInstrument", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Electrical equipment reports.
        /// </summary>
        public static string ElectricalEquipmentReports {
            get {
                return ResourceManager.GetString("ElectricalEquipmentReports", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional instruments.
        /// </summary>
        public static string AdditionalInstruments {
            get {
                return ResourceManager.GetString("AdditionalInstruments", resourceCulture);
            }
        }
    }
}
