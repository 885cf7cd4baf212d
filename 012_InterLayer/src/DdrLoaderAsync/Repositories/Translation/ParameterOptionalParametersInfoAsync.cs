/*
 * Fills ParameterOptionalParametersInfo models from IntLayer.ExtendedParameters. GetText loads the
 * requested language into shared static state and then localizes the first entry whose Id matches.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ParameterOptionalParametersInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterOptionalParametersInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterOptionalParametersInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.ExtendedParameters)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterOptionalParametersInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // CaptionBase covers a missing translated caption. Description is passed
                    // through as returned, with no fallback. A langId that LoadLanguage could not
                    // find keeps the earlier language.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // Set from the argument, even when the loaded language is a different one.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// Calls GetText per id in sequence. The shared language is loaded once, and later calls
        /// short-circuit; missing ids leave no gap.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterOptionalParametersInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterOptionalParametersInfo>();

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
