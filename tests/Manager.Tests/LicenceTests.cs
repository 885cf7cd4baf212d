using System;
using System.Linq;
using AppUtility.Licenses;
using InterLayer.BaseClasses.Regions;
using InterLayer.InterLayer;
using Manager.AppUtility;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The licence checks of the instrument sequences over the program's editions, and the key store on this computer.
    /// </summary>
    public class LicenceTests
    {
        static LicenceTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        private static bool Check(FeatureName feature, string profileCode, SimpleRegion region)
        {
            using (var licenseTable = new LicenseTable(feature))
            {
                return licenseTable.PreveriNaborDovoljenj("TEST-SERIAL", profileCode, region);
            }
        }

        [Fact]
        public void An_edition_licenses_what_it_allows_on_the_tier_of_the_region()
        {
            // The shipped dealer's region is the photovoltaic one (7000); the "BACS" edition allows downloads there.
            Assert.Equal(7000, Constants.CurrentRegion.Id);
            Assert.True(Check(FeatureName.DownloadStructure, "BACS", Constants.CurrentRegion));
            Assert.True(Check(FeatureName.None, "BACS", Constants.CurrentRegion));
        }

        [Fact]
        public void A_denied_entry_no_entry_or_no_edition_licenses_nothing()
        {
            SimpleRegion europe = IntLayer.DbRegions.GetById(1000).GetSimpleRegion();

            Assert.False(Check(FeatureName.Reporting, "BACS", Constants.CurrentRegion));
            Assert.False(Check(FeatureName.DownloadClassicalItems, "BACS", Constants.CurrentRegion));
            Assert.False(Check(FeatureName.DownloadStructure, "BACS", europe));
            // Feature ready: every feature denied on its tiers, so not even FeatureName.None passes.
            Assert.False(Check(FeatureName.None, "FREU", europe));
            // The definitions' PV tester profile is no edition's.
            Assert.False(Check(FeatureName.None, "ATAB", Constants.CurrentRegion));
        }
    }
}
