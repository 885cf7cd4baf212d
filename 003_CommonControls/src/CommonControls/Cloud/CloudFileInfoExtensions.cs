/*
 * Asks the cloud service whether a file exists. A file with a project key is checked by a
 * project-scoped path, and any other file by folder and name alone.
 */
using System.Threading.Tasks;
using Common;
using Ion.Tools.Results;

namespace CommonControls
{
    public static partial class CloudFileInfoExtensions
    {
        public static Task<Result<bool>> CheckIfExists(this ICloudFileInfo fileInfo)
        {
            if (!string.IsNullOrEmpty(fileInfo.ProjectKey))
            {
                // Backslashes in the folder name become forward slashes only on this project
                // branch. The non-project path below uses the folder name as given.
                return Manager.Cloud.CloudAgent.CloudService.CheckIfProjectPathExist($"{fileInfo.ProjectKey}/{fileInfo.FolderName.Replace("\\", "/")}/{fileInfo.FileName}");
            }

            return Manager.Cloud.CloudAgent.CloudService.CheckIfPathExistAsync($"{fileInfo.FolderName}/{fileInfo.FileName}");
        }
    }
}
