using System;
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
            CurrentInstrument = instrument;
        }

        /// <summary>
        /// The region keeps no instrument; the filter is empty.
        /// </summary>
        public static void ClearInstrumentFilter(SimpleRegion region)
        {
            ApplicationSettings.ClearInstrumentForRegion(region);
            CurrentInstrument = null;
        }

        private static FullInstrumentProfile currentInstrument;

        /// <summary>
        /// Raised whenever the instrument filter is set or cleared.
        /// </summary>
        public static event EventHandler CurrentInstrumentChanged;

        /// <summary>
        /// The instrument and profile of the instrument filter; null when none is set.
        /// </summary>
        public static FullInstrumentProfile CurrentInstrument
        {
            get => currentInstrument;
            private set
            {
                currentInstrument = value;
                CurrentInstrumentChanged?.Invoke(value, EventArgs.Empty);
            }
        }
    }
}
