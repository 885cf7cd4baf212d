/*
 * Registers the sync services with a dependency injection container. When a configuration is
 * given, it also binds SmartSyncOptions to that configuration's "SmartSync" section. The TryAdd
 * calls keep any registration made earlier, so calling AddSmartSync again or after custom
 * registrations does not replace them.
 */
namespace RenleMex
{
    using global::Microsoft.Extensions.Configuration;
    using global::Microsoft.Extensions.DependencyInjection;
    using global::Microsoft.Extensions.DependencyInjection.Extensions;
    using global::Microsoft.Extensions.Options;
    using System.Linq;


    public static class ServiceCollectionExtensions
    {
        #region Public Methods

        public static IServiceCollection AddSmartSync(
            this IServiceCollection services,
            IConfiguration configuration = null)
        {
            AddServices(
                services);

            if (configuration is not { })
            {
                return services;
            }

            // The flag is true when no service is registered under the exact type
            // IOptions<SmartSyncOptions>, and only then is the section bound.
            var alreadyAdded =
                services.All(s => s.ServiceType != typeof(IOptions<SmartSyncOptions>));

            if (alreadyAdded)
            {
                services.Configure<SmartSyncOptions>(configuration.GetSection("SmartSync"));
            }

            return services;
        }
        #endregion


        #region Private Methods

        static void AddServices(
            IServiceCollection services)
        {
            services.TryAddTransient<Cache, Cache>();
            services.TryAddTransient<ICacheFactory, CacheFactory>();

            services.TryAddTransient<ISyncAgentFactory, SyncAgentFactory>();
            services.TryAddTransient<ISyncAgentWorker, SyncAgentWorker>();

            // Registered as a singleton so the options system can run it when SmartSyncOptions
            // values are built.
            services.TryAddSingleton<IValidateOptions<SmartSyncOptions>, SmartSyncOptions.Validator>();
        }

        #endregion
    }
}
