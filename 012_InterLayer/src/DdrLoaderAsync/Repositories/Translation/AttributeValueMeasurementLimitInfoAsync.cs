/*
 * Builds translated texts for the values of a measurement result limit: it finds the parent limit
 * by id, then the value by id inside it. GetAttributeTexts repeats this for a list of value ids
 * under one parent.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using InterLayer.Measurements.DataSets.Limits;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;


namespace InterLayer.DdrLoaderAsync.Repositories.Translation {
    public class AttributeValueMeasurementLimitInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<AttributeValueMeasurementLimitInfo> {

        /// <summary>
        /// A parent qualifies only when its id matches and its value data type is marked language
        /// translatable. A value under a non translatable limit therefore yields null even when
        /// both ids exist. Every qualifying limit is searched, and the first value with the id
        /// wins.
        /// </summary>
        public async Task<AttributeValueMeasurementLimitInfo> GetAttributeText(int id, int parentId, int langId) {
            await LoadLanguage(langId);

            foreach (MeasurementResultLimit measurementResultLimit in IntLayer.MeasurementResultLimits) {
                if (measurementResultLimit.Id == parentId && measurementResultLimit.ValueDataType.BoolProperties.IsLanguageTranslatable) {
                    foreach (var parameter in measurementResultLimit.Values) {
                        if (parameter.Id == id) {
                            // BaseId records the parent limit. Caption falls back to CaptionBase,
                            // but Description may be null.
                            var result = new AttributeValueMeasurementLimitInfo {
                                Id = parameter.Id,
                                Name = parameter.Name,
                                Caption = parameter.GetCaption(LoadedLanguage.Language, true) ?? parameter.CaptionBase,
                                Description = parameter.GetDescription(LoadedLanguage.Language, true),
                                LangId = langId,
                                BaseId = measurementResultLimit.Id
                            };
                            return result;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each id is resolved by its own awaited call, in order. Ids that resolve to null are left
        /// out, so the list can be shorter than ids.
        /// </summary>
        public async Task<List<AttributeValueMeasurementLimitInfo>> GetAttributeTexts(List<int> ids, int parentId, int langId) {

            var result = new List<AttributeValueMeasurementLimitInfo>();

            foreach (var id in ids) {
                var ap = await GetAttributeText(id, parentId, langId);
                if (ap != null) {
                    result.Add(ap);
                }
            }
            return result;
        }
    }
}
