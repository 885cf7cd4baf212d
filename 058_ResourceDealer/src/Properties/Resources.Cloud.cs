namespace ResourceDealer.Properties {
    /// <summary>
    ///   The texts of the cloud dialogs, alerts and file states.
    /// </summary>
    public partial class Resources {
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New project.
        /// </summary>
        public static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New folder.
        /// </summary>
        public static string NewFolder {
            get {
                return ResourceManager.GetString("NewFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New item.
        /// </summary>
        public static string NewItem {
            get {
                return ResourceManager.GetString("NewItem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cloud activity.
        /// </summary>
        public static string CloudActivityLog {
            get {
                return ResourceManager.GetString("CloudActivityLog", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click to proceed..
        /// </summary>
        public static string ClickToProceed {
            get {
                return ResourceManager.GetString("ClickToProceed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Waiting for download.
        /// </summary>
        public static string PendingDownload {
            get {
                return ResourceManager.GetString("PendingDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Waiting for upload.
        /// </summary>
        public static string PendingUpload {
            get {
                return ResourceManager.GetString("PendingUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Resolving conflict.
        /// </summary>
        public static string ResolvingConflict {
            get {
                return ResourceManager.GetString("ResolvingConflict", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Uploading.
        /// </summary>
        public static string Uploading {
            get {
                return ResourceManager.GetString("Uploading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up to date.
        /// </summary>
        public static string UpToDate {
            get {
                return ResourceManager.GetString("UpToDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version conflict.
        /// </summary>
        public static string VersionConflict {
            get {
                return ResourceManager.GetString("VersionConflict", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cloud storage full.
        /// </summary>
        public static string StorageQuotaExceeded {
            get {
                return ResourceManager.GetString("StorageQuotaExceeded", resourceCulture);
            }
        }
    }
}
