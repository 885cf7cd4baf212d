/*
 * Produces ParameterMeasurementParameterInfo models from IntLayer.MeasurementParameters. Each
 * lookup makes sure the requested language is loaded into the shared LoadedLanguage state before
 * reading the localized caption and description.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ParameterMeasurementParameterInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementParameterInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementParameterInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.MeasurementParameters)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementParameterInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // Falls back to CaptionBase only for the caption. If langId was not found,
                    // LoadedLanguage still holds whatever was loaded before, and that language is
                    // used here.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // Holds the requested id, not necessarily the language actually used.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// Resolves ids one by one in order; unmatched ids are skipped, so the list can be shorter
        /// than ids.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementParameterInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementParameterInfo>();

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
