/*
 * Creates ReservedDataTypeInfo models from IntLayer.ReservedParameterDataTypes. GetText loads the
 * requested language into shared static state, then reads the caption and description of the first
 * entry whose Id matches.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ReservedDataTypeInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedDataTypeInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedDataTypeInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.ReservedParameterDataTypes)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedDataTypeInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // The caption falls back to CaptionBase when untranslated. If LoadLanguage
                    // found no such langId, the previously loaded language is used here.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // Stores the requested id rather than the language really applied.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// Awaits GetText per id in order; ids with no entry are skipped, so result may be shorter.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedDataTypeInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ReservedDataTypeInfo>();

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
