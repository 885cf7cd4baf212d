using Common;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;
using Ion.Tools.Results;
using Manager.Cloud;
using Manager.Database.FileSystemItem;
using Manager.Util;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace CommonControls
{
    public static partial class CloudFileInfoExtensions
    {
        public static Task<Result<IonFileFolder>> GetContentInfo(this ICloudFileInfo file)
        {
            // An empty or null project key means a personal document, looked up without project
            // scope.
            if(string.IsNullOrEmpty(file.ProjectKey))
            {
                return CloudAgent.CloudService.GetContentInfoAsync(Path.Combine(file.FolderName, file.FileName));
            }
            else
            {
                // A folder already prefixed with the project key (after a leading '/', as cloud
                // paths have it) is used as is; the prefix test is a plain string match, so a folder
                // whose name merely begins with the key text also takes this branch.
                if (file.FolderName.TrimStart('/').StartsWith(file.ProjectKey))
                {
                    return CloudAgent.CloudService.GetProjectContentInfoAsync(Path.Combine(file.FolderName, file.FileName));
                }
                else
                {
                    // Otherwise the key is prepended and backslashes become forward slashes, e.g.
                    // key "P1", folder "\\docs" gives "P1/docs".
                    return CloudAgent.CloudService.GetProjectContentInfoAsync(Path.Combine(file.ProjectKey + "/" +file.FolderName.Replace("\\", "/").TrimStart('/'), file.FileName));
                }
            }
        }
        public static async Task<FileInfo> ToFileInfo(this ICloudFileInfo cloudFileInfo)
        {
            var result = await cloudFileInfo.GetContentInfo();
            if(result.IsFailed)
            {
                MLogger.WriteError("Failed to open file.");
                MLogger.WriteError(string.Join("; ", result.Errors.Select(b => b.Message)));
                return null;
            }
            var localFile = await CloudAgent.Cache.OpenFromCloud(new CloudFileItem((IonFile)result.Value, cloudFileInfo.ProjectName).IonFile);
            // A cache failure returns null without logging, unlike a failed lookup.
            if(localFile.IsFailed)
            {
                return null;
            }
            return new FileInfo(localFile.Value);
        }
    }
}
