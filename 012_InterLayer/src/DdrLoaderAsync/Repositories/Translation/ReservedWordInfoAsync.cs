/*
 * Yields ReservedWordInfo models from IntLayer.ReservedWordsInTranslation. Every GetText makes the
 * requested language current in LoadedLanguage and then localizes the first entry with a matching
 * Id.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ReservedWordInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedWordInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedWordInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.ReservedWordsInTranslation)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedWordInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // CaptionBase fills in for a missing caption only. An unrecognized langId
                    // keeps the language loaded before.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // The argument is recorded even if that language was not loaded.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// One sequential GetText per id. Misses vanish from the result, and the language loads at
        /// most once.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedWordInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedWordInfo>();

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
