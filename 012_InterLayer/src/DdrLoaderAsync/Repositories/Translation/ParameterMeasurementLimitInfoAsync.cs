/*
 * Builds ParameterMeasurementLimitInfo models from IntLayer.MeasurementResultLimits in a requested
 * language. GetText first loads that language into the shared LoadedLanguage state and then reads
 * the first entry with the given id.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ParameterMeasurementLimitInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementLimitInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementLimitInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.MeasurementResultLimits)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementLimitInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // A null translated caption falls back to CaptionBase; the description has no
                    // such fallback. An unknown langId leaves the previously loaded language in
                    // place, so the text may be in that language.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // The requested langId is recorded even when LoadLanguage did not switch to
                    // it.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// Sequential, in ids order; misses are dropped. After the first GetText, LoadLanguage
        /// returns early because LangId already matches.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementLimitInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterMeasurementLimitInfo>();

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
