namespace ResourceDealer.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ResourceDealer.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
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
        ///   Looks up a localized string similar to Information.
        /// </summary>
        public static string InfoCaption {
            get {
                return ResourceManager.GetString("InfoCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string WarningCaption {
            get {
                return ResourceManager.GetString("WarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skip.
        /// </summary>
        public static string Skip {
            get {
                return ResourceManager.GetString("Skip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do not show this message again.
        /// </summary>
        public static string DoNotShowAgain {
            get {
                return ResourceManager.GetString("DoNotShowAgain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Auto.
        /// </summary>
        public static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Single test.
        /// </summary>
        public static string Singletest {
            get {
                return ResourceManager.GetString("Singletest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loop begin.
        /// </summary>
        public static string LoopBegin {
            get {
                return ResourceManager.GetString("LoopBegin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loop end.
        /// </summary>
        public static string LoopEnd {
            get {
                return ResourceManager.GetString("LoopEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pause.
        /// </summary>
        public static string Pause {
            get {
                return ResourceManager.GetString("Pause", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drive output.
        /// </summary>
        public static string DriveOutput {
            get {
                return ResourceManager.GetString("DriveOutput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wait input.
        /// </summary>
        public static string WaitInputMode {
            get {
                return ResourceManager.GetString("WaitInputMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lamps pass/fail mode.
        /// </summary>
        public static string LampsPassFailMode {
            get {
                return ResourceManager.GetString("LampsPassFailMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lamps HV mode.
        /// </summary>
        public static string LampsHVMode {
            get {
                return ResourceManager.GetString("LampsHVMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Buzzer mode.
        /// </summary>
        public static string BuzzerMode {
            get {
                return ResourceManager.GetString("BuzzerMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to External OK key mode.
        /// </summary>
        public static string ExternalOKKeyMode {
            get {
                return ResourceManager.GetString("ExternalOKKeyMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operation after end of test.
        /// </summary>
        public static string OperationAfterEndTest {
            get {
                return ResourceManager.GetString("OperationAfterEndTest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No notification mode.
        /// </summary>
        public static string NoNotificationMode {
            get {
                return ResourceManager.GetString("NoNotificationMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Result screen.
        /// </summary>
        public static string ResultScreen {
            get {
                return ResourceManager.GetString("ResultScreen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Appliance info.
        /// </summary>
        public static string ApplianceInfo {
            get {
                return ResourceManager.GetString("ApplianceInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flow protocol.
        /// </summary>
        public static string FlowProtocol {
            get {
                return ResourceManager.GetString("FlowProtocol", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inspection expert mode.
        /// </summary>
        public static string InspectionExpertmode {
            get {
                return ResourceManager.GetString("InspectionExpertmode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Off (infinite).
        /// </summary>
        public static string OffInfinity {
            get {
                return ResourceManager.GetString("OffInfinity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show warning icon.
        /// </summary>
        public static string ShowWarningIcon {
            get {
                return ResourceManager.GetString("ShowWarningIcon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image path.
        /// </summary>
        public static string ImagePath {
            get {
                return ResourceManager.GetString("ImagePath", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output pins.
        /// </summary>
        public static string OutputPins {
            get {
                return ResourceManager.GetString("OutputPins", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input pins.
        /// </summary>
        public static string InputPins {
            get {
                return ResourceManager.GetString("InputPins", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operation after test: pass.
        /// </summary>
        public static string OperationAETPass {
            get {
                return ResourceManager.GetString("OperationAETPass", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operation after test: fail.
        /// </summary>
        public static string OperationAETFail {
            get {
                return ResourceManager.GetString("OperationAETFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operation after test: no status.
        /// </summary>
        public static string OperationAETNoStatus {
            get {
                return ResourceManager.GetString("OperationAETNoStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loop iterations.
        /// </summary>
        public static string LoopIterations {
            get {
                return ResourceManager.GetString("LoopIterations", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pause type.
        /// </summary>
        public static string PauseType {
            get {
                return ResourceManager.GetString("PauseType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Auto save.
        /// </summary>
        public static string AutoSave {
            get {
                return ResourceManager.GetString("AutoSave", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication settings.
        /// </summary>
        public static string CommunicationSettings {
            get {
                return ResourceManager.GetString("CommunicationSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Repeat setting.
        /// </summary>
        public static string RepeatSetting {
            get {
                return ResourceManager.GetString("RepeatSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Appliance type.
        /// </summary>
        public static string ApplianceType {
            get {
                return ResourceManager.GetString("ApplianceType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flow settings.
        /// </summary>
        public static string FlowSettings {
            get {
                return ResourceManager.GetString("FlowSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default appliance ID.
        /// </summary>
        public static string DefaultApplianceID {
            get {
                return ResourceManager.GetString("DefaultApplianceID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Appliance name.
        /// </summary>
        public static string ApplianceName {
            get {
                return ResourceManager.GetString("ApplianceName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Retest period.
        /// </summary>
        public static string RetestPeriod {
            get {
                return ResourceManager.GetString("RetestPeriod", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print/Save.
        /// </summary>
        public static string PrintSave {
            get {
                return ResourceManager.GetString("PrintSave", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New document.
        /// </summary>
        public static string NewDocument {
            get {
                return ResourceManager.GetString("NewDocument", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deleting.
        /// </summary>
        public static string Deleting {
            get {
                return ResourceManager.GetString("Deleting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download data.
        /// </summary>
        public static string DownloadData {
            get {
                return ResourceManager.GetString("DownloadData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To the current file.
        /// </summary>
        public static string DownloadToCurrentFile {
            get {
                return ResourceManager.GetString("DownloadToCurrentFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To a new file.
        /// </summary>
        public static string DownloadToNewFile {
            get {
                return ResourceManager.GetString("DownloadToNewFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloading.
        /// </summary>
        public static string Downloading {
            get {
                return ResourceManager.GetString("Downloading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloading autotests.
        /// </summary>
        public static string DownloadingAutotests {
            get {
                return ResourceManager.GetString("DownloadingAutotests", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloading logs.
        /// </summary>
        public static string DownloadingLogs {
            get {
                return ResourceManager.GetString("DownloadingLogs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloading project.
        /// </summary>
        public static string DownloadingProject {
            get {
                return ResourceManager.GetString("DownloadingProject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Checking the instrument.
        /// </summary>
        public static string InstrumentChecking {
            get {
                return ResourceManager.GetString("InstrumentChecking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please wait.
        /// </summary>
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading instrument data.
        /// </summary>
        public static string ReadingInstrumentData {
            get {
                return ResourceManager.GetString("ReadingInstrumentData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading measurements.
        /// </summary>
        public static string ReadingMeasurements {
            get {
                return ResourceManager.GetString("ReadingMeasurements", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sending data to the instrument.
        /// </summary>
        public static string SendingDataToInstrument {
            get {
                return ResourceManager.GetString("SendingDataToInstrument", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Storing measurements.
        /// </summary>
        public static string StoringMeasurements {
            get {
                return ResourceManager.GetString("StoringMeasurements", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upload autotest.
        /// </summary>
        public static string UploadAutotest {
            get {
                return ResourceManager.GetString("UploadAutotest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upload complete.
        /// </summary>
        public static string UploadComplete {
            get {
                return ResourceManager.GetString("UploadComplete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upload data.
        /// </summary>
        public static string UploadData {
            get {
                return ResourceManager.GetString("UploadData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Uploading autotest.
        /// </summary>
        public static string UploadingAutotest {
            get {
                return ResourceManager.GetString("UploadingAutotest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Uploading autotests.
        /// </summary>
        public static string UploadingAutotests {
            get {
                return ResourceManager.GetString("UploadingAutotests", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Uploading project.
        /// </summary>
        public static string UploadingProject {
            get {
                return ResourceManager.GetString("UploadingProject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Read instrument info.
        /// </summary>
        public static string ReadInstrumentInfo {
            get {
                return ResourceManager.GetString("ReadInstrumentInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter the licence key of the instrument.
        /// </summary>
        public static string EnterLicenseKey {
            get {
                return ResourceManager.GetString("EnterLicenseKey", resourceCulture);
            }
        }
    }
}
