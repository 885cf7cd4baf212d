/*
 * Supplies a per-installation user ID and the assembly version for telemetry, each computed on
 * first access and cached in a static field. The ID comes from a saved file, else the registry
 * machine GUID, else a new GUID written to that file.
 */
using System;
using System.IO;

namespace Manager.AppUtility.Telemetry
{
    public static class TelemetryInfo
    {
        private static Guid? userId;
        public static Guid UserId => userId ?? (userId = ResolveUserId()).Value;

        // maintain a consistent userId
        private static Guid ResolveUserId()
        {
            string idFilePath = Path.Combine(Constants.ApplicationDataFolder, "uid");

            Guid SaveUniqueIdToFile() { Guid id = Guid.NewGuid(); File.WriteAllText(idFilePath, id.ToString()); return id; }

            try
            {
                // If the file holds unparsable text, the registry is tried next.
                if (File.Exists(idFilePath) && Guid.TryParse(File.ReadAllText(idFilePath), out var fileGuid))
                {
                    return fileGuid;
                }

                string machineGuidString = (string)Microsoft.Win32.Registry.GetValue(
                    @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography",
                    "MachineGuid", "");

                // GetValue yields the "" default when the value is absent, or null when the key
                // is; both fall through to a new GUID.
                if (!string.IsNullOrEmpty(machineGuidString) && Guid.TryParse(machineGuidString, out var machineGuid))
                {
                    return machineGuid;
                }

                return SaveUniqueIdToFile();
            }
            catch (Exception exception)
            {
                Util.MLogger.WriteTrace("Trouble getting unique computer identifier. Reason: " + exception.Message);
                return SaveUniqueIdToFile();
            }
        }

        private static string version;
        /// <summary>
        /// ToString(4) always gives all four parts, for example 1.2.0.0.
        /// </summary>
        public static string Version => version ?? (version = typeof(TelemetryInfo).Assembly.GetName().Version.ToString(4));
    }
}
