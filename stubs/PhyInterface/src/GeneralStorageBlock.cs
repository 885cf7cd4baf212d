// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.StorageBlocks.GeneralStorageBlock: one
// stored item (project, autotest, log) of an instrument's memory.
namespace PhyInterface.StructureTranslator.Models.StorageBlocks
{
    public class GeneralStorageBlock
    {
        public string Name { get; set; }
    }
}
