/*
 * Async repository contract returning TranslationModel texts for one id or a list of ids, in the
 * language given by langId.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IBaseAsyncInterLayerTranslatorRepository<TTRan> where TTRan : TranslationModel
    {
        Task<TTRan> GetText(int id, int langId);
        Task<List<TTRan>> GetTexts(List<int> ids, int langId);
    }
}
