/*
 * Async service contract that fetches models by integer id or name, one at a time or as lists, or
 * every model; unlike the repository contract it has no LoadList.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IInterLayerAsyncLogicService<T>
    {
        Task<T> GetModel(int id);
        Task<T> GetModelByName(string name);
        Task<List<T>> GetModelsFromIds(List<int> ids);
        Task<List<T>> GetModelsFromNames(List<string> names);
        Task<List<T>> GetAllModels();
    }
}
