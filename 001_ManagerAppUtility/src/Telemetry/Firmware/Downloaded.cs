using Ion.Telemetry.Models;

namespace Manager.AppUtility.Telemetry.Firmware
{
    /// <summary>
    /// A firmware update was downloaded for an instrument: its product code, the version on the instrument and the
    /// downloaded version.
    /// </summary>
    public class Downloaded : TelemetryBase
    {
        public Downloaded(string productCode, string currentVersion, string newVersion)
        {
            ProductCode = productCode;
            Event = TelemetryEvent.Update;
            Action = TelemetryAction.Download;
            this.WithValue("CurrentVersion", currentVersion).WithValue("NewVersion", newVersion);
        }

        public string ProductCode { get; }
    }
}
