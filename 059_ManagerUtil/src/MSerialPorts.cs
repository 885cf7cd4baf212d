using System.Linq;
using Common;

namespace Manager.Util
{
    public static class MSerialPorts
    {
        /// <summary>
        /// Names of the serial ports of this computer, e.g. "COM3".
        /// </summary>
        public static string[] GetSerialPortNames()
        {
            return SPorts.AvailablePorts.Select(a => a.Name).ToArray();
        }
    }
}
