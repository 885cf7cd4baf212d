/*
 * Async repository contract for IBaseModel items, looked up by integer id or by name, one at a
 * time or as lists, plus filling a caller's list and returning every model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IBaseAsyncInterLayerRepository<T> where T : IBaseModel
    {
        Task LoadList(List<T> items);
        Task<T> GetModel(int id);
        Task<T> GetModelByName(string name);
        Task<List<T>> GetModelsFromIds(List<int> ids);
        Task<List<T>> GetModelsFromNames(List<string> names);
        Task<List<T>> GetAllModels();
    }
}
