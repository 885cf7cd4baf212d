// Stand-in for the instrument SDK's licence entry of PhyInterface.StructureTranslator.Models.StructureInstrument: one
// licence key installed on an instrument.
namespace PhyInterface.StructureTranslator.Models
{
    public class StructureLicense
    {
        public string Value { get; set; }
    }
}
