/*
 * Hands out a cache rooted at a given directory. The directory is created when it is missing, a
 * Cache is taken from the service provider, and the cache is initialized with that path before it
 * is returned. With the transient registration added by AddSmartSync, each call yields a new
 * instance.
 */
namespace RenleMex
{
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using System;
    using System.IO;
    using System.Threading.Tasks;


    internal class CacheFactory:
        ICacheFactory
    {
        private ILogger<CacheFactory> _logger;
        private IServiceProvider _serviceProvider;

        public CacheFactory(
            ILogger<CacheFactory> logger,
            IServiceProvider serviceProvider)
        {
            _logger = logger;
            _serviceProvider = serviceProvider;
        }

        public async Task<ICache> GetOrCreateAsync(
            string cacheDirectoryPath)
        {
            _logger.LogDebug("Cache directory path: {Path}", cacheDirectoryPath);

            // CreateDirectory also succeeds when the folder already exists, so this check only
            // skips a needless call.
            if (!Directory.Exists(cacheDirectoryPath))
            {
                Directory.CreateDirectory(cacheDirectoryPath);
            }

            _logger.LogDebug("Directory present");

            var cache = _serviceProvider.GetService<Cache>();

            // Initialization is awaited here so callers never receive a cache that is not yet set
            // up for this directory.
            await cache.InitializeAsync(cacheDirectoryPath);

            _logger.LogDebug("Cache created");

            return cache;
        }
    }
}
