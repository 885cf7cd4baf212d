using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using InterLayer.BaseClasses.Regions;
using InterLayer.InterLayer;
using Ion.Tools.Results;
using Manager.AppUtility;
using Manager.AppUtility.InstrumentFilter;

namespace Manager.DevHelper.Helper.InstrumentFilter
{
    /// <summary>
    /// The instruments of the definitions, each with each of its profiles, that the instrument filter chooses from.
    /// </summary>
    public static class InstrumentHelper
    {
        private static List<FullInstrumentProfile> instrumentProfiles;

        /// <summary>
        /// Builds the list of instruments and profiles from the loaded definitions (once, off the calling thread).
        /// </summary>
        public static async Task InitializeInstrumentGroupManagerAsync()
        {
            if (instrumentProfiles == null)
            {
                instrumentProfiles = await Task.Run(() => IntLayer.Instruments
                    .SelectMany(instrument => instrument.Profiles.Select(profile => new FullInstrumentProfile(instrument, profile)))
                    .ToList());
            }
        }

        /// <summary>
        /// The instrument of that name with the profile of that code, where the profile belongs to the region.
        /// </summary>
        public static Result<FullInstrumentProfile> TryGetInstrumentFromNameAndProfile(string name, string profileCode, SimpleRegion region)
        {
            FullInstrumentProfile found = instrumentProfiles?.FirstOrDefault(a => a.Instrument.Name == name
                && a.Profile.ProfileCode == profileCode
                && a.Profile.InRegions.Any(r => RegionHelper.Equal(r, region)));
            return found != null
                ? Result.Ok(found)
                : Result.Fail<FullInstrumentProfile>($"No instrument {name} with profile {profileCode} in region {region?.Id}/{region?.ChildMaskValue}");
        }

        /// <summary>
        /// The instruments and profiles of the region; null when it has none.
        /// </summary>
        public static InstrumnetProfileGroup GetInstrumentsInRegion(SimpleRegion region)
        {
            List<FullInstrumentProfile> inRegion = instrumentProfiles?.Where(a => IsInRegion(a, region)).ToList();
            return inRegion != null && inRegion.Count > 0 ? new InstrumnetProfileGroup(inRegion) : null;
        }

        /// <summary>
        /// The instrument and profile the settings keep for the region.
        /// </summary>
        public static Result<FullInstrumentProfile> GetInstrumentForRegion(SimpleRegion region)
        {
            RegionInstrumentPair entry = ApplicationSettings.GetInstrumentForRegion(region);
            return entry == null
                ? Result.Fail<FullInstrumentProfile>($"No instrument for region {region?.Id}/{region?.ChildMaskValue}")
                : TryGetInstrumentFromNameAndProfile(entry.InstrumentName, entry.InstrumentProfile, region);
        }

        public static bool IsInRegion(FullInstrumentProfile profile, SimpleRegion region)
        {
            return profile.Profile.InRegions.Any(r => RegionHelper.Equal(r, region));
        }

        public static bool AreInstrumentsSame(FullInstrumentProfile first, FullInstrumentProfile second)
        {
            return first.Instrument.Name == second.Instrument.Name && first.Profile.ProfileCode == second.Profile.ProfileCode;
        }
    }
}
