// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.StorageBlocks.MessageStorageBlock: a stored
// message image of an instrument. The manager's sequences only name it.
namespace PhyInterface.StructureTranslator.Models.StorageBlocks
{
    public class MessageStorageBlock : GeneralStorageBlock
    {
    }
}
