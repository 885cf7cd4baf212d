/*
 * Async service contract returning attribute texts for one id or several, within a parent id and a
 * language id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IInterLayerAsyncTranslatorValueLogicService<TTRan> where TTRan : TranslationModel
    {
        Task<TTRan> GetAttributeText(int id, int parentId, int langId);
        Task<List<TTRan>> GetAttributeTexts(List<int> ids, int parentId, int langId);
    }
}
