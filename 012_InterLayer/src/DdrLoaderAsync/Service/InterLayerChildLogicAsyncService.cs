/*
 * Serves the child models of one parent by handing each call to the child repository given at
 * construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.Base;


namespace InterLayer.DdrLoaderAsync.Service {
    public class InterLayerChildLogicAsyncService<T> : IInterLayerChildAsyncLogicService<T> where T : IBaseModel {
        private readonly IBaseAsyncInterLayerChildRepository<T> _repoService;

        public InterLayerChildLogicAsyncService(IBaseAsyncInterLayerChildRepository<T> repo) {
            _repoService = repo;
        }

        /// <summary>
        /// Whatever the repository returns for parentId, including an empty list or a failure,
        /// reaches the caller unchanged.
        /// </summary>
        public async Task<List<T>> GetAllChildModels(int parentId) {
            return await _repoService.GetAllChildModels(parentId);
        }

    }
}
