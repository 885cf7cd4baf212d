namespace ResourceDealer.Properties {
    /// <summary>
    ///   The names of the instrument's properties and the firmware update alert's caption.
    /// </summary>
    public partial class Resources {
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        public static string MIName {
            get {
                return ResourceManager.GetString("MIName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware version.
        /// </summary>
        public static string FWVersion {
            get {
                return ResourceManager.GetString("FWVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hardware version.
        /// </summary>
        public static string HWVersion {
            get {
                return ResourceManager.GetString("HWVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial number.
        /// </summary>
        public static string Serial {
            get {
                return ResourceManager.GetString("Serial", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manufacturer.
        /// </summary>
        public static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Calibration date.
        /// </summary>
        public static string CalibrationDate {
            get {
                return ResourceManager.GetString("CalibrationDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile.
        /// </summary>
        public static string ProfilCode {
            get {
                return ResourceManager.GetString("ProfilCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document version.
        /// </summary>
        public static string HDVersion {
            get {
                return ResourceManager.GetString("HDVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fuse table version.
        /// </summary>
        public static string FuseVersion {
            get {
                return ResourceManager.GetString("FuseVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware update.
        /// </summary>
        public static string UpdateFirmware {
            get {
                return ResourceManager.GetString("UpdateFirmware", resourceCulture);
            }
        }
    }
}
