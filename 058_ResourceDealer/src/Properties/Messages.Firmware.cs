namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the firmware update (instrument information, first-use wizard, update alert).
    /// </summary>
    public partial class Messages {
        /// <summary>
        ///   Looks up a localized string similar to Downloading .
        /// </summary>
        public static string Downloading {
            get {
                return ResourceManager.GetString("Downloading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The update could not be downloaded..
        /// </summary>
        public static string DownloadingError {
            get {
                return ResourceManager.GetString("DownloadingError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The downloaded update is damaged: its checksum does not match..
        /// </summary>
        public static string DownloadingCrcError {
            get {
                return ResourceManager.GetString("DownloadingCrcError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Checking for updates....
        /// </summary>
        public static string CheckingForUpdates {
            get {
                return ResourceManager.GetString("CheckingForUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;Installing this update deletes the data stored on the instrument.&lt;/b&gt; Save them first. Do you want to continue?.
        /// </summary>
        public static string UpdateDestroysUserData {
            get {
                return ResourceManager.GetString("UpdateDestroysUserData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This update needs version {0} of the program; this is version {1}. Update the program first..
        /// </summary>
        public static string WrongSoftwareVersionNumber {
            get {
                return ResourceManager.GetString("WrongSoftwareVersionNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starting the download....
        /// </summary>
        public static string StartingDownload {
            get {
                return ResourceManager.GetString("StartingDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The update is downloaded and ready to install..
        /// </summary>
        public static string NewUpdateReady {
            get {
                return ResourceManager.GetString("NewUpdateReady", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Install on the instrument.
        /// </summary>
        public static string UploadFirmwareToInstrument {
            get {
                return ResourceManager.GetString("UploadFirmwareToInstrument", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download again.
        /// </summary>
        public static string DownloadAgain {
            get {
                return ResourceManager.GetString("DownloadAgain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The download failed..
        /// </summary>
        public static string ErrorWhenDownloading {
            get {
                return ResourceManager.GetString("ErrorWhenDownloading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Try again.
        /// </summary>
        public static string TryDownloadAgain {
            get {
                return ResourceManager.GetString("TryDownloadAgain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A critical update is available..
        /// </summary>
        public static string NewCriticalUpdateAvailable {
            get {
                return ResourceManager.GetString("NewCriticalUpdateAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A new update is available..
        /// </summary>
        public static string NewUpdateAvailable {
            get {
                return ResourceManager.GetString("NewUpdateAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        public static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The firmware is up to date..
        /// </summary>
        public static string NoUpdatesAvailable {
            get {
                return ResourceManager.GetString("NoUpdatesAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Check for updates.
        /// </summary>
        public static string CheckForNewUpdates {
            get {
                return ResourceManager.GetString("CheckForNewUpdates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to View release notes.
        /// </summary>
        public static string ViewReleaseNotes {
            get {
                return ResourceManager.GetString("ViewReleaseNotes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A new firmware update is available for the instrument.
        /// </summary>
        public static string NewFwUpdate {
            get {
                return ResourceManager.GetString("NewFwUpdate", resourceCulture);
            }
        }
    }
}
