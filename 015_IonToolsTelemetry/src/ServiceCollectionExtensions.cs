/*
 * Registers the telemetry services in a dependency-injection container, taking options either from
 * a configuration section or from a delegate. Both overloads share one registration step, and its
 * TryAdd calls leave any earlier registrations of the same service types in place.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;

namespace Ion.Tools.Telemetry
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddTelemetry(this IServiceCollection services,
            IConfiguration configuration = null)
        {
            AddServices(services);

            if (configuration != null)
            {
                // Binding is skipped when an IOptions<TelemetryServiceOptions> descriptor is
                // already in the collection; with no configuration at all, the property defaults
                // stand.
                if (services.All(s => s.ServiceType != typeof(IOptions<TelemetryServiceOptions>)))
                {
                    services.Configure<TelemetryServiceOptions>(configuration.GetSection("Telemetry"));
                }
            }

            return services;
        }


        public static IServiceCollection AddTelemetry(this IServiceCollection services,
            Action<TelemetryServiceOptions> configureOptions)
        {
            AddServices(services);
            // Unlike the configuration overload, this always applies the delegate, so calling it
            // twice runs both delegates in registration order.
            services.Configure<TelemetryServiceOptions>(configureOptions);
            return services;
        }

        private static void AddServices(IServiceCollection services)
        {
            services.AddHttpClient();
            services.AddMemoryCache();
            services.TryAddTransient<ITelemetryService, TelemetryService>();
            // As a singleton, the queue gives every caller the same background worker, and it
            // keeps the one service instance it received at construction.
            services.TryAddSingleton<ITelemetryQueue, TelemetryQueue>();
            // The validator runs when options are first read, so bad settings fail as soon as
            // TelemetryService reads options.Value.
            services.TryAddSingleton<IValidateOptions<TelemetryServiceOptions>, TelemetryServiceOptionsValidator>();
        }
    }
}
