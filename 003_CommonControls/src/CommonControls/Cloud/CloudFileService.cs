/*
 * Wraps an ICloudService for a file browser. It turns projects, folders and files into
 * IFileSystemItem objects through FileSystemFactory, and routes create, delete and rename calls to
 * either the project-scoped or the plain service methods. Whether the project-scoped variant is
 * used depends on an IonProject argument or on the item's own project key. Service failures and
 * most exceptions are logged through MLogger and turned into empty lists, null or Result.Ok(false)
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Cloud.Service;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;
using Ion.Tools.Results;
using Manager.Database.FileSystemItem;
using Manager.Util;

namespace CommonControls.Cloud
{
    public sealed class CloudFileService
    {
        /// <summary>
        /// Supplied by the constructor and used by every method; there is no other state.
        /// </summary>
        private readonly ICloudService cloudService;

        public CloudFileService(ICloudService cloudService)
        {
            this.cloudService = cloudService;
        }

        public async Task<List<IFileSystemItem>> GetProjects()
        {
            try
            {
                var result = await this.cloudService.GetProjectsAsync();
                // A failed result is logged in two lines, the method name and then all error
                // messages joined by "; ", and yields an empty list.
                if (result.IsFailed)
                {
                    MLogger.WriteError($"{nameof(CloudFileService)}.{nameof(this.GetProjects)}", true);
                    MLogger.WriteError(string.Join("; ", result.Errors.Select(b => b.Message)), true);
                    return new List<IFileSystemItem>();
                }

                // Each returned project becomes one project item, so the order is the order the
                // service returned.
                return result.Value.Select(ionProject => FileSystemFactory.Create(ionProject)).ToList();
            }
            catch (Exception e)
            {
                MLogger.WriteError(e.Message, true);
                return new List<IFileSystemItem>();
            }
        }

        public async Task<List<IFileSystemItem>> GetFiles(IonProject project, string directoryPath)
        {
            var item = project;
            var filesList = new List<IFileSystemItem>();

            var itemName = item?.Name ?? "";

            // Normalises the folder path to end in a backslash, so "Docs" becomes "Docs\" and an
            // empty path becomes "\".
            if (!directoryPath.EndsWith("\\"))
            {
                directoryPath += "\\";
            }

            Result<List<IonFileFolder>> result;

            // With a project, the folder path is combined under the project key and queried
            // through the project API; without one, the plain folder API is queried.
            if (item != null)
            {
                result = await this.cloudService.GetProjectFolderContentAsync(
                    MPath.CombineDirectoryPath(item.ProjectKey, directoryPath), new());
            }
            else
            {
                result = await this.cloudService.GetFolderContentAsync(directoryPath ?? "", new());
            }

            // On failure the method logs the path and errors and returns the empty list; nothing
            // is thrown to the caller.
            if (result.IsFailed)
            {
                MLogger.WriteError(
                    $"Failed to retrieve folder contents ({directoryPath}).",
                    true);
                MLogger.WriteError(string.Join("; ", result.Errors.Select(b => b.Message)), true);

                return filesList;
            }

            // Every entry is tagged with the project name, or with "" when there is no project.
            filesList.AddRange(result.Value.Select(file => FileSystemFactory.Create(file, itemName)));

            return filesList;
        }

        /// <summary>
        /// Builds one browser listing. At root level, meaning no project and an empty path, the
        /// projects come first, followed by the root folder's own contents. Anywhere else, only the
        /// folder contents are returned.
        /// </summary>
        public async Task<List<IFileSystemItem>> GetFileSystemEntries(IonProject project, string folderPath)
        {
            var filesList = new List<IFileSystemItem>();
            // An exception is logged and whatever was added before it is still returned, so a
            // failure while reading folder contents can leave the projects alone in the list.
            try
            {
                // First determine if we are at root level
                if (project == null && string.IsNullOrEmpty(folderPath))
                {
                    // get projects
                    filesList.AddRange(await this.GetProjects());
                }

                // fetch the files
                filesList.AddRange(await this.GetFiles(project, folderPath));
            }
            catch (Exception e)
            {
                MLogger.WriteError(e.Message, true);
            }

            return filesList;
        }

        /// <summary>
        /// Returns null, not a failed Result, when the name is empty or the service throws, so
        /// callers must check for null before reading the result.
        /// </summary>
        public async Task<Result> CreateProjectFolder(string projectId, string path, string newFolderName)
        {
            if (string.IsNullOrEmpty(newFolderName))
            {
                return null;
            }

            try
            {
                return await this.cloudService.CreateProjectFolderAsync(MPath.CombineDirectoryPath(projectId, path),
                    newFolderName);
            }
            catch (Exception e)
            {
                MLogger.WriteError(e.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Follows the same contract as CreateProjectFolder: an empty name or a thrown exception
        /// gives null.
        /// </summary>
        public async Task<Result> CreateProject(string newProjectName)
        {
            if (string.IsNullOrEmpty(newProjectName))
            {
                return null;
            }

            try
            {
                return await this.cloudService.CreateProjectAsync(newProjectName);
            }
            catch (Exception e)
            {
                MLogger.WriteError(e.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Inside a project the folder is created at the path under the project key.
        /// </summary>
        public async Task<Result> CreateFolder(IonProject project, string path, string newFolderName)
        {
            // An empty folder name yields null without calling the service.
            if (string.IsNullOrEmpty(newFolderName))
            {
                return null;
            }

            try
            {
                if (project != null)
                {
                    return await this.cloudService.CreateProjectFolderAsync(MPath.CombineDirectoryPath(project.ProjectKey, path), newFolderName);
                }
                else
                {
                    return await this.cloudService.CreateFolderAsync(path, newFolderName);
                }
            }
            catch (Exception e)
            {
                // An exception here goes to the console rather than to MLogger, and null is
                // returned.
                Console.WriteLine(e);
                return null;
            }
        }

        /// <summary>
        /// Chooses the service call by ItemType, then casts the item to the matching concrete
        /// class. The type and the class must agree, or the cast throws, and that is not caught
        /// here. A null item, or a type not handled below, gives Ok(false).
        /// </summary>
        public async Task<Result<bool>> DeleteItem(IonProject project, IFileSystemItem item)
        {
            if (item is null)
            {
                return Result.Ok(false);
            }

            switch (item.ItemType)
            {
                case FileSystemItemType.Folder:
                    // The project argument only decides between the plain and the project-scoped
                    // delete; its value is not passed on.
                    return project is null
                        ? await this.cloudService.DeleteFileOrFolderAsync(((CloudFolderItem)item).Folder)
                        : await this.cloudService.DeleteProjectFileOrFolderAsync(((CloudFolderItem)item).Folder);
                case FileSystemItemType.File:
                    return project is null
                        ? await this.cloudService.DeleteFileOrFolderAsync(((CloudFileItem)item).IonFile)
                        : await this.cloudService.DeleteProjectFileOrFolderAsync(((CloudFileItem)item).IonFile);
                case FileSystemItemType.Project:
                    // Deleting a project needs only the item's project key and ignores the project
                    // argument.
                    return await this.cloudService.DeleteProjectAsync(((CloudProjectItem)item).Project.ProjectKey);
            }

            return Result.Ok(false);
        }

        /// <summary>
        /// Unlike DeleteItem, this decides the scope from the item itself, not from a project
        /// argument. A null item or an unhandled type returns Ok(false).
        /// </summary>
        public async Task<Result<bool>> RenameItem(IFileSystemItem item, string newName)
        {
            if (item is null)
            {
                return Result.Ok(false);
            }

            // A folder or file counts as in a project when its project key is not null. Project
            // items map to true, although the Project branch below does not read this flag.
            var inProject = item switch
            {
                CloudFolderItem f => f.Folder.ProjectKey is not null,
                CloudFileItem f1 => f1.IonFile.ProjectKey is not null,
                CloudProjectItem => true,
                _ => false
            };

            switch (item.ItemType)
            {
                case FileSystemItemType.Folder:
                    return inProject
                        ? await this.cloudService.RenameProjectFileOrFolderAsync(((CloudFolderItem)item).Folder, newName)
                        : await this.cloudService.RenameFileOrFolderAsync(((CloudFolderItem)item).Folder, newName);
                case FileSystemItemType.File:
                    return inProject
                        ? await this.cloudService.RenameProjectFileOrFolderAsync(((CloudFileItem)item).IonFile, newName)
                        : await this.cloudService.RenameFileOrFolderAsync(((CloudFileItem)item).IonFile, newName);
                case FileSystemItemType.Project:
                    return await this.cloudService.RenameProjectAsync(((CloudProjectItem)item).Project.ProjectKey,
                        newName);
            }

            return Result.Ok(false);
        }
    }
}
