// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.UploadModels.TransitionTreeObject: an object of
// the tree being uploaded to an instrument. The upload sequence only keeps a list of them.
namespace PhyInterface.StructureTranslator.UploadModels
{
    public class TransitionTreeObject
    {
    }
}
