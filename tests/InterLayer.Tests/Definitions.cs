using System;
using System.IO;
using InterLayer.AppConfiguration.BusinessLogic;
using InterLayer.AppConfiguration.DataBaseAppConfig;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using InterLayer.InterLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InterLayer.Tests
{
    /// <summary>
    /// Points the store at the data set shipped with 012 and loads it.
    /// </summary>
    internal static class Definitions
    {
        public static readonly string Folder = Path.Combine(AppContext.BaseDirectory, "InterLayerData", "Definitions");

        public static void Load()
        {
            AppConfigInstance.XmlAppConfig = new XmlAppConfig { BaseStructuresFolder = Folder };
            AppConfigInstance.DataBaseAppConfig = new DataBaseAppConfiguration();
            IntLayer.LoadFromXml();
            // The translation repositories remember the last language they loaded into the store.
            LoadedLanguage.LangId = -1;
        }

        public static string TempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "InterLayerTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
