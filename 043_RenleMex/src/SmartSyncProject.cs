using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace RenleMex
{
    /// <summary>
    /// This class represents one of the projects or products that is using the SmartSync system.
    /// Each project has a unique API key and all project data will be stored in its own database for 
    /// that project.
    /// </summary>
    public class SmartSyncProject
    {
        /// <summary>
        /// Create a new project using the specified API key and service provider.
        /// The API key will specify the project's database and the service provider will configure the
        /// sync component.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="serviceProvider"></param>
        public SmartSyncProject(string project, IServiceProvider serviceProvider)
        {
            ApiKey = project;
            ServiceProvider = serviceProvider;
        }

        /// <summary>The unique API key for this project.</summary>
        public string ApiKey { get; }
        /// <summary>The configured service provider for this project.</summary>
        public IServiceProvider ServiceProvider { get; }
        /// <summary>The database context that is used for this project's data.</summary>
        public SmartSyncContext DbContext { get { return ServiceProvider.GetRequiredService<SmartSyncContext>(); } }

        /// <summary>
        /// Migrate the project database to the latest configuration.
        /// </summary>
        /// <returns></returns>
        public async ValueTask<(bool, string)> MigrateDatabaseAsync()
        {
            // Any exception from migrating or clearing is logged and returned as (false, exception
            // text) rather than thrown; success returns (true, "").
            try
            {
                // Migration runs first so the temporary stores are cleared against the latest
                // schema. DbContext is resolved from ServiceProvider on every access, so these two
                // calls may get separate instances depending on how the context is registered.
                DbContext.Database.Migrate();
                await DbContext.ClearTemporaryStoresAsync();
            }
            catch (Exception e)
            {
                var logger = ServiceProvider.GetRequiredService<ILogger<SmartSyncContext>>();
                logger.LogError(e, "An error occurred during database migration of a project database.");

                return (false, e.ToString());
            }
            return (true, "");
        }
        /// <summary>
        /// Create the project database.
        /// </summary>
        /// <returns></returns>
        public async ValueTask<(bool, string)> EnsureDatabaseAsync()
        {
            // Same contract and order as MigrateDatabaseAsync, but the migration itself is awaited
            // asynchronously instead of blocking.
            try
            {
                await DbContext.Database.MigrateAsync();
                await DbContext.ClearTemporaryStoresAsync();
            }
            catch (Exception e)
            {
                var logger = ServiceProvider.GetRequiredService<ILogger<SmartSyncContext>>();
                logger.LogError(e, "An error occurred during database migration of a project database.");

                return (false, e.ToString());
            }
            return (true, "");
        }
    }
}
