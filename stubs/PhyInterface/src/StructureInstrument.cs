// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.StructureInstrument: what a connected
// instrument reports about itself.
using System.Collections.Generic;

namespace PhyInterface.StructureTranslator.Models
{
    public class StructureInstrument
    {
        /// <summary>
        /// Name of the instrument model (e.g. "MI 3309").
        /// </summary>
        public string MiName { get; set; }

        public string SerialNumber { get; set; }

        /// <summary>
        /// Firmware version as the instrument gives it: "major.minor.patch:build".
        /// </summary>
        public string SwVersion { get; set; }

        public string HwVersion { get; set; }

        /// <summary>
        /// Code of the instrument's profile (as the definitions' instrument profiles name it).
        /// </summary>
        public string ProfileCode { get; set; }

        /// <summary>
        /// Id of the instrument in the definitions' instrument list.
        /// </summary>
        public int InstrumentDbId { get; set; }

        /// <summary>
        /// Licence keys installed on the instrument.
        /// </summary>
        public List<StructureLicense> Licenses { get; set; } = new List<StructureLicense>();

        /// <summary>
        /// Whether the instrument speaks the newer protocol (new-generation instrument).
        /// </summary>
        public bool IppSupported { get; set; }

        public bool IsIppSupportedInstrument() => IppSupported;
    }
}
