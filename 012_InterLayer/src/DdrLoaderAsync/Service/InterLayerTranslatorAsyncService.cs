/*
 * Gives translated texts of one model type for a language id by forwarding to the translator
 * repository given at construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.Base;


namespace InterLayer.DdrLoaderAsync.Service {
    public class InterLayerTranslatorAsyncService<TTRan> : IInterLayerAsyncTranslatorLogicService<TTRan> where TTRan : TranslationModel {
        private readonly IBaseAsyncInterLayerTranslatorRepository<TTRan> _repoService;

        public InterLayerTranslatorAsyncService(IBaseAsyncInterLayerTranslatorRepository<TTRan> repo) {
            _repoService = repo;
        }

        public async Task<TTRan> GetText(int id, int langId) {
            return await _repoService.GetText(id, langId);
        }

        /// <summary>
        /// Missing ids are handled by the repository; the AreaGroupInfo translator, for one, leaves
        /// them out of the list.
        /// </summary>
        public async Task<List<TTRan>> GetTexts(List<int> ids, int langId) {
            return await _repoService.GetTexts(ids, langId);
        }
    }
}
