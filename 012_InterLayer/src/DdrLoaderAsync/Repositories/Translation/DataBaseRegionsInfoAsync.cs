/*
 * Returns the translated texts of regions listed directly in IntLayer.DbRegions, matched by Id.
 * GetText awaits LoadLanguage and builds a record from the first matching region. GetTexts calls
 * it per id and keeps the non-null results.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    /// <summary>
    /// Region texts.
    /// </summary>
    public class DataBaseRegionsInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorRepository<DataRegionsInfo>
    {
        public async Task<DataRegionsInfo> GetText(int id, int langId)
        {
            // Loaded before the loop so the captions come from LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (var region in IntLayer.DbRegions)
            {
                if (id == region.Id)
                {
                    // BaseId is -1 here, while child-region records carry the parent region's Id
                    // in the same field. Caption falls back to CaptionBase.
                    return new DataRegionsInfo
                    {
                        Id = region.Id,
                        Name = region.Name,
                        Caption = region.GetCaption(LoadedLanguage.Language) ?? region.CaptionBase,
                        Description = region.GetDescription(LoadedLanguage.Language),
                        LangId = langId,
                        BaseId = -1
                    };
                }
            }

            return null;
        }

        public async Task<List<DataRegionsInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<DataRegionsInfo>();

            // Ids without a region are skipped rather than returned as nulls.
            foreach (int id in ids)
            {
                DataRegionsInfo textInfo = await GetText(id, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
