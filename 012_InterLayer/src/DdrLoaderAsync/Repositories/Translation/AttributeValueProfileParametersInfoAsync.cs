/*
 * Fetches the caption and description of a value node under a profile parameter, in the requested
 * language, from IntLayer.ProfileParameters. GetAttributeText first awaits LoadLanguage, then
 * filters parameters on Id and on the translatable flag of their value type, and scans Values for
 * the node. GetAttributeTexts wraps it for a list of ids and discards null results.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DBParameters.DataSets.ProfileParameters;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    /// <summary>
    /// Profile parameter additional values.
    /// </summary>
    public class AttributeValueProfileParametersInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<AttributeValueProfileParametersInfo>
    {
        public async Task<AttributeValueProfileParametersInfo> GetAttributeText(int id, int parentId, int langId)
        {
            // Needed before the record is built, since its texts come from
            // LoadedLanguage.Language.
            await LoadLanguage(langId);

            foreach (ProfileParameter profileParameter in IntLayer.ProfileParameters)
            {
                // If several parameters share parentId, only the translatable ones are searched,
                // in collection order, until a node matches.
                if (profileParameter.Id == parentId && profileParameter.ValueDataType.BoolProperties.IsLanguageTranslatable)
                {
                    foreach (SimpleNode simpleNode in profileParameter.Values)
                    {
                        if (simpleNode.Id == id)
                        {
                            // Caption prefers the loaded-language caption and otherwise takes
                            // CaptionBase. Name and Id are copied from the node unchanged.
                            return new AttributeValueProfileParametersInfo
                            {
                                Id = simpleNode.Id,
                                Name = simpleNode.Name,
                                Caption = simpleNode.GetCaption(LoadedLanguage.Language) ?? simpleNode.CaptionBase,
                                Description = simpleNode.GetDescription(LoadedLanguage.Language),
                                LangId = langId,
                                BaseId = profileParameter.Id
                            };
                        }
                    }
                }
            }

            // Null signals no match, and GetAttributeTexts filters it out.
            return null;
        }

        public async Task<List<AttributeValueProfileParametersInfo>> GetAttributeTexts(List<int> ids,
            int parentId, int langId)
        {
            var result = new List<AttributeValueProfileParametersInfo>();

            // For example, ids [3, 8] where only 8 exists give a one-element list holding node 8.
            foreach (int id in ids)
            {
                AttributeValueProfileParametersInfo textInfo = await GetAttributeText(id, parentId, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
