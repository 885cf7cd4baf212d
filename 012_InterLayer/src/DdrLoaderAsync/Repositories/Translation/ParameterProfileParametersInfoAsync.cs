/*
 * Supplies ParameterProfileParametersInfo models from IntLayer.ProfileParameters. The requested
 * language is made current in the shared LoadedLanguage state before the first entry with the
 * given Id is localized.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ParameterProfileParametersInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterProfileParametersInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterProfileParametersInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.ProfileParameters)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterProfileParametersInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // A null translated caption becomes CaptionBase; the description is left as
                    // returned. An unknown langId leaves the older language in use for both.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // Echoes the argument, which may differ from the language that was actually
                    // used.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// Sequential lookups in input order. Misses are dropped, and after the first call
        /// LoadLanguage does no work.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterProfileParametersInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterProfileParametersInfo>();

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
