namespace Common
{
    /// <summary>
    /// Where a file lies in the cloud: its folder, its name and, inside a project, the project's
    /// key and name (both null or empty for a personal file).
    /// </summary>
    public interface ICloudFileInfo
    {
        string FolderName { get; }
        string FileName { get; }
        string ProjectKey { get; }
        string ProjectName { get; }
    }
}
