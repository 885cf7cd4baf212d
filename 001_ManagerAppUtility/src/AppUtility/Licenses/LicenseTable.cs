using System;
using System.Collections.Generic;
using System.Linq;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility.Licenses;

namespace AppUtility.Licenses
{
    /// <summary>
    /// Answers whether one feature is licensed for an instrument, from the editions of FeatureSetList.
    /// </summary>
    public class LicenseTable : IDisposable
    {
        private readonly FeatureName feature;
        private readonly FeatureSetList featureSetList = new FeatureSetList();

        public LicenseTable(FeatureName feature)
        {
            this.feature = feature;
        }

        /// <summary>
        /// The editions whose profile code is the instrument's apply to it. A feature is licensed when one of them holds
        /// an Allow entry for it on the tier of the region; the tiers are the master region ids (1000, 2000 ... 11000),
        /// so the region's Id is its tier. A Denied entry, no entry or no edition grants nothing. FeatureName.None asks
        /// for no particular feature: any feature an applying edition allows on that tier will do.
        /// The keys stored on this computer for the serial are not read here: ReadInstrumentData hands them to the
        /// instrument, and their form is not known to this program, so a key grants nothing by itself.
        /// </summary>
        public bool PreveriNaborDovoljenj(string serialNumber, string profileCode, SimpleRegion region)
        {
            if (region == null)
            {
                return false;
            }

            IEnumerable<Feature> features = featureSetList.ListFeatureSet
                .Where(x => string.Equals(x.ProfilCode, profileCode, StringComparison.Ordinal))
                .SelectMany(x => x.Features)
                .Where(x => x.Region == region.Id && x.FeatureMode == FeatureSetEnums.Mode.Allow);

            return feature == FeatureName.None ? features.Any() : features.Any(x => x.Name == feature);
        }

        public void Dispose()
        {
            featureSetList.Dispose();
        }
    }
}
