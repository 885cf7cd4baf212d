/*
 * Exposes Guid keyed model lookups by forwarding each call to the repository passed to the
 * constructor, adding no logic of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.Base;


namespace InterLayer.DdrLoaderAsync.Service {
    public class InterLayerGuidLogicAsyncService<T> : IInterLayerAsyncGuidLogicService<T> where T : IGuIdModel {
        private readonly IBaseAsyncInterLayerGuidRepository<T> _repoService;

        public InterLayerGuidLogicAsyncService(IBaseAsyncInterLayerGuidRepository<T> repo) {
            _repoService = repo;
        }

        /// <summary>
        /// Forwards to the repository's GetModel, which takes the Guid as a string.
        /// </summary>
        public async Task<T> GetGuidModel(string guId) {
            return await _repoService.GetModel(guId);
        }

        /// <summary>
        /// Result order and the handling of unknown Guids are left to the repository.
        /// </summary>
        public async Task<List<T>> GetModelsFromGuIds(List<string> guIds) {
            return await _repoService.GetModelsFromGuIds(guIds);
        }

        public async Task<List<T>> GetAllModels() {
            return await _repoService.GetAllModels();
        }

    }
}
