/*
 * Maps each transfer action that the instrument SDK reports to a label from the shared Resources
 * strings. Seven actions have their own text.
 */
using PhyInterface.StructureTranslator.Models.Enums;
using ResourceDealer.Properties;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Texts for what the instrument SDK reports.
    /// </summary>
    public static class ErrorTranslator
    {
        /// <summary>
        /// The label of a transfer the SDK reports, as shown with its progress.
        /// </summary>
        public static string Translate(FactoryEnumActions action)
        {
            switch (action)
            {
                case FactoryEnumActions.DownloadProject:
                    return Resources.DownloadingProject;
                case FactoryEnumActions.UploadProject:
                    return Resources.UploadingProject;
                // Maps to the singular autotest label, while the two binary transfers below use
                // the plural ones.
                case FactoryEnumActions.UploadAutoSequence:
                    return Resources.UploadingAutotest;
                case FactoryEnumActions.DeleteDirectoryAndContent:
                    return Resources.Deleting;
                case FactoryEnumActions.DownloadLogs:
                    return Resources.DownloadingLogs;
                case FactoryEnumActions.DownloadAutoTestBinary:
                    return Resources.DownloadingAutotests;
                case FactoryEnumActions.UploadAutoTestBinary:
                    return Resources.UploadingAutotests;
                // Any other action shows its ToString, untranslated: the member name, or the
                // number for a value with no enum name.
                default:
                    return action.ToString();
            }
        }
    }
}
