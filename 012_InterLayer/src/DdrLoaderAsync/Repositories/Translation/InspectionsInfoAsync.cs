/*
 * Supplies the caption and description of inspections in the requested language, found by Id in
 * IntLayer.Inspections. GetText loads the language and returns the first matching inspection, or
 * null. GetTexts repeats GetText for each id and collects the hits.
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
    /// Inspection texts.
    /// </summary>
    public class InspectionsInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorRepository<InspectionsInfo>
    {
        public async Task<InspectionsInfo> GetText(int id, int langId)
        {
            // Runs first because GetCaption and GetDescription read LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (var inspection in IntLayer.Inspections)
            {
                if (inspection.Id == id)
                {
                    // Caption falls back to CaptionBase when GetCaption yields null, and no BaseId
                    // is set for inspections.
                    return new InspectionsInfo
                    {
                        Id = inspection.Id,
                        Name = inspection.Name,
                        Caption = inspection.GetCaption(LoadedLanguage.Language) ?? inspection.CaptionBase,
                        Description = inspection.GetDescription(LoadedLanguage.Language),
                        LangId = langId
                    };
                }
            }

            return null;
        }

        public async Task<List<InspectionsInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<InspectionsInfo>();

            // Each id triggers its own LoadLanguage call and full scan. Unknown ids are left out
            // of the list.
            foreach (int id in ids)
            {
                InspectionsInfo textInfo = await GetText(id, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
