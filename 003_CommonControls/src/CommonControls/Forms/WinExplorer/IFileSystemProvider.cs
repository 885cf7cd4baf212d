/*
 * Async contract for browsing and changing a project file store: listing entries or only files
 * under a path, creating projects and folders, downloading a file while reporting progress, and
 * deleting items, with each outcome returned as a result object. A sync agent and the current
 * selection are held in settable properties. Creating a new file is the only operation that
 * returns nothing and can't be awaited.
 */
using System.Collections.Generic;
using Ion.Cloud.Service.Models;
using Manager.Database.FileSystemItem;
using RenleMex;
using Ion.Tools.Results;
using Ion.Cloud.Service.Models.Delegates;
using System.Threading.Tasks;

namespace CommonControls.Forms.WinExplorer
{
    public interface IFileSystemProvider
    {
        ISyncAgent Agent { get; set; }
        List<IFileSystemItem> SelectedItems { get; set; }
        Task<List<IFileSystemItem>> GetFileSystemEntries(IonProject project, string selectedPath);
        Task<List<IFileSystemItem>> GetFiles(IonProject project, string directoryPath);
        Task<Result> CreateProjectFolder(string projectId, string path, string folderName);
        Task<Result> CreateFolder(IonProject project, string path, string folderName);
        Task<Result> CreateProject(string projectName);
        void CreateNewFile(string path, string fileName);
        Task<(Result<bool>, string)> DownloadFile(CloudFileItem fileName, StreamProgressDelegate progressHandler);
        Task<Result<bool>> DeleteItem(IonProject project, IFileSystemItem item);
    }
}
