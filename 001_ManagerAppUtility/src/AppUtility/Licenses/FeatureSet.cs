using System;
using System.Collections.Generic;
using System.Globalization;

namespace AppUtility.Licenses
{
    /// <summary>
    /// A licence edition: its features per region tier, the old-generation region scopes it covers and the
    /// certificates (reports) it supports, with the languages each is offered in.
    /// </summary>
    public class FeatureSet
    {
        public FeatureSet(FeatureSetEnums.FeatureSetProfil profile, FeatureSetEnums.FeatureSetType type)
        {
            Profile = profile;
            Type = type;
        }

        public FeatureSetEnums.FeatureSetProfil Profile { get; }

        public FeatureSetEnums.FeatureSetType Type { get; }

        public string Name { get; set; }

        /// <summary>
        /// Four-letter code of the edition.
        /// </summary>
        public string ProfilCode { get; set; }

        public List<int> OldRegionScopeMasks { get; } = new List<int>();

        public List<Feature> Features { get; } = new List<Feature>();

        public List<int> SupportedCertificatesIds { get; } = new List<int>();

        public List<Tuple<int, CultureInfo>> SupportedCertificateNames { get; } = new List<Tuple<int, CultureInfo>>();
    }
}
