/*
 * Async service contract listing the child models of one parent id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IInterLayerChildAsyncLogicService<T>
    {
        Task<List<T>> GetAllChildModels(int parentId);
    }
}
