// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.StructureInstrument: what a connected
// instrument reports about itself.
namespace PhyInterface.StructureTranslator.Models
{
    public class StructureInstrument
    {
        /// <summary>
        /// Code of the instrument's profile (as the definitions' instrument profiles name it).
        /// </summary>
        public string ProfileCode { get; set; }

        /// <summary>
        /// Id of the instrument in the definitions' instrument list.
        /// </summary>
        public int InstrumentDbId { get; set; }

        /// <summary>
        /// Whether the instrument speaks the newer protocol (new-generation instrument).
        /// </summary>
        public bool IppSupported { get; set; }

        public bool IsIppSupportedInstrument() => IppSupported;
    }
}
