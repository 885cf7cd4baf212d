using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AppUtility.Licenses
{
    /// <summary>
    /// One licence key as it was entered or read from the instrument.
    /// </summary>
    public class LicenseKey
    {
        public LicenseKey(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }

    /// <summary>
    /// The licence keys stored on this computer for one instrument.
    /// </summary>
    public class InstrumentLicense
    {
        public InstrumentLicense(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; }

        public List<LicenseKey> LicenseKeys { get; } = new List<LicenseKey>();
    }

    /// <summary>
    /// The licence keys stored on this computer, per instrument serial number, as read from the store file.
    /// </summary>
    public class LicenseCollection : List<InstrumentLicense>
    {
        private readonly string filePath;

        private LicenseCollection(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// &lt;Licenses&gt;&lt;Instrument SerialNumber="…"&gt;&lt;Key&gt;…&lt;/Key&gt;…; no file means no keys.
        /// </summary>
        internal static LicenseCollection Load(string filePath)
        {
            var licenses = new LicenseCollection(filePath);
            if (File.Exists(filePath))
            {
                foreach (XElement instrument in XElement.Load(filePath).Elements("Instrument"))
                {
                    var license = new InstrumentLicense((string)instrument.Attribute("SerialNumber"));
                    license.LicenseKeys.AddRange(instrument.Elements("Key").Select(x => new LicenseKey(x.Value)));
                    licenses.Add(license);
                }
            }

            return licenses;
        }

        /// <summary>
        /// Adds the key to the instrument's keys and writes the whole store file.
        /// </summary>
        public LicenseError AddAndStoreLicense(string serialNumber, string key)
        {
            InstrumentLicense license = this.FirstOrDefault(x => x.SerialNumber == serialNumber);
            if (license == null)
            {
                license = new InstrumentLicense(serialNumber);
                Add(license);
            }
            else if (license.LicenseKeys.Any(x => x.Key == key))
            {
                return LicenseError.LicenseAlreadyEntered;
            }

            license.LicenseKeys.Add(new LicenseKey(key));
            new XElement("Licenses", this.Select(x => new XElement("Instrument", new XAttribute("SerialNumber", x.SerialNumber),
                x.LicenseKeys.Select(k => new XElement("Key", k.Key))))).Save(filePath);
            return LicenseError.NoError;
        }
    }
}
