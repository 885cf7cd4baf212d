/*
 * Async service contract returning translated texts for one id or a list of ids in a given
 * language.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;

namespace InterLayer.DdrLoaderAsync.Interfaces
{
    public interface IInterLayerAsyncTranslatorLogicService<TTRan> where TTRan : TranslationModel
    {
        Task<TTRan> GetText(int id, int langId);
        Task<List<TTRan>> GetTexts(List<int> ids, int langId);
    }
}
