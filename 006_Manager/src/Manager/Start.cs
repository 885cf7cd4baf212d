using System;
using System.IO;
using InterLayer.BaseClasses.Regions;
using InterLayer.DdrLoaderAsync;
using InterLayer.InterLayer;
using Ion.Sdk.Ddr;
using Manager.AppUtility;
using Manager.Util;
using Microsoft.Extensions.Configuration;

namespace Manager
{
    /// <summary>
    /// The start's loading steps.
    /// </summary>
    public static class Start
    {
        /// <summary>
        /// Loads the data definitions (regions, languages, parameters, instruments...) the program works with.
        /// </summary>
        public static void LoadDefinitions(IConfiguration configuration)
        {
            // Section "Manager", key "DefinitionsFolder": relative to the program's folder.
            AppConfigInstance.XmlAppConfig.BaseStructuresFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configuration["Manager:DefinitionsFolder"]);
            IntLayer.LoadFromXml();
            // The SDK's data model reads the same definitions through the store's cache.
            DataProviderAsync.Default = InterLayerDataCacheProviderAsync.Instance;
            foreach (string error in IntLayer.StartUpErrorList)
            {
                MLogger.WriteError("Definitions: " + error);
            }
        }

        /// <summary>
        /// The scope saved in the settings file, else the dealer's scope; then the rest of the saved settings.
        /// </summary>
        public static void LoadSettings()
        {
            SimpleRegion region = ApplicationSettings.ReaddRegionFromSettings();
            if (region != null)
            {
                Constants.CurrentRegion = region;
            }
            else
            {
                // The first-use wizard that would ask for the scope is not in the program yet: the dealer's scope is used.
                DealerSpecificPropertiesBase dealer = DealerSpecificPropertiesBase.Current;
                ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.GetById(dealer.MasterRegion).ChildRegions.GetById(dealer.ChildRegion));
                MLogger.WriteTrace($"No scope in the settings: dealer's scope {dealer.MasterRegion}/{dealer.ChildRegion} set");
            }

            ApplicationSettings.TryDeserialize();
        }
    }
}
