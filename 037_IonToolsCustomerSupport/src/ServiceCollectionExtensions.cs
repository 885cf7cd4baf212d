using System;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;

namespace Ion.Tools.CustomerSupport
{
	/// <summary>
	/// Contains extension methods to <see cref="IServiceCollection"/> for configuring Customer Support related services.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// Adds Customer Support services to the specified <see cref="IServiceCollection" />.
		/// </summary>
		/// <param name="services">The <see cref="IServiceCollection" /> to add services to.</param>
		/// <param name="configuration">The configuration being bound.</param>
		/// <returns>The <see cref="IServiceCollection"/> so that additional calls can be chained.</returns>
		public static IServiceCollection AddCustomerSupport(this IServiceCollection services, IConfiguration configuration = null)
		{
			AddServices(services);

			if (configuration != null)
			{
				// Skips binding when the collection already has a service of type
				// IOptions<CustomerSupportOptions>; without configuration the default endpoint
				// in the options class is used.
				if (services.All(s => s.ServiceType != typeof(IOptions<CustomerSupportOptions>)))
				{
					services.Configure<CustomerSupportOptions>(configuration.GetSection("CustomerSupport"));
				}
			}

			return services;
		}

		/// <summary>
		/// Adds Customer Support services to the specified <see cref="IServiceCollection" />.
		/// </summary>
		/// <param name="services">The <see cref="IServiceCollection" /> to add services to.</param>
		/// <param name="configureOptions">Configures options.</param>
		/// <returns>The <see cref="IServiceCollection"/> so that additional calls can be chained.</returns>
		public static IServiceCollection AddCustomerSupport(this IServiceCollection services, Action<CustomerSupportOptions> configureOptions)
		{
			AddServices(services);
			// Configure delegates run in registration order, so a later call overrides values set
			// here.
			services.Configure(configureOptions);

			return services;
		}

		/// <summary>
		/// Try-registrations make repeated calls harmless; the first registration of each service
		/// wins.
		/// </summary>
		private static void AddServices(IServiceCollection services)
		{
			services.AddHttpClient();
			// Transient because each call builds its own URL table from the current options value.
			services.TryAddTransient<ICustomerSupportFileService, CustomerSupportFileService>();
			services.TryAddSingleton<IValidateOptions<CustomerSupportOptions>, CustomerSupportOptionsValidator>();
		}
	}
}
