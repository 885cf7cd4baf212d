/*
 * Async repository contract returning attribute texts as TranslationModel values, for one id or
 * several, scoped by a parent id and a language id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IBaseAsyncInterLayerTranslatorValueRepository<TTRan> where TTRan : TranslationModel
    {
        Task<TTRan> GetAttributeText(int id, int parentId, int langId);
        Task<List<TTRan>> GetAttributeTexts(List<int> ids, int parentId, int langId);
    }
}
