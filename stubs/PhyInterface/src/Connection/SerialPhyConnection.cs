// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.Connection.Serial.SerialPhyConnection: a
// serial (or Bluetooth serial) port connection.
namespace PhyInterface.StructureTranslator.Models.Connection.Serial
{
    public class SerialPhyConnection : IPhyConnection
    {
        /// <summary>
        /// Port name, e.g. "COM3".
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Baud rate.
        /// </summary>
        public int Speed { get; set; }

        public bool IsBlueToothConnection { get; set; }
    }
}
