using System.Collections.Generic;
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

        /// <summary>
        /// The instrument's and the profile's captions, as the status bar shows the filter.
        /// </summary>
        public string Caption => Instrument.Caption + " (" + Profile.Caption + ")";

        /// <summary>
        /// What the profile is listed under in the instrument filter: its instrument.
        /// </summary>
        public IEnumerable<Instrument> Groups => new[] { Instrument };
    }
}
