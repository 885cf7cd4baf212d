using System;
using System.IO;
using CommonControls.Helper;
using InterLayer.DdrLoaderAsync;
using InterLayer.InterLayer;
using Ion.Sdk.Ddr;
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
        /// The scope saved in the settings file, else the one the first-use wizard sets (or the dealer's); then the
        /// rest of the saved settings.
        /// </summary>
        public static void LoadSettings()
        {
            FormHelper.SetDefaultSettings();
        }
    }
}
