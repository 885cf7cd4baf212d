/*
 * Async service contract that fetches models by a single GUID string, by a list of GUIDs, or all
 * at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IInterLayerAsyncGuidLogicService<T>
    {
        Task<T> GetGuidModel(string guId);
        Task<List<T>> GetModelsFromGuIds(List<string> guIds);
        Task<List<T>> GetAllModels();
    }
}
