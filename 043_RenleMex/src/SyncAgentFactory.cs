/*
 * Builds a sync agent for a given set of cache operations, resolving the worker and the options
 * from the service provider on each call. With the transient registration from AddSmartSync, each
 * agent gets a new worker.
 */
namespace RenleMex
{
    using global::Microsoft.Extensions.DependencyInjection;
    using global::Microsoft.Extensions.Options;
    using System;


    public class SyncAgentFactory :
        ISyncAgentFactory
    {
        #region Private Fields

        private IServiceProvider serviceProvider;

        #endregion


        #region Public Constructors

        public SyncAgentFactory(
            IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        #endregion


        #region Public Methods

        public ISyncAgent CreateSyncAgent(
            ICacheOperations cacheOperations)
        {
            // GetRequiredService throws when the worker or the options are not registered, so the
            // agent is never built with null dependencies.
            var worker = serviceProvider.GetRequiredService<ISyncAgentWorker>();
            var options = serviceProvider.GetRequiredService<IOptions<SmartSyncOptions>>();

            return new SyncAgent(
                cacheOperations,
                worker,
                options);
        }


        #endregion
    }
}
