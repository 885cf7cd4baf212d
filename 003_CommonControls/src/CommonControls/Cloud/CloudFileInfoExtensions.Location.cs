using Common;

namespace CommonControls
{
    public static partial class CloudFileInfoExtensions
    {
        /// <summary>
        /// The file's place in the cloud as the user sees it: the project's name (for project files),
        /// the folder and the file name, separated by "/".
        /// </summary>
        public static string GetFriendlyLocation(this ICloudFileInfo fileInfo)
        {
            string folder = (fileInfo.FolderName ?? "").Replace("\\", "/").Trim('/');
            string location = string.IsNullOrEmpty(folder) ? fileInfo.FileName : folder + "/" + fileInfo.FileName;

            return string.IsNullOrEmpty(fileInfo.ProjectKey) ? location : fileInfo.ProjectName + "/" + location;
        }
    }
}
