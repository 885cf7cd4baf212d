// Stand-in for FlashMe.exe, the device tool in a firmware package (data/automatic/FlashMe.exe). The manager
// (FirmwareUpdateHelper) starts it without arguments in that folder. It writes the firmware the package carries,
// named by firmware.txt beside it ("FirmwareVersion=x.y.z:build"), into the instrument on the connection saved in the
// manager's settings (<ApplicationData>/Manager/UserAccesories.xml: LastUsedConnection, LastUsedComPort,
// LastUsedEthernetAddress/Port): the FirmwareVersion= line of instrument.txt in the simulated instrument's folder,
// <ION_SIMULATED_INSTRUMENT_FOLDER>/<port> or .../<host>_<port> (default root <temp>/IonSimulatedInstruments).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FlashMe
{
    public static class Program
    {
        private const string VersionKey = "FirmwareVersion=";

        public static int Main()
        {
            string version = File.ReadAllLines("firmware.txt").First(line => line.StartsWith(VersionKey)).Substring(VersionKey.Length).Trim();

            XElement settings = XElement.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Manager", "UserAccesories.xml"));
            string connection = (string)settings.Element("LastUsedConnection") == "Ethernet"
                ? (string)settings.Element("LastUsedEthernetAddress") + "_" + (string)settings.Element("LastUsedEthernetPort")
                : (string)settings.Element("LastUsedComPort");
            string root = Environment.GetEnvironmentVariable("ION_SIMULATED_INSTRUMENT_FOLDER") ?? Path.Combine(Path.GetTempPath(), "IonSimulatedInstruments");
            string instrument = Path.Combine(root, connection ?? string.Empty, "instrument.txt");
            if (!File.Exists(instrument))
            {
                Console.Error.WriteLine("No instrument answers on " + connection + ".");
                return 1;
            }

            File.WriteAllLines(instrument, File.ReadAllLines(instrument).Select(line => line.StartsWith(VersionKey) ? VersionKey + version : line).ToArray());
            Console.WriteLine("Firmware " + version + " written to the instrument on " + connection + ".");
            return 0;
        }
    }
}
