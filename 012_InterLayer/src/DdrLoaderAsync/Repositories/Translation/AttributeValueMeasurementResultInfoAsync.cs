/*
 * Returns language-specific texts for the value nodes of a measurement result, taken from
 * IntLayer.MeasurementResults. The single lookup loads the language, matches the result by
 * parentId and requires its value type to be translatable before it scans Values by id. The list
 * variant calls that lookup for each id and collects the non-null answers.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using InterLayer.Measurements.DataSets.Result;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    /// <summary>
    /// Measurement result additional values.
    /// </summary>
    public class AttributeValueMeasurementResultInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<AttributeValueMeasurementResultInfo>
    {
        public async Task<AttributeValueMeasurementResultInfo> GetAttributeText(int id, int parentId, int langId)
        {
            // Loaded first, because every GetCaption and GetDescription call below reads
            // LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (MeasurementResult measurementResult in IntLayer.MeasurementResults)
            {
                // Both conditions must hold: the right parent and a translatable value type.
                // Otherwise that result is skipped entirely.
                if (measurementResult.Id == parentId && measurementResult.ValueDataType.BoolProperties.IsLanguageTranslatable)
                {
                    foreach (SimpleNode simpleNode in measurementResult.Values)
                    {
                        if (simpleNode.Id == id)
                        {
                            // Caption uses CaptionBase only when no caption comes back for the
                            // loaded language. BaseId ties the entry to its parent result.
                            return new AttributeValueMeasurementResultInfo
                            {
                                Id = simpleNode.Id,
                                Name = simpleNode.Name,
                                Caption = simpleNode.GetCaption(LoadedLanguage.Language) ?? simpleNode.CaptionBase,
                                Description = simpleNode.GetDescription(LoadedLanguage.Language),
                                LangId = langId,
                                BaseId = measurementResult.Id
                            };
                        }
                    }
                }
            }

            // Reached when parentId is unknown, when the parent is not translatable, or when no
            // node has this id.
            return null;
        }

        public async Task<List<AttributeValueMeasurementResultInfo>> GetAttributeTexts(List<int> ids,
            int parentId, int langId)
        {
            var result = new List<AttributeValueMeasurementResultInfo>();

            // An empty ids list returns an empty list, and a null one throws on enumeration.
            foreach (int id in ids)
            {
                AttributeValueMeasurementResultInfo textInfo = await GetAttributeText(id, parentId, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
