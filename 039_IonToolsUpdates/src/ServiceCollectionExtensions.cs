/*
 * Registers the repository, its options validator and the HTTP client factory. Options then come
 * either from a configuration section named after the repository class or from a delegate. If
 * neither is given, the property defaults of the options class apply.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using System;
using System.Linq;

namespace Ion.Tools.Updates
{
    /// <summary>
    /// Provides extensions for registering updates services to <see cref="IServiceCollection"/>
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddUpdateServices(this IServiceCollection services, IConfiguration configuration = null)
        {
            AddServices(services);

            if (configuration != null)
            {
                // Binding is skipped only when a service of exactly the closed
                // IOptions<UpdatesRepositoryOptions> type is already registered.
                if (services.All(s => s.ServiceType != typeof(IOptions<UpdatesRepositoryOptions>)))
                {
                    services.Configure<UpdatesRepositoryOptions>(configuration.GetSection($"{nameof(UpdatesRepository)}"));
                }
            }

            return services;
        }

        public static IServiceCollection AddUpdateServices(this IServiceCollection services, Action<UpdatesRepositoryOptions> configureOptions)
        {
            AddServices(services);

            services.Configure<UpdatesRepositoryOptions>(configureOptions);

            return services;
        }

        private static void AddServices(IServiceCollection services)
        {
            services.AddHttpClient();

            // TryAdd keeps any registration already present, so calling either overload twice adds
            // no duplicates here. The repository is created anew on each resolution.
            services.TryAddTransient<IUpdatesRepository, UpdatesRepository>();
            services.TryAddSingleton<IValidateOptions<UpdatesRepositoryOptions>, UpdatesRepositoryOptionsValidator>();
        }
    }
}
