// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.Enums.InstrumentState: the state of the
// instrument on a connection.
namespace PhyInterface.StructureTranslator.Models.Enums
{
    public enum InstrumentState
    {
        Unknown,
        Offline,
        Online,
        /// <summary>
        /// The instrument answers and is ready for a transfer.
        /// </summary>
        Idle,
        /// <summary>
        /// Nothing answers on the connection.
        /// </summary>
        NotResponding,
        NotCompatible,
        IncompatibleInstrument
    }
}
