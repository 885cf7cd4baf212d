using InterLayer.Common.Statuses;
using InterLayer.LanguageSupport;

namespace Manager.Database
{
    /// <summary>
    /// Captions of a node's status (none when it has no status).
    /// </summary>
    public static class GeneralStatusCaptions
    {
        extension(GeneralStatus? status)
        {
            public string Caption => status?.ToString() ?? string.Empty;
        }

        public static string GetCaption(this GeneralStatus? status, Language language, bool onlyTranslated = true) => status?.ToString() ?? string.Empty;
    }
}
