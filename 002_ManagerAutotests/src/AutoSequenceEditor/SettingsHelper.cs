using Common;
using CommonControls;
using Manager.AppUtility;

namespace Manager.Helpers
{
    public static class SettingsHelper
    {
        /// <summary>
        /// Puts the file first in the recently opened autotests (once) and saves the settings.
        /// </summary>
        public static void AddFileToRecentlyOpenedAutotests(string fileName)
        {
            ApplicationSettings.ApplicationSettingsPoco.RecentlyUsedAutotestFiles.Remove(fileName);
            ApplicationSettings.ApplicationSettingsPoco.RecentlyUsedAutotestFiles.Insert(0, fileName);
            ApplicationSettings.Serialize();
        }

        /// <summary>
        /// A cloud file is kept in the same list by its cloud location.
        /// </summary>
        public static void AddCloudFileToRecentlyOpenedAutotests(ICloudFileInfo cloudFileInfo)
        {
            AddFileToRecentlyOpenedAutotests(cloudFileInfo.GetFriendlyLocation());
        }
    }
}
