using System.Collections.Generic;

namespace Manager.AppUtility.InstrumentFilter
{
    /// <summary>
    /// The instruments and profiles the instrument filter offers in a region.
    /// </summary>
    public class InstrumnetProfileGroup
    {
        private readonly List<FullInstrumentProfile> profiles;

        public InstrumnetProfileGroup(IEnumerable<FullInstrumentProfile> profiles)
        {
            this.profiles = new List<FullInstrumentProfile>(profiles);
        }

        public IEnumerable<FullInstrumentProfile> RetrieveAllProfiles() => profiles;
    }
}
