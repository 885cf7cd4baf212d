// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.StorageBlocks.ProjectStorageBlock: a project
// stored on an instrument.
namespace PhyInterface.StructureTranslator.Models.StorageBlocks
{
    public class ProjectStorageBlock : GeneralStorageBlock
    {
        public ProjectStorageBlock(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Whether this is the project currently opened on the instrument.
        /// </summary>
        public bool IsOpened { get; set; }
    }
}
