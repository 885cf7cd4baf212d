// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Models.Enums.FactoryEnumActions: the transfers
// whose start and end the facade reports.
namespace PhyInterface.StructureTranslator.Models.Enums
{
    public enum FactoryEnumActions
    {
        DownloadProject,
        UploadProject,
        UploadAutoSequence,
        DeleteDirectoryAndContent,
        DownloadLogs,
        DownloadFile,
        /// <summary>
        /// Download of the delta instrument's autotest group (Ion.Sdk.Ici BackendAction of the same name).
        /// </summary>
        DownloadAutoTestBinary,
        /// <summary>
        /// Upload of the delta instrument's autotest group (Ion.Sdk.Ici BackendAction of the same name).
        /// </summary>
        UploadAutoTestBinary
    }
}
