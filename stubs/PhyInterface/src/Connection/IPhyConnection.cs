// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.Connection.IPhyConnection: the settings of
// one physical connection to an instrument.
namespace PhyInterface.StructureTranslator.Models.Connection
{
    public interface IPhyConnection
    {
    }
}
