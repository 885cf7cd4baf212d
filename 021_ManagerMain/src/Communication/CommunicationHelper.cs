/*
 * Chooses the connection kind, remembers it, and hands out a matching connection helper. The
 * last-used kind is read from application settings on first access and cached in a static field. A
 * set writes it back to the settings object, but SaveSettings must run before it is written to
 * storage. GetConnectionHelper first stores the given cancellation source in shared static state,
 * so a serial helper built afterwards receives it.
 */
using System.Threading;
using Manager.AppUtility;

namespace Manager.Main.Communication
{
    public static class CommunicationHelper
    {
        private static ConnectionType? lastConnection;

        private static CancellationTokenSource cts;

        private static ConnectionType GetLastConnectionType()
        {
            // Any stored value other than "Ethernet" or "SerialAdvanced", including null or an
            // unknown string, maps to Serial.
            return (ApplicationSettings.ApplicationSettingsPoco.LastUsedConnection) switch
            {
                "Ethernet" => ConnectionType.Ethernet,
                "SerialAdvanced" => ConnectionType.SerialAdvanced,
                _ => ConnectionType.Serial,
            };
        }

        public static ConnectionType LastConnection
        {
            get
            {
                lastConnection ??= GetLastConnectionType();
                return lastConnection.Value;
            }
            set
            {
                lastConnection = value;
                ApplicationSettings.ApplicationSettingsPoco.LastUsedConnection = value.ToString();
            }
        }

        /// <summary>
        /// Each access builds a new helper from the cancellation source that the last
        /// GetConnectionHelper call stored, which may be null.
        /// </summary>
        public static IConnectionHelper SerialHelper => new SerialHelper(cts);

        public static IConnectionHelper EthernetHelper { get; set; } = new EthernetHelper();

        public static IConnectionHelper GetConnectionHelper(CancellationTokenSource cancelTokenSource = null)
        {
            cts = cancelTokenSource;
            // Serial and SerialAdvanced both fall through to the serial helper.
            if (LastConnection == ConnectionType.Ethernet)
            {
                return EthernetHelper;
            }
            return SerialHelper;
        }

        public static void SaveSettings()
        {
            ApplicationSettings.Serialize();
        }
    }
}
