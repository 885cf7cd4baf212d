/*
 * Looks up translated texts for one value of an extended parameter held in
 * IntLayer.ExtendedParameters. GetAttributeText prepares the language and walks the parameters for
 * parentId. It checks that the parameter's values are language-translatable, then returns the
 * first value node whose Id equals id. GetAttributeTexts builds a list by awaiting that lookup for
 * each id in turn.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using InterLayer.OptionalItems.Parameters;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    /// <summary>
    /// Optional parameter additional values.
    /// </summary>
    public class AttributeValueOptionalParametersInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorValueRepository<AttributeValueOptionalParametersInfo>
    {
        public async Task<AttributeValueOptionalParametersInfo> GetAttributeText(int id, int parentId, int langId)
        {
            // Awaited up front so LoadedLanguage.Language is ready for the caption and description
            // calls.
            await LoadLanguage(langId);

            foreach (ExtendedParameter extendedParameter in IntLayer.ExtendedParameters)
            {
                // Non-translatable parameters are never searched, even when their Id equals
                // parentId.
                if (extendedParameter.Id == parentId && extendedParameter.ValueDataType.BoolProperties.IsLanguageTranslatable)
                {
                    foreach (SimpleNode simpleNode in extendedParameter.Values)
                    {
                        if (simpleNode.Id == id)
                        {
                            // For example, a node with no caption for the loaded language gets
                            // CaptionBase as its Caption. Description is copied exactly as
                            // GetDescription returns it.
                            return new AttributeValueOptionalParametersInfo
                            {
                                Id = simpleNode.Id,
                                Name = simpleNode.Name,
                                Caption = simpleNode.GetCaption(LoadedLanguage.Language) ?? simpleNode.CaptionBase,
                                Description = simpleNode.GetDescription(LoadedLanguage.Language),
                                LangId = langId,
                                BaseId = extendedParameter.Id
                            };
                        }
                    }
                }
            }

            return null;
        }

        public async Task<List<AttributeValueOptionalParametersInfo>> GetAttributeTexts(List<int> ids,
            int parentId, int langId)
        {
            var result = new List<AttributeValueOptionalParametersInfo>();

            // Each id costs a full scan plus a LoadLanguage call. Ids with no match are left out,
            // so the result can be shorter than ids.
            foreach (int id in ids)
            {
                AttributeValueOptionalParametersInfo textInfo = await GetAttributeText(id, parentId, langId);

                if (textInfo != null)
                {
                    result.Add(textInfo);
                }
            }

            return result;
        }
    }
}
