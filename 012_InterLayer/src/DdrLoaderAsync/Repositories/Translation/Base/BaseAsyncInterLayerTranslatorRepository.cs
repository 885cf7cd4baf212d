/*
 * Keeps one language loaded into IntLayer at a time through static LoadedLanguage state, which
 * every translator repository reads. LoadLanguage switches that language on request.
 */
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Translation.Base
{
    public class BaseAsyncInterLayerTranslatorRepository
    {
        public Task LoadLanguage(int langId)
        {
            var task = new Task(() =>
            {
                // LangId starts at -1, so the first call always searches; later calls for the same
                // id return at once.
                if (langId == LoadedLanguage.LangId)
                {
                    return;
                }

                // An unknown or non-translatable langId leaves the state unchanged, and the task
                // still completes normally.
                foreach (var item in IntLayer.Languages.Where(x => x.Id >= 0 && x.IsTranslatable))
                {
                    if (item.Id == langId)
                    {
                        IntLayer.LoadAndLockLanguage(item);

                        LoadedLanguage.LangId = langId;
                        LoadedLanguage.Language = item;

                        return;
                    }
                }
            });

            task.Start();

            return task;
        }
    }

    public static class LoadedLanguage
    {
        public static LanguageSupport.Language Language { get; set; }
        public static int LangId { get; set; } = -1;
    }
}
