/*
 * Builds translated area group texts for a language by scanning the loaded area groups for a
 * matching id. GetTexts repeats that lookup for each id in a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using InterLayer.AreaGroups;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Translation.Base;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;


namespace InterLayer.DdrLoaderAsync.Repositories.Translation {
    public class AreaGroupInfoAsync : BaseAsyncInterLayerTranslatorRepository, IBaseAsyncInterLayerTranslatorRepository<AreaGroupInfo> {

        /// <summary>
        /// Loads the requested language before reading LoadedLanguage. The caption falls back to
        /// CaptionBase when no translation exists, but the description may stay null. Returns null
        /// when no area group has the id.
        /// </summary>
        public async Task<AreaGroupInfo> GetText(int id, int langId) {
            await LoadLanguage(langId);

            foreach (AreaGroup ag in IntLayer.AreaGroups) {
                if (ag.Id == id) {
                    var result = new AreaGroupInfo {
                        Id = ag.Id,
                        Name = ag.Name,
                        Caption = ag.GetCaption(LoadedLanguage.Language, true) ?? ag.CaptionBase,
                        Description = ag.GetDescription(LoadedLanguage.Language, true),
                        LangId = langId
                    };
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the lookups one after another, so each id reloads the language and rescans the
        /// groups. Unknown ids are skipped, repeated ids give repeated entries, and the order
        /// follows ids.
        /// </summary>
        public async Task<List<AreaGroupInfo>> GetTexts(List<int> ids, int langId) {

            var result = new List<AreaGroupInfo>();

            foreach (var id in ids) {
                var ap = await GetText(id, langId);
                if (ap != null) {
                    result.Add(ap);
                }
            }
            return result;
        }
    }


}
