/*
 * Wraps a REST file-storage API in async calls that return Result values. The public methods are
 * thin wrappers that choose the "files" or "project-files" area and hand off to shared private
 * helpers. Those helpers build the relative URL and go through SendForTextAsync, or through
 * SendAsync directly for downloads. SendAsync is the single place that fetches an access token,
 * attaches it, sends the request, and turns HTTP failures and thrown exceptions into failed
 * Results. The one HttpClient and the base URL are set once in the constructor and shared by every
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;
using Ion.Cloud.Service.Models.Delegates;
using Ion.Cloud.Service.Models.Paging;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using Newtonsoft.Json;

namespace Ion.Cloud.Service;

/// <summary>
/// HTTP client of the cloud file/project API. Every call but IsAvailableAsync carries the bearer
/// token of <see cref="IAuthService"/>. Paths are relative to the API endpoint: plain files under
/// "files", project content under "project-files" (the first part of a project path is the project
/// key), projects under "projects". A failed HTTP status becomes an <see cref="Error"/> with the negated status
/// (e.g. -402 when the storage quota is full), 401 a TokenError and 409 a version conflict.
/// </summary>
public class CloudService : ICloudService
{
    private const string Files = "files";
    private const string ProjectFiles = "project-files";
    /// <summary>
    /// Chunk size used for both streamed downloads and uploads; progress is reported once per
    /// chunk, so a chunk holds at most 81920 bytes (80 KB).
    /// </summary>
    private const int BufferSize = 81920;

    private readonly string baseUrl;
    private readonly IAuthService authService;
    private readonly IIonLogger logger;
    private readonly HttpClient httpClient;

    /// <summary>
    /// The default client has no timeout, so a large upload or download ends only when it
    /// completes, when it fails, or when its cancellation token fires.
    /// </summary>
    public CloudService(string apiEndpoint, IAuthService authService, IIonLogger logger)
        : this(apiEndpoint, authService, logger, new HttpClient { Timeout = Timeout.InfiniteTimeSpan })
    {
    }

    public CloudService(string apiEndpoint, IAuthService authService, IIonLogger logger, HttpClient httpClient)
    {
        // Trimming and then appending leaves exactly one slash before relative paths: endpoints
        // ending in "/v1", "/v1/" or "/v1//" all become ".../v1/".
        baseUrl = apiEndpoint.TrimEnd('/') + "/";
        this.authService = authService;
        this.logger = logger;
        this.httpClient = httpClient;
    }

    #region Public Methods

    /// <summary>
    /// Unauthenticated probe of the status endpoint; any non-success status goes through ToError,
    /// the same as the other calls.
    /// </summary>
    public async Task<Result> IsAvailableAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            using HttpResponseMessage response = await httpClient.GetAsync(baseUrl + "status", cancellationToken);
            return response.IsSuccessStatusCode ? Result.Ok() : Result.Fail(ToError(response.StatusCode, response.ReasonPhrase));
        }
        catch (Exception ex)
        {
            // A thrown exception, such as no network or cancellation, is returned as status -1
            // instead of propagating.
            return Result.Fail(new Error(ex, -1));
        }
    }

    public Task<Result<List<IonFileFolder>>> GetFolderContentAsync(string path, CancellationToken cancellationToken = default) =>
        GetContentListAsync(Files, path, cancellationToken);

    public Task<Result<List<IonFileFolder>>> GetFolderContentAsync(IonFolder ionFolder, CancellationToken cancellationToken = default) =>
        GetContentListAsync(Files, ionFolder.Path, cancellationToken);

    public Task<Result<IonFileFolder>> GetContentInfoAsync(string path, CancellationToken cancellationToken = default) =>
        GetInfoAsync(Files, path, cancellationToken);

    public Task<Result<IonFileFolder>> GetContentInfoAsync(IonFileFolder ionFileOrFolder, CancellationToken cancellationToken = default) =>
        GetInfoAsync(Files, ionFileOrFolder.Path, cancellationToken);

    public Task<Result<bool>> CheckIfPathExistAsync(string path, CancellationToken cancellationToken = default) =>
        PathExistsAsync(Files, path, cancellationToken);

    public Task<Result> CreateFolderAsync(string path, string newFolder, CancellationToken cancellationToken = default) =>
        CreateFolderAsync(Files, path, newFolder, cancellationToken);

    public Task<Result<bool>> UploadFileAsync(FileInfo localFile, string targetPath, string targetFileName = "", int? lastVersion = null,
        StreamProgressDelegate progressDelegate = null, CancellationToken cancellationToken = default) =>
        UploadAsync(Files, localFile, targetPath, targetFileName, lastVersion, progressDelegate, cancellationToken);

    public Task<Result> DeleteFileOrFolderAsync(string path) => DeleteAsync(Files, path);

    public Task<Result> DeleteFileOrFolderAsync(IonFileFolder f) => DeleteAsync(Files, f.Path);

    public Task<Result<bool>> RenameFileOrFolderAsync(IonFileFolder f, string newName) =>
        RenameAsync(Files, f.Path, newName, CancellationToken.None);

    public Task<Result<bool>> RenameFileOrFolderAsync(string path, string newName, CancellationToken cancellationToken = default) =>
        RenameAsync(Files, path, newName, cancellationToken);

    public async Task<Result<List<IonProject>>> GetProjectsAsync(CancellationToken cancellationToken = default)
    {
        Result<string> result = await SendForTextAsync(HttpMethod.Get, "projects", null, cancellationToken);
        if (result.IsFailed)
        {
            return Result.Fail<List<IonProject>>(result);
        }
        // Each project record keeps only its id, key and name.
        return Result.Ok(JsonConvert.DeserializeObject<List<ProjectDto>>(result.Value)
            .Select(p => new IonProject(p.Id, p.Key, p.Name)).ToList());
    }

    public Task<Result<List<IonFileFolder>>> GetProjectFolderContentAsync(string path, CancellationToken cancellationToken = default) =>
        GetContentListAsync(ProjectFiles, path, cancellationToken);

    public Task<Result<List<IonFileFolder>>> GetProjectFolderContentAsync(IonFolder ionFolder, CancellationToken cancellationToken = default) =>
        GetContentListAsync(ProjectFiles, ionFolder.Path, cancellationToken);

    public Task<Result<IonFileFolder>> GetProjectContentInfoAsync(string path, CancellationToken cancellationToken = default) =>
        GetInfoAsync(ProjectFiles, path, cancellationToken);

    public Task<Result<IonFileFolder>> GetProjectContentInfoAsync(IonFileFolder ionFileOrFolder, CancellationToken cancellationToken = default) =>
        GetInfoAsync(ProjectFiles, ionFileOrFolder.Path, cancellationToken);

    public Task<Result<bool>> CheckIfProjectPathExist(string path, CancellationToken cancellationToken = default) =>
        PathExistsAsync(ProjectFiles, path, cancellationToken);

    /// <summary>
    /// The project name travels in the query string, so it is escaped; the response text is not
    /// used further.
    /// </summary>
    public async Task<Result> CreateProjectAsync(string projectName, CancellationToken cancellationToken = default) =>
        await SendForTextAsync(HttpMethod.Post, "projects?name=" + Uri.EscapeDataString(projectName), null, cancellationToken);

    public Task<Result> DeleteProjectFileOrFolderAsync(IonFileFolder f) => DeleteAsync(ProjectFiles, f.Path);

    public async Task<Result> DeleteProjectAsync(string projectUrlKey) =>
        await SendForTextAsync(HttpMethod.Delete, "projects?key=" + Uri.EscapeDataString(projectUrlKey), null, CancellationToken.None);

    public Task<Result> CreateProjectFolderAsync(string path, string newFolder, CancellationToken cancellationToken = default) =>
        CreateFolderAsync(ProjectFiles, path, newFolder, cancellationToken);

    public Task<Result<bool>> UploadProjectFileAsync(FileInfo localFile, string targetPath, string targetFileName = "", int? lastVersion = null,
        StreamProgressDelegate progressDelegate = null, CancellationToken cancellationToken = default) =>
        UploadAsync(ProjectFiles, localFile, targetPath, targetFileName, lastVersion, progressDelegate, cancellationToken);

    public async Task<Result<bool>> RenameProjectAsync(string projectUrlKey, string newProjectName, CancellationToken cancellationToken = default)
    {
        Result<string> result = await SendForTextAsync(HttpMethod.Post,
            $"projects/rename?key={Uri.EscapeDataString(projectUrlKey)}&newName={Uri.EscapeDataString(newProjectName)}", null, cancellationToken);
        return result.IsFailed ? Result.Fail<bool>(result) : Result.Ok(true);
    }

    public Task<Result<bool>> RenameProjectFileOrFolderAsync(IonFileFolder f, string newName) =>
        RenameAsync(ProjectFiles, f.Path, newName, CancellationToken.None);

    /// <summary>
    /// Asks for the folder's info first and walks the children returned by that call, not those of
    /// the passed folder. It recreates the folder under targetFolderPath; subfolders recurse, each
    /// fetching its own info again, and files go through DownloadFileAsync. The first failed child
    /// stops the walk, and its failure is returned.
    /// </summary>
    public async Task<Result<bool>> DownloadFolderAsync(IonFolder f, string targetFolderPath, StreamProgressDelegate progressDelegate = null,
        CancellationToken cancellationToken = default)
    {
        Result<IonFileFolder> info = await GetInfoAsync(f.IsProject ? ProjectFiles : Files, f.Path, cancellationToken);
        if (info.IsFailed)
        {
            return Result.Fail<bool>(info);
        }
        // A path that names a file comes back as an IonFile, which is refused here.
        if (info.Value is not IonFolder folder)
        {
            return Result.Fail<bool>("Not a folder: " + f.Path);
        }
        // The local copy is named after the cloud folder, so targetFolderPath is its parent;
        // CreateDirectory does nothing if the folder already exists.
        string target = Path.Combine(targetFolderPath, folder.Name);
        Directory.CreateDirectory(target);
        foreach (IonFileFolder child in folder.Children)
        {
            Result<bool> result = child is IonFolder childFolder
                ? await DownloadFolderAsync(childFolder, target, progressDelegate, cancellationToken)
                : await DownloadFileAsync((IonFile)child, target, progressDelegate, cancellationToken);
            if (result.IsFailed)
            {
                return result;
            }
        }
        return Result.Ok(true);
    }

    /// <summary>
    /// Passing no version asks for whatever version the server serves by default.
    /// </summary>
    public Task<Result<bool>> DownloadFileAsync(IonFile f, string targetFolderPath, StreamProgressDelegate progressDelegate = null,
        CancellationToken cancellationToken = default) =>
        DownloadAsync(f, null, targetFolderPath, progressDelegate, cancellationToken);

    public Task<Result<bool>> DownloadFileAsync(IonFile f, int version, string targetFolderPath, StreamProgressDelegate progressDelegate = null,
        CancellationToken cancellationToken = default) =>
        DownloadAsync(f, version, targetFolderPath, progressDelegate, cancellationToken);

    public async Task<Result<User>> GetUserAsync(CancellationToken cancellationToken = default)
    {
        Result<string> result = await SendForTextAsync(HttpMethod.Get, "user", null, cancellationToken);
        return result.IsFailed ? Result.Fail<User>(result) : Result.Ok(JsonConvert.DeserializeObject<User>(result.Value));
    }

    /// <summary>
    /// The array is sent as a UTF-8 JSON body; the response text is not used.
    /// </summary>
    public async Task<Result> SetClientDataAsync(ClientData[] clientData, CancellationToken cancellationToken = default) =>
        await SendForTextAsync(HttpMethod.Put, "user/client-data",
            new StringContent(JsonConvert.SerializeObject(clientData), Encoding.UTF8, "application/json"), cancellationToken);

    public async Task<Result<ClientData[]>> GetClientDataAsync(CancellationToken cancellationToken = default)
    {
        Result<string> result = await SendForTextAsync(HttpMethod.Get, "user/client-data", null, cancellationToken);
        return result.IsFailed ? Result.Fail<ClientData[]>(result) : Result.Ok(JsonConvert.DeserializeObject<ClientData[]>(result.Value));
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Reads the listing page by page until the last page.
    /// </summary>
    private async Task<Result<List<IonFileFolder>>> GetContentListAsync(string area, string path, CancellationToken cancellationToken)
    {
        var items = new List<IonFileFolder>();
        int pageNumber = 1;
        Page<ContentDto> page;
        // The do-while requests page 1 before the page count is known, so even an empty listing
        // costs one request. With NumberOfPages 3, pages 1, 2 and 3 are fetched and pageNumber
        // ends at 4.
        do
        {
            Result<string> result = await SendForTextAsync(HttpMethod.Get, $"{area}/content?path={Escape(path)}&page={pageNumber}", null, cancellationToken);
            if (result.IsFailed)
            {
                // A failure on any page discards the items already collected.
                return Result.Fail<List<IonFileFolder>>(result);
            }
            page = JsonConvert.DeserializeObject<Page<ContentDto>>(result.Value);
            items.AddRange(page.Items.Select(ToModel));
            pageNumber++;
        }
        while (pageNumber <= page.NumberOfPages);
        return Result.Ok(items);
    }

    private async Task<Result<IonFileFolder>> GetInfoAsync(string area, string path, CancellationToken cancellationToken)
    {
        Result<string> result = await SendForTextAsync(HttpMethod.Get, $"{area}/info?path={Escape(path)}", null, cancellationToken);
        return result.IsFailed ? Result.Fail<IonFileFolder>(result) : Result.Ok(ToModel(JsonConvert.DeserializeObject<ContentDto>(result.Value)));
    }

    private async Task<Result<bool>> PathExistsAsync(string area, string path, CancellationToken cancellationToken)
    {
        Result<IonFileFolder> result = await GetInfoAsync(area, path, cancellationToken);
        // ToError turns a not-found reply into status -404, which this maps to a successful false.
        // Any other failure, such as a token error or -500, stays a failure.
        if (result.HasError(error => error.Status == -(int)HttpStatusCode.NotFound))
        {
            return Result.Ok(false);
        }
        return result.IsFailed ? Result.Fail<bool>(result) : Result.Ok(true);
    }

    /// <summary>
    /// The parent path and the new folder name are escaped separately as query values.
    /// </summary>
    private async Task<Result> CreateFolderAsync(string area, string path, string newFolder, CancellationToken cancellationToken) =>
        await SendForTextAsync(HttpMethod.Post, $"{area}/folders?path={Escape(path)}&name={Uri.EscapeDataString(newFolder)}", null, cancellationToken);

    private async Task<Result> DeleteAsync(string area, string path) =>
        await SendForTextAsync(HttpMethod.Delete, $"{area}/items?path={Escape(path)}", null, CancellationToken.None);

    private async Task<Result<bool>> RenameAsync(string area, string path, string newName, CancellationToken cancellationToken)
    {
        Result<string> result = await SendForTextAsync(HttpMethod.Post,
            $"{area}/rename?path={Escape(path)}&newName={Uri.EscapeDataString(newName)}", null, cancellationToken);
        return result.IsFailed ? Result.Fail<bool>(result) : Result.Ok(true);
    }

    private async Task<Result<bool>> UploadAsync(string area, FileInfo localFile, string targetPath, string targetFileName, int? lastVersion,
        StreamProgressDelegate progressDelegate, CancellationToken cancellationToken)
    {
        // A null or empty target name keeps the local file's own name.
        string name = string.IsNullOrEmpty(targetFileName) ? localFile.Name : targetFileName;
        // lastVersion is added only when given; a 409 reply then becomes the FileVersionConflict
        // error through ToError.
        string url = $"{area}/files?path={Escape(targetPath)}&name={Uri.EscapeDataString(name)}" +
                     (lastVersion.HasValue ? "&lastVersion=" + lastVersion.Value : "");
        using FileStream stream = localFile.OpenRead();
        // The file stream stays open until this method returns, which is after the whole body has
        // been sent.
        Result<string> result = await SendForTextAsync(HttpMethod.Put, url, new ProgressStreamContent(stream, progressDelegate), cancellationToken);
        return result.IsFailed ? Result.Fail<bool>(result) : Result.Ok(true);
    }

    private async Task<Result<bool>> DownloadAsync(IonFile f, int? version, string targetFolderPath, StreamProgressDelegate progressDelegate,
        CancellationToken cancellationToken)
    {
        // The area follows the file's project key; a version parameter is added only when one is
        // asked for.
        string url = $"{(f.IsProject ? ProjectFiles : Files)}/files?path={Escape(f.Path)}" + (version.HasValue ? "&version=" + version.Value : "");
        // ResponseHeadersRead returns once the headers arrive, so the body is streamed to disk
        // instead of being buffered in memory; this method disposes the response.
        Result<HttpResponseMessage> result = await SendAsync(HttpMethod.Get, url, null, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        if (result.IsFailed)
        {
            return Result.Fail<bool>(result);
        }
        try
        {
            using HttpResponseMessage response = result.Value;
            // The target folder is created if it is missing, and File.Create below replaces any
            // existing file of the same name.
            Directory.CreateDirectory(targetFolderPath);
            // Content-Length may be absent, in which case progress gets a null total.
            long? total = response.Content.Headers.ContentLength;
            using Stream source = await response.Content.ReadAsStreamAsync();
            using FileStream target = File.Create(Path.Combine(targetFolderPath, f.Name));
            var buffer = new byte[BufferSize];
            long current = 0;
            int read;
            // Each chunk is written and then the running count is reported; for example, a
            // 200,000-byte file can report 81920, 163840 and then 200000.
            while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                await target.WriteAsync(buffer, 0, read, cancellationToken);
                current += read;
                progressDelegate?.Invoke(current, total);
            }
            return Result.Ok(true);
        }
        catch (Exception ex)
        {
            // Stream, disk and cancellation errors while copying are logged and returned as status
            // -1.
            logger.Error(ex, "Download of {Path} failed", f.Path);
            return Result.Fail<bool>(new Error(ex, -1));
        }
    }

    private async Task<Result<string>> SendForTextAsync(HttpMethod method, string relativeUrl, HttpContent content, CancellationToken cancellationToken)
    {
        // ResponseContentRead buffers the whole body; the text is read and the response disposed,
        // so callers get only the string.
        Result<HttpResponseMessage> result = await SendAsync(method, relativeUrl, content, HttpCompletionOption.ResponseContentRead, cancellationToken);
        if (result.IsFailed)
        {
            return Result.Fail<string>(result);
        }
        using HttpResponseMessage response = result.Value;
        return Result.Ok(await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// Sends one request with the bearer token; only a successful response is handed back, and the
    /// caller disposes it.
    /// </summary>
    private async Task<Result<HttpResponseMessage>> SendAsync(HttpMethod method, string relativeUrl, HttpContent content,
        HttpCompletionOption completionOption, CancellationToken cancellationToken)
    {
        // A token is requested for every call; without one nothing is sent and the caller gets a
        // TokenError.
        Result<string> token = await authService.GetAccessToken();
        if (token.IsFailed)
        {
            return Result.Fail<HttpResponseMessage>(new Error.TokenError());
        }
        try
        {
            // Disposing the request also disposes its content, so content passed in serves a
            // single send.
            using var request = new HttpRequestMessage(method, baseUrl + relativeUrl) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.Value);
            HttpResponseMessage response = await httpClient.SendAsync(request, completionOption, cancellationToken);
            if (response.IsSuccessStatusCode)
            {
                // A successful response is returned undisposed and the caller owns it.
                return Result.Ok(response);
            }
            using (response)
            {
                // The error body is read before disposal so that ToError can use it as the
                // message.
                string text = await response.Content.ReadAsStringAsync();
                return Result.Fail<HttpResponseMessage>(ToError(response.StatusCode, text));
            }
        }
        catch (Exception ex)
        {
            // Exceptions, including cancellation and network errors, are logged with the method
            // and URL and become status -1.
            logger.Error(ex, "Cloud request {Method} {Url} failed", method, relativeUrl);
            return Result.Fail<HttpResponseMessage>(new Error(ex, -1));
        }
    }

    /// <summary>
    /// A 401 becomes a TokenError and a 409 the version-conflict message. Any other status keeps
    /// its body text, or the status name when the body is empty; for example, a 500 with no body
    /// gives "InternalServerError" with status -500.
    /// </summary>
    private static Error ToError(HttpStatusCode statusCode, string text) => statusCode switch
    {
        HttpStatusCode.Unauthorized => new Error.TokenError(),
        HttpStatusCode.Conflict => new Error(Message.FileVersionConflict, -(int)statusCode),
        _ => new Error(string.IsNullOrEmpty(text) ? statusCode.ToString() : text, -(int)statusCode)
    };

    /// <summary>
    /// A null path is sent as an empty path= value.
    /// </summary>
    private static string Escape(string path) => Uri.EscapeDataString(path ?? "");

    private static IonFileFolder ToModel(ContentDto c)
    {
        // Only the type "folder" makes a folder; every other type, including null, makes a file.
        if (c.Type == "folder")
        {
            // An empty project key becomes null in the base constructor, so IsProject is false for
            // such an item.
            var folder = new IonFolder(c.ProjectKey, c.Id, c.Path, c.Name, c.Created, c.Modified);
            // Children may be null in the JSON; subfolders are converted recursively.
            folder.Children.AddRange((c.Children ?? new List<ContentDto>()).Select(ToModel));
            return folder;
        }
        return new IonFile(c.ProjectKey, c.Id, c.Path, c.Name, c.Sha256, c.Created, c.Modified, c.Size, c.Version);
    }

    #endregion Private Methods

    /// <summary>
    /// Shape of a content item in the API's JSON, filled by Newtonsoft through property names; only
    /// folders use Children.
    /// </summary>
    private sealed class ContentDto
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
        public string ProjectKey { get; set; }
        public string Sha256 { get; set; }
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public long Size { get; set; }
        public int Version { get; set; }
        public List<ContentDto> Children { get; set; }
    }

    /// <summary>
    /// Shape of a project record in the API's JSON.
    /// </summary>
    private sealed class ProjectDto
    {
        public string Id { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Streams a file as the request body and reports the bytes sent.
    /// </summary>
    private sealed class ProgressStreamContent : HttpContent
    {
        private readonly Stream stream;
        private readonly StreamProgressDelegate progressDelegate;

        public ProgressStreamContent(Stream stream, StreamProgressDelegate progressDelegate)
        {
            this.stream = stream;
            this.progressDelegate = progressDelegate;
            // The body is raw bytes, so the content type is set to octet-stream up front.
            Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
        }

        /// <summary>
        /// Copies from the stream's current position, which is the start for a freshly opened file;
        /// the total reported with each chunk is the full stream length.
        /// </summary>
        protected override async Task SerializeToStreamAsync(Stream target, TransportContext context)
        {
            var buffer = new byte[BufferSize];
            long current = 0;
            int read;
            while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
            {
                await target.WriteAsync(buffer, 0, read);
                current += read;
                progressDelegate?.Invoke(current, stream.Length);
            }
        }

        /// <summary>
        /// Reporting the length lets HttpClient send a Content-Length header instead of chunked
        /// encoding; this relies on a stream that knows its length, as a FileStream does.
        /// </summary>
        protected override bool TryComputeLength(out long length)
        {
            length = stream.Length;
            return true;
        }
    }
}
