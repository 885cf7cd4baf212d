/*
 * Gives translated texts of values that belong to a parent item. Id, parent id and language id are
 * forwarded to the value translator repository supplied at construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.Base;


namespace InterLayer.DdrLoaderAsync.Service {
    public class InterLayerTranslatorValueAsyncService<TTRan> : IInterLayerAsyncTranslatorValueLogicService<TTRan> where TTRan : TranslationModel {
        private readonly IBaseAsyncInterLayerTranslatorValueRepository<TTRan> _repoService;

        public InterLayerTranslatorValueAsyncService(IBaseAsyncInterLayerTranslatorValueRepository<TTRan> repo) {
            _repoService = repo;
        }

        /// <summary>
        /// With AttributeValueMeasurementLimitInfoAsync behind it, null comes back when the parent
        /// is not language translatable or the value id is not under that parent.
        /// </summary>
        public async Task<TTRan> GetAttributeText(int id, int parentId, int langId) {
            return await _repoService.GetAttributeText(id, parentId, langId);
        }

        public async Task<List<TTRan>> GetAttributeTexts(List<int> ids, int parentId, int langId) {
            return await _repoService.GetAttributeTexts(ids, parentId, langId);
        }
    }
}
