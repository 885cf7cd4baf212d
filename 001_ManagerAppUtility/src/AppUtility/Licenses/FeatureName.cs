namespace AppUtility.Licenses
{
    /// <summary>
    /// The licensed features of the program.
    /// </summary>
    public enum FeatureName
    {
        None,
        DownloadStructure,
        UploadStructure,
        DataExport,
        Reporting,
        AutoSequenceEditor,
        DownloadClassicalItems,
        UploadClassicalItems
    }
}
