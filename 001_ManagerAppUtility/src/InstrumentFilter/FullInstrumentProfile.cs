using InterLayer.Instruments;

namespace Manager.AppUtility.InstrumentFilter
{
    /// <summary>
    /// An instrument of the definitions together with one of its profiles: what the instrument filter selects.
    /// </summary>
    public class FullInstrumentProfile
    {
        public FullInstrumentProfile(Instrument instrument, InstrumentProfile profile)
        {
            Instrument = instrument;
            Profile = profile;
        }

        public Instrument Instrument { get; }

        public InstrumentProfile Profile { get; }
    }
}
