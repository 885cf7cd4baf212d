using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// The serial ports of this computer as the system lists them: registry key HARDWARE\DEVICEMAP\SERIALCOMM holds
    /// one value per port, named after the device behind it (e.g. "\Device\BthModem0"), with the port's name as data.
    /// </summary>
    public static class SPorts
    {
        private const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";

        public class Port
        {
            /// <summary>
            /// Port name, e.g. "COM3".
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// The device behind the port, e.g. "\Device\Serial0" or "\Device\com0com10".
            /// </summary>
            public string Description { get; set; }

            public bool IsBluetooth { get; set; }
        }

        /// <summary>
        /// Read anew on each call, so that ports plugged in meanwhile are listed.
        /// </summary>
        public static List<Port> AvailablePorts
        {
            get
            {
                var ports = new List<Port>();
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialCommKey))
                {
                    if (key != null)
                    {
                        foreach (string device in key.GetValueNames())
                        {
                            if (key.GetValue(device) is string name)
                            {
                                ports.Add(new Port
                                {
                                    Name = name,
                                    Description = device,
                                    IsBluetooth = device.IndexOf("BthModem", StringComparison.OrdinalIgnoreCase) >= 0
                                });
                            }
                        }
                    }
                }

                return ports;
            }
        }
    }
}
