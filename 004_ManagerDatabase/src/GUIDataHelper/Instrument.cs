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
        }

        /// <summary>
        /// The key of the instrument in the project: its serial number.
        /// </summary>
        public string GuId { get; set; }

        /// <summary>
        /// The serial number; none for a virtual instrument (data made on the PC).
        /// </summary>
        public string Serial { get; set; }
    }
}
