/*
 * Returns language-specific texts for measurements, searched by Id in IntLayer.Measurements. The
 * single lookup awaits LoadLanguage and maps the first matching measurement to an info record. The
 * list lookup calls it once per id and collects the non-null results.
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
    /// Measurement texts.
    /// </summary>
    public class BaseObjectMeasurementsInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorRepository<ObjectMeasurementsInfo>
    {
        public async Task<ObjectMeasurementsInfo> GetText(int id, int langId)
        {
            // Must complete before GetCaption and GetDescription read LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (var measurement in IntLayer.Measurements)
            {
                if (measurement.Id == id)
                {
                    // Caption takes CaptionBase when GetCaption returns null, and Description is
                    // left as returned.
                    return new ObjectMeasurementsInfo
                    {
                        Id = measurement.Id,
                        Name = measurement.Name,
                        Caption = measurement.GetCaption(LoadedLanguage.Language) ?? measurement.CaptionBase,
                        Description = measurement.GetDescription(LoadedLanguage.Language),
                        LangId = langId
                    };
                }
            }

            // Null when no measurement has this id.
            return null;
        }

        public async Task<List<ObjectMeasurementsInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<ObjectMeasurementsInfo>();

            // Sequential awaits keep the input order. Duplicates repeat and misses drop out.
            foreach (int id in ids)
            {
                ObjectMeasurementsInfo textInfo = await GetText(id, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
