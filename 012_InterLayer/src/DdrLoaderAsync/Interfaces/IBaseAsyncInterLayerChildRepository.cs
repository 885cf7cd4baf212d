/*
 * Async repository contract for IBaseModel items that fills a caller's list or returns the
 * children of one parent id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IBaseAsyncInterLayerChildRepository<T> where T : IBaseModel
    {
        Task LoadList(List<T> items);
        Task<List<T>> GetAllChildModels(int parentId);
    }
}
