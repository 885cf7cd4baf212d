/*
 * Provides language-specific texts for the values of structure parameters from
 * IntLayer.StructureParameters. A single lookup loads the language and searches at two levels, the
 * parameter by parentId and then the value node by id, returning null when either level misses.
 * The batch method runs that lookup per id and keeps the hits in input order.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    /// <summary>
    /// Structure parameter additional values.
    /// </summary>
    public class AttributeValueParametersInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<AttributeValueParametersInfo>
    {
        public async Task<AttributeValueParametersInfo> GetAttributeText(int id, int parentId, int langId)
        {
            // Runs before the search because the record below takes its texts from
            // LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (StructureParameter structureParameter in IntLayer.StructureParameters)
            {
                // The translatable flag comes from the parameter's value data type. When it is
                // false, that parameter's values are not searched.
                if (structureParameter.Id == parentId && structureParameter.ValueDataType.BoolProperties.IsLanguageTranslatable)
                {
                    foreach (SimpleNode simpleNode in structureParameter.Values)
                    {
                        if (simpleNode.Id == id)
                        {
                            // BaseId is the matched parameter's Id, which equals parentId. Caption
                            // falls back to CaptionBase when GetCaption gives null.
                            return new AttributeValueParametersInfo
                            {
                                Id = simpleNode.Id,
                                Name = simpleNode.Name,
                                Caption = simpleNode.GetCaption(LoadedLanguage.Language) ?? simpleNode.CaptionBase,
                                Description = simpleNode.GetDescription(LoadedLanguage.Language),
                                LangId = langId,
                                BaseId = structureParameter.Id
                            };
                        }
                    }
                }
            }

            return null;
        }

        public async Task<List<AttributeValueParametersInfo>> GetAttributeTexts(List<int> ids,
            int parentId, int langId)
        {
            var result = new List<AttributeValueParametersInfo>();

            // Duplicate ids produce duplicate records, since each id is resolved on its own.
            foreach (int id in ids)
            {
                AttributeValueParametersInfo textInfo = await GetAttributeText(id, parentId, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
