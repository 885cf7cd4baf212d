namespace ResourceDealer.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Messages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Messages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceDealer.Properties.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An attachment with this name is already in the file.
        /// </summary>
        public static string AttachmentExists {
            get {
                return ResourceManager.GetString("AttachmentExists", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file could not be saved.
        /// </summary>
        public static string SavingError {
            get {
                return ResourceManager.GetString("SavingError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Check that the instrument is switched on and connected, that it is not busy with a measurement, and that the connection settings are right..
        /// </summary>
        public static string CommunicationErrorReason {
            get {
                return ResourceManager.GetString("CommunicationErrorReason", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The download was cancelled..
        /// </summary>
        public static string DownloadCanceled {
            get {
                return ResourceManager.GetString("DownloadCanceled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The instrument does not answer..
        /// </summary>
        public static string ErrorInstrumentNoAnswer {
            get {
                return ResourceManager.GetString("ErrorInstrumentNoAnswer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the instrument..
        /// </summary>
        public static string NotAbleToConnect {
            get {
                return ResourceManager.GetString("NotAbleToConnect", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The downloaded data belong to another region: they are stored in a new file..
        /// </summary>
        public static string StoreToNewFile {
            get {
                return ResourceManager.GetString("StoreToNewFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The data on the instrument will be replaced. Continue?.
        /// </summary>
        public static string UploadReplaceDataMessage {
            get {
                return ResourceManager.GetString("UploadReplaceDataMessage", resourceCulture);
            }
        }
    }
}
