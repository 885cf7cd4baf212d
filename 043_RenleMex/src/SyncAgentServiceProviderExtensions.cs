/*
 * Lets callers create a sync agent directly from a service provider by resolving
 * ISyncAgentFactory. That factory must be registered, or the call throws.
 */
namespace RenleMex
{
    using Microsoft.Extensions.DependencyInjection;
    using System;


    public static class SyncAgentServiceProviderExtensions
    {
        public static ISyncAgent CreateSyncAgent(
            this IServiceProvider serviceProvider,
            ICacheOperations cacheOperations) =>
            serviceProvider.GetRequiredService<ISyncAgentFactory>().CreateSyncAgent(cacheOperations);
    }
}
