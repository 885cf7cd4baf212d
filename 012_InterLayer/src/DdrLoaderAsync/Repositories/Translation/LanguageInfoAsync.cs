/*
 * Reads language descriptions from IntLayer.Languages, using the same filter LoadLanguage uses: a
 * non-negative Id and translatable. GetTexts resolves a list by calling GetText for each id in
 * turn.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class LanguageInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo> GetText(int id, int langId)
        {
            // Switches the shared loaded language as a side effect, even though the fields copied
            // below come straight from item.
            await LoadLanguage(langId);

            foreach (var item in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
            {
                if (item.Id == id)
                {

                    return new Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo()
                    {
                        Id = item.Id,
                        Name = item.Name,
                        Caption = item.Caption,
                        Description = item.Description,
                        Code = item.LanguageCode,
                        LangId = item.Id
                    };
                }
            }

            return null;
        }
        /// <summary>
        /// Awaits each id one at a time in input order. Ids with no match are dropped, so result
        /// positions may not line up with ids, and repeated ids give repeated entries.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo>();

            foreach (var id in ids)
            {
                var item = await GetText(id, langId);

                if (item != null)
                {
                    result.Add(item);
                }
            }

            return result;
        }
    }
}
