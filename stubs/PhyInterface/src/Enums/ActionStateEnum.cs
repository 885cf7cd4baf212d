// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.Enums.ActionStateEnum: where a reported
// transfer is.
namespace PhyInterface.StructureTranslator.Models.Enums
{
    public enum ActionStateEnum
    {
        Started,
        Completed
    }
}
