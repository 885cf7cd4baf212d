// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.StorageBlocks.GeneralStorageBlock: one
// stored item (project, autotest, log) of an instrument's memory.
namespace PhyInterface.StructureTranslator.Models.StorageBlocks
{
    public class GeneralStorageBlock
    {
        public string Name { get; set; }

        /// <summary>
        /// Path of the item on the instrument, relative to its storage root (e.g. ".\Autotests\Test 1.atmpx").
        /// </summary>
        public string FullName { get; set; }
    }
}
