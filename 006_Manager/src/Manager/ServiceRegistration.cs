using Ion.Cloud.Auth;
using Ion.Cloud.Auth.Models;
using Ion.Tools.CustomerSupport;
using Ion.Tools.IonLogger;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.Telemetry;
using Ion.Tools.Updates;
using Manager.AppUtility;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Service;
using RenleMex;

namespace Manager
{
    /// <summary>
    /// The program's services, set up from the settings file's sections.
    /// </summary>
    public static class ServiceRegistration
    {
        public static ServiceProvider BuildServiceProvider(IConfiguration configuration)
        {
            ServiceCollection services = new ServiceCollection();
            services.AddSingleton(configuration);

            // Section "IonLogger"; the logger also becomes the process' Serilog logger, which MLogger writes to.
            IIonLogger ionLogger = Ion.Tools.IonLogger.Logger.Create(IonLoggerConfig.FromConfiguration(configuration));
            services.AddSingleton(ionLogger);
            services.AddLogging(builder => builder.AddSerilog(ionLogger, dispose: false));

            // Section "CloudAuth" (DmsAuthEndPoint, ClientId).
            AuthConfigData authConfig = AuthConfigRepository.CreateConfig(configuration.GetSection("CloudAuth"));
            services.AddSingleton<IAuthService>(authConfig == null ? AuthService.CreateInstance(ionLogger) : AuthService.CreateInstance(authConfig, ionLogger));

            services.AddTelemetry(configuration);
            services.AddCustomerSupport(configuration);
            services.AddUpdateServices(configuration);
            services.Configure<DealerSpecificCloudOptions>(configuration.GetSection(DealerSpecificCloudOptions.SectionName));

            // The cloud API endpoint is the dealer's, read when the service is first needed (after the start set the dealer).
            services.AddSingleton<ICloudService>(provider => new CloudService(DealerSpecificPropertiesBase.Current.CloudApiEndpoint,
                provider.GetRequiredService<IAuthService>(), provider.GetRequiredService<IIonLogger>()));
            services.AddSmartSync(configuration);

            return services.BuildServiceProvider();
        }
    }
}
