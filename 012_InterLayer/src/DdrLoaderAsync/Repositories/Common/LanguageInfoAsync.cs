/*
 * Serves the languages in IntLayer.Languages that have a non-negative Id and are translatable, as
 * LanguageInfo models. Every method reapplies the same Where filter, which LINQ evaluates lazily,
 * so each call sees the collection as it is at that moment. Obsolete languages are not filtered
 * out; their IsObsolete flag is copied into the model for the caller to judge.
 */
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.CommonModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{

    // Summary:
    //    This class contains implementation of IBaseAsyncInterLayerRepository interface
    //    methods for LanguageInfo.
    public class LanguageInfoAsync : IBaseAsyncInterLayerRepository<LanguageInfo>
    {
        /// <summary>
        /// Runs the filter and conversion on a started task, appending to items. The list is
        /// complete only once the returned task finishes.
        /// </summary>
        public Task LoadList(List<LanguageInfo> items)
        {
            Task tsk = new Task(() =>
            {
                foreach (var language in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
                {
                    items.Add(ConvertToModel(language));
                }

            });

            tsk.Start();
            return tsk;
        }

        public Task<LanguageInfo> GetModel(int id)
        {
            foreach (var language in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
            {
                // A language with a negative id or one that is not translatable never reaches this
                // test. GetModel(-1) therefore completes with null even when such a language
                // exists.
                if (language.Id == id)
                    return Task.FromResult(ConvertToModel(language));
            }

            return Task.FromResult((LanguageInfo)null);
        }

        public Task<LanguageInfo> GetModelByName(string name)
        {
            foreach (var language in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
            {
                if (language.Name == name)
                    return Task.FromResult(ConvertToModel(language));
            }

            return Task.FromResult((LanguageInfo)null);
        }

        public Task<List<LanguageInfo>> GetModelsFromIds(List<int> ids)
        {
            List<LanguageInfo> languages = new List<LanguageInfo>();
            foreach (var language in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
            {
                if (ids.Contains(language.Id))
                    languages.Add(ConvertToModel(language));
                // Ends the scan once there is one model per requested id. An empty ids list breaks
                // immediately, and result order follows IntLayer.Languages, not ids.
                if (languages.Count == ids.Count)
                    break;
            }

            return Task.FromResult(languages);
        }

        public Task<List<LanguageInfo>> GetModelsFromNames(List<string> names)
        {
            List<LanguageInfo> languages = new List<LanguageInfo>();
            foreach (var language in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
            {
                if (names.Contains(language.Name))
                    languages.Add(ConvertToModel(language));
                if (languages.Count == names.Count)
                    break;
            }

            return Task.FromResult(languages);
        }

        public Task<List<LanguageInfo>> GetAllModels()
        {
            List<LanguageInfo> languages = new List<LanguageInfo>();
            foreach (var language in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
            {
                languages.Add(ConvertToModel(language));
            }

            return Task.FromResult(languages);
        }

        private LanguageInfo ConvertToModel(LanguageSupport.Language language)
        {
            // LanguageCode is renamed to Code on the model; the other three fields are copied
            // under their own names.
            LanguageInfo languageInfo = new LanguageInfo
            {
                Id = language.Id,
                Name = language.Name,
                Code = language.LanguageCode,
                IsObsolete = language.IsObsolete
            };

            return languageInfo;
        }
    }
}
