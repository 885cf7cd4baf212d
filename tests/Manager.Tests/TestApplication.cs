using System;
using System.IO;
using Manager.AppUtility;
using Microsoft.Extensions.Options;

namespace Manager.Tests
{
    /// <summary>
    /// The program's information and dealer as the start sets them, with its data folder in a fresh temporary folder.
    /// </summary>
    internal class TestApplication : ApplicationInfoBase
    {
        private static readonly object Sync = new object();

        public static void Setup()
        {
            lock (Sync)
            {
                if (Current != null)
                {
                    return;
                }

                Constants.ApplicationDataFolder = Path.Combine(Path.GetTempPath(), "manager-tests-" + Guid.NewGuid().ToString("N"));
                Current = new TestApplication();
                // As the start does, before the settings are first touched (they keep the dealer they find).
                DealerSpecificPropertiesBase.Current = new DealerSpecificProperties(Options.Create(new DealerSpecificCloudOptions()));
                // The dealer's scope saved, as after an earlier start: the start's settings step opens no first-use wizard.
                DealerSpecificPropertiesBase dealer = DealerSpecificPropertiesBase.Current;
                ApplicationSettings.ApplicationSettingsPoco.DefaultScope = dealer.MasterRegion;
                ApplicationSettings.ApplicationSettingsPoco.ScopeWorkDictionary.Add(new ScopeWork(dealer.MasterRegion, dealer.ChildRegion));
                ApplicationSettings.Serialize();
            }
        }

        /// <summary>
        /// The services a test gives the program (none unless it sets them before they are first used).
        /// </summary>
        public static IServiceProvider Services { get; set; }

        public override IServiceProvider ServiceProvider => Services;
        public override string AppName => "Manager tests";
        public override string MesmKopaKoda => "MESM";
        public override bool SendTelemetry => false;
    }
}
