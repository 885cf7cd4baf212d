using System.Collections.Generic;

namespace CommonControls.Properties
{
    public sealed partial class Settings
    {
        /// <summary>
        /// A dictionary has no default value in the settings: before one is saved, an empty one is used.
        /// </summary>
        public Settings()
        {
            SettingsLoaded += (sender, e) =>
            {
                if (FwUpdateCollection == null)
                {
                    FwUpdateCollection = new Dictionary<string, string>();
                }
            };
        }
    }
}
