using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;
using Ion.Cloud.Service.Models.Delegates;
using Ion.Cloud.Service.Models.WebApi;
using Ion.Tools.Results;

namespace Ion.Cloud.Service;

/// <summary>
/// Interface for accessing all the public parts of ION CLOUD.
/// </summary>
public interface ICloudService
{
    #region Public Methods

    /// <summary>
    /// Checks if the service can be accessed.
    /// </summary>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result> IsAvailableAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the folder content from the given path.
    /// </summary>
    /// <param name="path">The path to the folder.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<List<IonFileFolder>>> GetFolderContentAsync(string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the folder content from the given <see cref="IonFolder"/>.
    /// </summary>
    /// <param name="ionFolder">The <see cref="IonFolder"/> object.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<List<IonFileFolder>>> GetFolderContentAsync(IonFolder ionFolder, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the Recursive folder content from the given path.
    /// </summary>
    /// <param name="path">The path to the Content.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<IonFileFolder>> GetContentInfoAsync(string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the Recursive folder content from the given <see cref="IonFileFolder"/>.
    /// </summary>
    /// <param name="ionFileOrFolder">The <see cref="IonFileFolder"/> object.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<IonFileFolder>> GetContentInfoAsync(IonFileFolder ionFileOrFolder, CancellationToken cancellationToken = default);

    /// <summary>
    /// Checks if the path exists on the server.
    /// </summary>
    /// <param name="path">The path to the folder.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> CheckIfPathExistAsync(string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates a Folder at the given path.
    /// </summary>
    /// <param name="path">The path to the parent folder.</param>
    /// <param name="newFolder">The name of the new folder.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result> CreateFolderAsync(string path, string newFolder, CancellationToken cancellationToken = default);

    /// <summary>
    /// Uploads a single local file to the server.
    /// </summary>
    /// <param name="localFile">The local file info object to upload.</param>
    /// <param name="targetPath">The path to server folder where the file should land.</param>
    /// <param name="targetFileName">The name of the file on the server. If empty it will be the same as the local file.</param>
    /// <param name="lastVersion">Last known server version of the file. This is used to check before upload if the server content has changed.</param>
    /// <param name="progressDelegate">A Delegate that reports the progress </param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> UploadFileAsync(FileInfo localFile, string targetPath, string targetFileName = "", int? lastVersion = null, StreamProgressDelegate progressDelegate = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the file or folder with given server path.
    /// </summary>
    /// <param name="path">The Path to the file or folder.</param>
    Task<Result> DeleteFileOrFolderAsync(string path);

    /// <summary>
    /// Deletes the given <see cref="IonFileFolder"/>.
    /// </summary>
    Task<Result> DeleteFileOrFolderAsync(IonFileFolder f);

    /// <summary>
    /// Renames the given <see cref="IonFileFolder"/>.
    /// </summary>
    Task<Result<bool>> RenameFileOrFolderAsync(IonFileFolder f, string newName);

    /// <summary>
    /// Renames the folder and file at the given path with the new name.
    /// </summary>
    /// <param name="path">The server path of the folder or file you want to rename.</param>
    /// <param name="newName">The new name to use.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> RenameFileOrFolderAsync(string path, string newName, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get a list of all the managed projects on the server.
    /// </summary>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<List<IonProject>>> GetProjectsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Get a list of all the project files and folders in the project at the given path.
    /// </summary>
    /// <param name="path">The path to the project folder (e.g.: /NewProject/Images/)</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<List<IonFileFolder>>> GetProjectFolderContentAsync(string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get a list of all the project files and folders in the project at the given <see cref="IonFolder"/>.
    /// </summary>
    /// <param name="ionFolder">The <see cref="IonFolder"/> object.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<List<IonFileFolder>>> GetProjectFolderContentAsync(IonFolder ionFolder, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the recursive project files and folders in the project at the given path.
    /// </summary>
    /// <param name="path">The path to the Content (e.g.: /NewProject/Images/)</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<IonFileFolder>> GetProjectContentInfoAsync(string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get the recursive project files and folders in the project at the given <see cref="IonFileFolder"/>.
    /// </summary>
    /// <param name="ionFileOrFolder">The <see cref="IonFileFolder"/> object.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<IonFileFolder>> GetProjectContentInfoAsync(IonFileFolder ionFileOrFolder, CancellationToken cancellationToken = default);

    /// <summary>
    /// Checks if the project path exists on the server.
    /// </summary>
    /// <param name="path">The path to a project folder (e.g.: /NewProject/Images/)</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> CheckIfProjectPathExist(string path, CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates a Project with the given name.
    /// </summary>
    /// <param name="projectName">The name of the new project.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result> CreateProjectAsync(string projectName, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the given <see cref="IonFileFolder"/> in a project.
    /// </summary>
    /// <param name="f">The <see cref="IonFileFolder"/> object.</param>
    Task<Result> DeleteProjectFileOrFolderAsync(IonFileFolder f);

    /// <summary>
    /// Deletes the project on the server (and also marks remote content for deletion).
    /// </summary>
    /// <param name="projectUrlKey">The key of the project (e.g.: "MyExampleProject")</param>
    Task<Result> DeleteProjectAsync(string projectUrlKey);

    /// <summary>
    /// Creates a Folder in a project at the given path.
    /// </summary>
    /// <param name="path">The path to the parent folder.</param>
    /// <param name="newFolder">The name of the new folder.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result> CreateProjectFolderAsync(string path, string newFolder, CancellationToken cancellationToken = default);

    /// <summary>
    /// Uploads a single local file to the server in a project.
    /// </summary>
    /// <param name="localFile">The local file info object to upload.</param>
    /// <param name="targetPath">The path to server folder where the file should land.</param>
    /// <param name="targetFileName">The name of the file on the server. If empty it will be the same as the local file.</param>
    /// <param name="lastVersion">Last known server version of the file. This is used to check before upload if the server content has changed.</param>
    /// <param name="progressDelegate">A Delegate that reports the progress </param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> UploadProjectFileAsync(FileInfo localFile, string targetPath, string targetFileName = "", int? lastVersion = null, StreamProgressDelegate progressDelegate = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Renames the given Project.
    /// </summary>
    /// <param name="projectUrlKey">The Project URL Key of the project you want to rename.</param>
    /// <param name="newProjectName">The new name to use.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> RenameProjectAsync(string projectUrlKey, string newProjectName, CancellationToken cancellationToken = default);

    /// <summary>
    /// Renames the project's <see cref="IonFileFolder"/>.
    /// </summary>
    /// <param name="f">The <see cref="IonFileFolder"/>.</param>
    /// <param name="newName">The new name to use.</param>
    Task<Result<bool>> RenameProjectFileOrFolderAsync(IonFileFolder f, string newName);

    /// <summary>
    /// Download the given <see cref="IonFolder"/> to the given local target Folder path.
    /// </summary>
    /// <param name="f">The <see cref="IonFolder"/> to download.</param>
    /// <param name="targetFolderPath">The path to the local folder.</param>
    /// <param name="progressDelegate">A Delegate that reports the progress.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> DownloadFolderAsync(IonFolder f, string targetFolderPath, StreamProgressDelegate progressDelegate = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Downloads the given <see cref="IonFile"/> to the given local target Folder path.
    /// </summary>
    /// <param name="f">The <see cref="IonFile"/> to download.</param>
    /// <param name="targetFolderPath">The path to the local folder.</param>
    /// <param name="progressDelegate">A Delegate that reports the progress.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> DownloadFileAsync(IonFile f, string targetFolderPath, StreamProgressDelegate progressDelegate = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Downloads the given <see cref="IonFile"/> of the specific version to the given local target Folder path.
    /// </summary>
    /// <param name="f">The <see cref="IonFile"/> to download.</param>
    /// <param name="version">The version of the <see cref="IonFile"/> to download.</param>
    /// <param name="targetFolderPath">The path to the local folder.</param>
    /// <param name="progressDelegate">A Delegate that reports the progress.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    Task<Result<bool>> DownloadFileAsync(IonFile f, int version, string targetFolderPath, StreamProgressDelegate progressDelegate = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the currently authenticated <see cref="User"/>.
    /// </summary>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    /// <returns>The authenticated <see cref="User"/>.</returns>
    Task<Result<User>> GetUserAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Sets client data as key-value pair.
    /// </summary>
    /// <param name="clientData">Array of the key-value pair to set.</param>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    /// <returns>Result indication if operation was successful.</returns>
    Task<Result> SetClientDataAsync(ClientData[] clientData, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets client data.
    /// </summary>
    /// <param name="cancellationToken">CancellationToken to cancel the async task.</param>
    /// <returns>Key-value pair of the client data.</returns>
    Task<Result<ClientData[]>> GetClientDataAsync(CancellationToken cancellationToken = default);
    #endregion Public Methods
}
