/*
 * Supplies the translated caption and description of whole measurement results, found by Id in
 * IntLayer.MeasurementResults. GetText loads the language and returns the first result with that
 * Id, or null. GetTexts calls GetText for each id and keeps only the hits.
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
    /// Measurement result texts.
    /// </summary>
    public class BaseObjectMeasurementResultInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorRepository<ObjectMeasurementResultInfo>
    {
        public async Task<ObjectMeasurementResultInfo> GetText(int id, int langId)
        {
            // Awaited first so that LoadedLanguage.Language holds the language used below.
            await LoadLanguage(langId);

            foreach (var measurementResult in IntLayer.MeasurementResults)
            {
                if (measurementResult.Id == id)
                {
                    // Unlike the value repositories, no translatable flag is checked and no BaseId
                    // is set. Caption still falls back to CaptionBase.
                    return new ObjectMeasurementResultInfo
                    {
                        Id = measurementResult.Id,
                        Name = measurementResult.Name,
                        Caption = measurementResult.GetCaption(LoadedLanguage.Language) ?? measurementResult.CaptionBase,
                        Description = measurementResult.GetDescription(LoadedLanguage.Language),
                        LangId = langId
                    };
                }
            }

            return null;
        }

        public async Task<List<ObjectMeasurementResultInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<ObjectMeasurementResultInfo>();

            // Output follows the order of ids and omits unknown ones. An empty list yields an
            // empty result.
            foreach (int id in ids)
            {
                ObjectMeasurementResultInfo textInfo = await GetText(id, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
