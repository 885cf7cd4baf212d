using InterLayer.AppConfiguration.BusinessLogic;
using InterLayer.AppConfiguration.DataBaseAppConfig;

namespace InterLayer.InterLayer
{
    /// <summary>
    /// The configuration the definition store reads its files and databases by; set by the host.
    /// </summary>
    public static class AppConfigInstance
    {
        public static XmlAppConfig XmlAppConfig { get; set; } = new XmlAppConfig();

        public static DataBaseAppConfiguration DataBaseAppConfig { get; set; } = new DataBaseAppConfiguration();
    }
}
