/*
 * Pairs an instrument with the update found for it so the two travel as one value; the constructor
 * only stores them.
 */
using Ion.Tools.Updates;
using PhyInterface.StructureTranslator.Models;

namespace Manager.Main.Updating
{
    public class FwUpdateInfo
    {
        public StructureInstrument Instrument { get; set; }
        public IUpdateInfo Update { get; set; }

        public FwUpdateInfo(StructureInstrument instrument, IUpdateInfo update)
        {
            this.Instrument = instrument;
            this.Update = update;
        }
    }
}
