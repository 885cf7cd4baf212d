/*
 * Async repository contract for IGuIdModel items keyed by a string GUID: fill a caller's list, or
 * fetch one model, several models or all of them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IBaseAsyncInterLayerGuidRepository<T> where T : IGuIdModel
    {
        Task LoadList(List<T> items);
        Task<T> GetModel(string guId);
        Task<List<T>> GetModelsFromGuIds(List<string> guIds);
        Task<List<T>> GetAllModels();
    }
}
