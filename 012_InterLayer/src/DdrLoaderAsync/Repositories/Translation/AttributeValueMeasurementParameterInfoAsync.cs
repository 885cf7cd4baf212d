/*
 * Resolves the texts of a single value node under a measurement parameter in the shared IntLayer
 * data, for a requested language. GetAttributeText loads the language, finds the parameter by
 * parentId, then finds the node by id. GetAttributeTexts repeats that lookup for each id, so it
 * calls LoadLanguage once per element.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using InterLayer.Measurements.DataSets.Parameter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    /// <summary>
    /// Measurement parameter additional values.
    /// </summary>
    public class AttributeValueMeasurementParameterInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<AttributeValueMeasurementParameterInfo>
    {
        public async Task<AttributeValueMeasurementParameterInfo> GetAttributeText(int id, int parentId, int langId)
        {
            // Awaited before the loops because the caption and description calls below read
            // LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (MeasurementParameter measurementParameter in IntLayer.MeasurementParameters)
            {
                // A parameter that matches parentId but whose value type is not
                // language-translatable is passed over, so its values come back as null, the same
                // as unknown ids.
                if (measurementParameter.Id == parentId && measurementParameter.ValueDataType.BoolProperties.IsLanguageTranslatable)
                {
                    foreach (SimpleNode simpleNode in measurementParameter.Values)
                    {
                        if (simpleNode.Id == id)
                        {
                            // The first matching node wins. Caption falls back to CaptionBase when
                            // GetCaption yields null, while Description is taken as returned, with
                            // no fallback.
                            return new AttributeValueMeasurementParameterInfo
                            {
                                Id = simpleNode.Id,
                                Name = simpleNode.Name,
                                Caption = simpleNode.GetCaption(LoadedLanguage.Language) ?? simpleNode.CaptionBase,
                                Description = simpleNode.GetDescription(LoadedLanguage.Language),
                                LangId = langId,
                                BaseId = measurementParameter.Id
                            };
                        }
                    }
                }
            }

            return null;
        }

        public async Task<List<AttributeValueMeasurementParameterInfo>> GetAttributeTexts(List<int> ids,
            int parentId, int langId)
        {
            var result = new List<AttributeValueMeasurementParameterInfo>();

            // Lookups run one after another, which keeps the order of ids. Misses are dropped and
            // duplicates repeat: ids [4, 7, 4] with 7 unknown give two entries for node 4.
            foreach (int id in ids)
            {
                AttributeValueMeasurementParameterInfo textInfo = await GetAttributeText(id, parentId, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
