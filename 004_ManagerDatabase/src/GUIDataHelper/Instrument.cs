using System;
using System.Xml.Linq;
using PhyInterface.StructureTranslator.Models;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// An instrument a project's data were made with (or downloaded from).
    /// </summary>
    public class Instrument
    {
        public Instrument(StructureInstrument instrument)
        {
            Serial = instrument.SerialNumber;
            GuId = instrument.SerialNumber;
            Name = instrument.MiName;
            MIName = instrument.MiName;
            FWVersionForDisplay = instrument.SwVersion;
            HWVersion = instrument.HwVersion;
            ProfilCode = instrument.ProfileCode;
            XmlElement = new XElement("Instrument");
        }

        /// <summary>
        /// The key of the instrument in the project: its serial number.
        /// </summary>
        public string GuId { get; set; }

        /// <summary>
        /// The serial number; none for a virtual instrument (data made on the PC).
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// The name shown for the instrument; as read from the instrument, its model name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The instrument's model name.
        /// </summary>
        public string MIName { get; set; }

        /// <summary>
        /// Data made on the PC: no serial number.
        /// </summary>
        public bool IsVirtual => string.IsNullOrEmpty(Serial);

        /// <summary>
        /// The instrument's element; it holds the name of the instrument's user (InstrumentUserName) where one was given.
        /// </summary>
        public XElement XmlElement { get; set; }

        public string FWVersionForDisplay { get; set; }

        public string HWVersion { get; set; }

        public string ProfilCode { get; set; }

        /// <summary>
        /// The instrument does not report these when it is read.
        /// </summary>
        public string Manufacturer { get; set; }

        public DateTime? CalibrationDate { get; set; }

        public string DocVersion { get; set; }

        public string FuseVersion { get; set; }
    }
}
