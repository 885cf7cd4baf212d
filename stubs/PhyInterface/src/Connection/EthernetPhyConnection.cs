// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.Connection.Ethernet.EthernetPhyConnection:
// a network connection.
namespace PhyInterface.StructureTranslator.Models.Connection.Ethernet
{
    public class EthernetPhyConnection : IPhyConnection
    {
        public string HostName { get; set; }

        public int Port { get; set; }
    }
}
