/*
 * Serves ParameterParametersInfo models from IntLayer.StructureParameters. Each GetText loads the
 * requested language into the shared LoadedLanguage state and then reads the first match by Id in
 * that language.
 */
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation
{
    public class ParameterParametersInfoAsync : BaseAsyncInterLayerTranslatorRepository, Interfaces.IBaseAsyncInterLayerTranslatorRepository<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterParametersInfo>
    {
        public async Task<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterParametersInfo> GetText(int id, int langId)
        {
            await LoadLanguage(langId);

            foreach (var line in IntLayer.StructureParameters)
            {
                if (line.Id == id)
                {
                    var model = new Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterParametersInfo();

                    model.Id = line.Id;
                    model.Name = line.Name;
                    // An untranslated caption falls back to CaptionBase. If langId matched no
                    // translatable language, the previously loaded language is read instead.
                    model.Caption = line.GetCaption(LoadedLanguage.Language, true) ?? line.CaptionBase;
                    model.Description = line.GetDescription(LoadedLanguage.Language, true);
                    // Reports the requested id whatever language was actually used.
                    model.LangId = langId;

                    return model;
                }
            }

            return null;
        }
        /// <summary>
        /// Ids are processed in order, one await at a time. Unmatched ids are omitted, and
        /// duplicates repeat.
        /// </summary>
        public async Task<List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterParametersInfo>> GetTexts(List<int> ids, int langId)
        {
            var result = new List<Ion.Sdk.Ddr.Models.LanguageTranslationModels.ParameterParametersInfo>();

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
