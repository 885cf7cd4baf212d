/*
 * Resolves the translated texts of a child region, addressed by its parent region's Id and its own
 * Id within IntLayer.DbRegions. GetAttributeText loads the language, finds the parent, then
 * searches its ChildRegions. GetAttributeTexts repeats that per id and drops misses.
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
    /// Child region texts.
    /// </summary>
    public class DataBaseChildRegionsInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<DataRegionsInfo>
    {
        public async Task<DataRegionsInfo> GetAttributeText(int id, int parentId, int langId)
        {
            // Awaited first, since both text calls below read LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (var region in IntLayer.DbRegions)
            {
                // Only the parent's Id is tested. There is no translatable check here, unlike in
                // the parameter value repositories.
                if (region.Id == parentId)
                {
                    foreach (var childRegion in region.ChildRegions)
                    {
                        if (childRegion.Id == id)
                        {
                            // Caption is whatever GetCaption returns, with no CaptionBase
                            // fallback. BaseId records the parent region's Id.
                            return new DataRegionsInfo
                            {
                                Id = childRegion.Id,
                                Name = childRegion.Name,
                                Caption = childRegion.GetCaption(LoadedLanguage.Language),
                                Description = childRegion.GetDescription(LoadedLanguage.Language),
                                LangId = langId,
                                BaseId = region.Id
                            };
                        }
                    }
                }
            }

            // Null when no region with parentId contains a child with this id.
            return null;
        }

        public async Task<List<DataRegionsInfo>> GetAttributeTexts(List<int> ids,
            int parentId, int langId)
        {
            var result = new List<DataRegionsInfo>();

            // Results keep the order of ids, and an empty list gives an empty result.
            foreach (int id in ids)
            {
                DataRegionsInfo textInfo = await GetAttributeText(id, parentId, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
