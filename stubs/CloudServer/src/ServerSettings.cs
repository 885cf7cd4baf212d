// Stand-in: settings of the local server that replaces the suite's web services.
using System.IO;
using System.Text.Json;

namespace CloudServer
{
    /// <summary>
    /// Port (on 127.0.0.1 only), data folder (relative to the settings file), storage quota per
    /// cloud user, lifetime of issued tokens and the page size of cloud listings.
    /// </summary>
    public sealed class ServerSettings
    {
        public int Port { get; set; } = 5080;
        public string DataFolder { get; set; } = "data";
        public long QuotaBytes { get; set; } = 100 * 1024 * 1024;
        public int TokenLifetimeSeconds { get; set; } = 3600;
        public int PageSize { get; set; } = 100;

        public static ServerSettings Load(string settingsFile)
        {
            var settings = JsonSerializer.Deserialize<ServerSettings>(File.ReadAllText(settingsFile),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            settings.DataFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(settingsFile)), settings.DataFolder));
            return settings;
        }
    }
}
