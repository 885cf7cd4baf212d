// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.InstStatusWithPrCode: the answer to the
// online and compatibility query.
using PhyInterface.StructureTranslator.Models.Enums;

namespace PhyInterface.StructureTranslator.Models
{
    public class InstStatusWithPrCode
    {
        public InstrumentState InstState { get; set; }
    }
}
