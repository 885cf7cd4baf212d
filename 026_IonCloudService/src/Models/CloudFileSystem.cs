namespace Ion.Cloud.Service.Models;

/// <summary>
/// Where a cloud browser stands: the selected project (null outside projects) and the folder path
/// below it.
/// </summary>
public class CloudFileSystem
{
    public IonProject SelectedProject { get; set; }

    public string FolderPath { get; set; } = "";

    public string PathWithoutRoot => FolderPath.Replace('\\', '/').Trim('/');

    public string GetFolderPath() => FolderPath;
}
