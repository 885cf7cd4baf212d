/*
 * Looks up translated texts of structure objects in IntLayer.StructureObjects by Id. GetText loads
 * the requested language, then builds the record from the first matching object. GetTexts runs
 * GetText per id, so LoadLanguage is awaited once for each element.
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
    /// Structure object texts.
    /// </summary>
    public class BaseObjectStructureObjectsInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorRepository<ObjectStructureObjectsInfo>
    {
        public async Task<ObjectStructureObjectsInfo> GetText(int id, int langId)
        {
            // Comes before the loop because the record reads LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (var structureObject in IntLayer.StructureObjects)
            {
                if (structureObject.Id == id)
                {
                    // The record carries no parent Id. Caption falls back to CaptionBase if no
                    // caption exists in the loaded language.
                    return new ObjectStructureObjectsInfo
                    {
                        Id = structureObject.Id,
                        Name = structureObject.Name,
                        Caption = structureObject.GetCaption(LoadedLanguage.Language) ?? structureObject.CaptionBase,
                        Description = structureObject.GetDescription(LoadedLanguage.Language),
                        LangId = langId
                    };
                }
            }

            return null;
        }

        public async Task<List<ObjectStructureObjectsInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<ObjectStructureObjectsInfo>();

            // For example, ids [2, 2, 9] with 9 unknown return two identical entries for object 2.
            foreach (int id in ids)
            {
                ObjectStructureObjectsInfo textInfo = await GetText(id, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
