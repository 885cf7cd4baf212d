using InterLayer.BaseClasses.Regions;
using Manager.AppUtility.InstrumentFilter;

namespace Manager.AppUtility
{
    public static partial class Constants
    {
        /// <summary>
        /// Makes the instrument and profile the filter of the region: kept in the settings as the region's instrument
        /// (written with the settings).
        /// </summary>
        public static void SetInstrumentFilter(FullInstrumentProfile instrument, SimpleRegion region)
        {
            ApplicationSettings.SetInstrumentForRegion(instrument.Instrument.Name, instrument.Profile.ProfileCode, region);
        }
    }
}
