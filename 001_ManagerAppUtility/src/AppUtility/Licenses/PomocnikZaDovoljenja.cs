using System.IO;
using Manager.AppUtility;

namespace AppUtility.Licenses
{
    /// <summary>
    /// The licence keys kept on this computer.
    /// </summary>
    public static class PomocnikZaDovoljenja
    {
        public const string LICENSES_FILE_NAME = "Licenses.xml";

        /// <summary>
        /// The stored keys, read from the store file in the program's data folder on every call.
        /// </summary>
        public static LicenseCollection Licenses => LicenseCollection.Load(Path.Combine(Constants.ApplicationDataFolder, LICENSES_FILE_NAME));

        /// <summary>
        /// Looks for the key that the older PC program of the instrument maker stored for the serial number. That
        /// program and its key store are not on this system, so nothing is found.
        /// </summary>
        public static bool TryToFindEuroLinkProLicense(string serialNumber, out string key)
        {
            key = string.Empty;
            return false;
        }
    }
}
