/*
 * Wraps an int keyed repository and passes lookups by id, by name and for all models straight
 * through to it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.Base;


namespace InterLayer.DdrLoaderAsync.Service {
    public class InterLayerLogicAsyncService<T> : IInterLayerAsyncLogicService<T> where T : IBaseModel {
        private readonly IBaseAsyncInterLayerRepository<T> _repoService;

        public InterLayerLogicAsyncService(IBaseAsyncInterLayerRepository<T> repo) {
            _repoService = repo;
        }

        /// <summary>
        /// Returns the repository's task without awaiting it, as GetModelsFromIds and
        /// GetModelsFromNames also do. A synchronous throw from the repository therefore escapes
        /// this call at once. In the async members below, the same throw would arrive through the
        /// returned task instead.
        /// </summary>
        public Task<T> GetModel(int id) {
            return _repoService.GetModel(id);
        }

        public Task<List<T>> GetModelsFromIds(List<int> ids) {
            return _repoService.GetModelsFromIds(ids);
        }

        public Task<List<T>> GetModelsFromNames(List<string> names) {
            return _repoService.GetModelsFromNames(names);
        }

        public async Task<T> GetModelByName(string name) {
            return await _repoService.GetModelByName(name);
        }

        public async Task<List<T>> GetAllModels() {
            return await _repoService.GetAllModels();
        }

    }
}
