namespace Manager.AppUtility
{
    /// <summary>
    /// The instrument and profile the user works with in one region (master region id and child mask).
    /// </summary>
    public class RegionInstrumentPair
    {
        public RegionInstrumentPair(int region, int childRegion, string instrumentName, string instrumentProfile)
        {
            Region = region;
            ChildRegion = childRegion;
            InstrumentName = instrumentName;
            InstrumentProfile = instrumentProfile;
        }

        public int Region { get; set; }

        public int ChildRegion { get; set; }

        public string InstrumentName { get; set; }

        public string InstrumentProfile { get; set; }
    }
}
