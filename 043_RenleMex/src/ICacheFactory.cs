/*
 * Hands out a cache for a cache directory path through one asynchronous call.
 */
namespace RenleMex
{
    using System.Threading.Tasks;


    public interface ICacheFactory
    {
        Task<ICache> GetOrCreateAsync(string cacheDirectoryPath);
    }
}
