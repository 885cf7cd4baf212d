using System;
using Manager.AppUtility;
using Microsoft.Extensions.Configuration;

namespace Manager
{
    /// <summary>
    /// The manager program as its libraries see it: name, product code and services, from the "Manager" section of
    /// the settings file.
    /// </summary>
    public class ApplicationInfo : ApplicationInfoBase
    {
        private readonly IConfigurationSection section;

        public ApplicationInfo(IConfiguration configuration, IServiceProvider serviceProvider)
        {
            section = configuration.GetSection("Manager");
            ServiceProvider = serviceProvider;
        }

        public override IServiceProvider ServiceProvider { get; }

        public override string AppName => section["AppName"] ?? "Manager";

        public override string MesmKopaKoda => section["MesmKopaKoda"] ?? string.Empty;

        public override bool SendTelemetry => section.GetValue("SendTelemetry", false);
    }
}
