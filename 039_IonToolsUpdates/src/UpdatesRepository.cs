/*
 * Talks to the update service over HTTP: it looks up the active update for a dealer and product,
 * and streams release notes or packages to disk. Both download methods build a URL from the
 * update's product code and id and pass it to DownloadAsync. DownloadAsync writes the body to a
 * temporary .download file and then moves it into place through MoveFile. The resulting path is
 * recorded on the same UpdateInfo object that was passed in. The public methods catch exceptions
 * and return them as failed Results.
 */
using Ion.Tools.Common;
using Ion.Tools.Results;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Ion.Tools.Updates
{
    internal class UpdatesRepository: IUpdatesRepository
    {
        private const string HttpClientName = "Ion.Tools.Updates.UpdatesRepository";

        private IHttpClientFactory _httpClientFactory;
        private ILogger<UpdatesRepository> _logger;
        private readonly UpdatesRepositoryOptions repositoryOptions;

        public UpdatesRepository(IHttpClientFactory clientFactory, IOptions<UpdatesRepositoryOptions> options, ILogger<UpdatesRepository> logger)
        {
            _httpClientFactory = clientFactory;
            _logger = logger;
            // The options are read once here. With IOptions, the first Value access runs the
            // registered validator, so invalid options make construction throw.
            this.repositoryOptions = options.Value;
        }

        async Task<Result<IUpdateInfo>> IUpdatesRepository.FindUpdateAsync(string dealerName, string productCode, CancellationToken cancellationToken)
        {
            try
            {
                // Dealer and product are inserted as given; for example, dealer d1 and product p1
                // give {EndPoint}/GetActiveProduct/d1/p1.
                var requestPath = $"{this.repositoryOptions.EndPoint}/GetActiveProduct/{dealerName}/{productCode}";

                using (var client = _httpClientFactory.CreateClient(HttpClientName))
                {
                    var httpResponseMessage = await client.GetAsync(requestPath, cancellationToken);

                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        // The status code goes into the message, and a non-empty response body is
                        // attached as the cause so the service's error text is kept.
                        var error = new Error($"Request failed with status code {httpResponseMessage.StatusCode}", -1);
                        var webError = await httpResponseMessage.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(webError)) error.CausedBy(webError);
                        return Result.Fail<IUpdateInfo>(error);
                    }

                    // StringEnumConverter lets Importance and Category arrive as names such as
                    // "Critical". The concrete UpdateInfo produced here is the type the download
                    // methods later require.
                    return Result.Ok<IUpdateInfo>(JsonConvert.DeserializeObject<UpdateInfo>(await httpResponseMessage.Content.ReadAsStringAsync(), new JsonSerializerSettings { Converters = new System.Collections.Generic.List<JsonConverter> { new StringEnumConverter() } }));
                }
            }
            catch (Exception ex)
            {
                // Network errors, bad JSON and cancellation all end here, reported as a generic
                // error tagged with the operation name.
                return Result.Fail<IUpdateInfo>(new Error(ex, -1).WithMetadata("operation", "FindUpdateAsync"));
            }
        }

        async Task<Result<IUpdateInfo>> IUpdatesRepository.DownloadReleaseNotesAsync(IUpdateInfo updateObject, string targetDir, CancellationToken cancellationToken, ProgressIndicator progress)
        {
            try
            {
                // Only the concrete class has a setter for the downloaded path, so other
                // IUpdateInfo implementations are rejected.
                if (!(updateObject is UpdateInfo update))
                {
                    return Result.Fail<IUpdateInfo>("Invalid update package type", -1);
                }

                var requestPath = $"{this.repositoryOptions.EndPoint}/DownloadReleaseNotes/{update.ProductCode}/{update.Id}";

                var downloadResult = await DownloadAsync(requestPath, targetDir, cancellationToken, progress);

                if (downloadResult.IsFailed)
                {
                    // The download's reasons are copied into a failure typed for IUpdateInfo,
                    // because the string-typed Result cannot be returned directly.
                    return Result.Fail<IUpdateInfo>(new Result().WithReasons(downloadResult.Reasons));
                }

                // This changes the caller's object: the returned Result holds the same instance,
                // now carrying the local path.
                update.DownloadedReleaseNotesPath = downloadResult.Value;

                return Result.Ok<IUpdateInfo>(update);
            }
            catch (Exception ex)
            {
                // Unlike DownloadUpdateAsync, this method does not single out cancellation, so it
                // arrives as a general error.
                return Result.Fail<IUpdateInfo>(new Error(ex, -1).WithMetadata("operation", "DownloadReleaseNotesAsync"));
            }

        }

        async Task<Result<IUpdateInfo>> IUpdatesRepository.DownloadUpdateAsync(IUpdateInfo updateObject, string targetDir, CancellationToken cancellationToken, ProgressIndicator progress)
        {
            try
            {
                if (!(updateObject is UpdateInfo update))
                {
                    return Result.Fail<IUpdateInfo>("Invalid update package type", -1);
                }

                var requestPath = $"{this.repositoryOptions.EndPoint}/Download/{update.ProductCode}/{update.Id}";

                var downloadResult = await DownloadAsync(requestPath, targetDir, cancellationToken, progress);

                if (downloadResult.IsFailed)
                {
                    return Result.Fail<IUpdateInfo>(new Result().WithReasons(downloadResult.Reasons));
                }

                update.DownloadedPackagePath = downloadResult.Value;

                return Result.Ok<IUpdateInfo>(update);
            }
            catch (TaskCanceledException)
            {
                // Only TaskCanceledException gets the dedicated cancellation error; other
                // exception types fall to the general handler below.
                return Result.Fail<IUpdateInfo>(new Error.OperationCanceledError().WithMetadata("operation", "DownloadUpdateAsync"));
            }
            catch (Exception ex)
            {
                return Result.Fail<IUpdateInfo>(new Error(ex, -1).WithMetadata("operation", "DownloadUpdateAsync"));
            }
        }

        /// <summary>
        /// Returns the final file path, and the response headers must name the file. The body is
        /// copied in chunks of at most TransferBufferSize bytes. For example, a 1,000,000-byte
        /// package with an 81920-byte buffer needs at least 13 reads: 12 full ones and one of 16960
        /// bytes.
        /// </summary>
        private async Task<Result<string>> DownloadAsync(string requestUrl, string targetDir, CancellationToken cancellationToken, ProgressIndicator? progressIndicator)
        {
            using (HttpClient client = _httpClientFactory.CreateClient(HttpClientName))
            {
                // In order to be memory efficient, completion is set as soon as the response headers
                // are read (instead of default buffering the entire response fully before returning)
                var httpResponseMessage = await client.GetAsync(requestUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);

                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    return Result.Fail<string>($"Request failed with status code {httpResponseMessage.StatusCode}", -1);
                }

                // Without a Content-Disposition header there is no file name to save under.
                if (httpResponseMessage.Content.Headers.ContentDisposition == null)
                {
                    return Result.Fail<string>(new Error.FileNotFound().WithMetadata("operation", $"{nameof(UpdatesRepository)}.{nameof(DownloadAsync)}").WithMessage("Unable to read filename from headers"));
                }

                // The extended filename* value wins when present; otherwise the plain filename has
                // its surrounding quotes stripped.
                string? fileName = httpResponseMessage.Content.Headers.ContentDisposition.FileNameStar ?? httpResponseMessage.Content.Headers.ContentDisposition.FileName?.Trim('\"');

                // Only the file name part is used, the file is always stored in the target directory
                fileName = Path.GetFileName(fileName);

                // GetFileName drops any directory part, so "../../x.bin" becomes "x.bin". Names
                // that end up blank, "." or ".." are refused.
                if (string.IsNullOrWhiteSpace(fileName) || fileName == "." || fileName == "..")
                {
                    return Result.Fail<string>(new Error.FileNotFound().WithMetadata("operation", $"{nameof(UpdatesRepository)}.{nameof(DownloadAsync)}").WithMessage("Unable to read filename from headers"));
                }

                // A caller-supplied indicator is updated in place. Value is added to rather than
                // reset, so a reused indicator continues from its previous value.
                var progress = progressIndicator ?? new ProgressIndicator();

                // Without a Content-Length header, MaxValue keeps whatever it held before.
                if (httpResponseMessage.Content.Headers.ContentLength.HasValue)
                {
                    progress.MaxValue = (double)httpResponseMessage.Content.Headers.ContentLength.Value;
                }

                var downloadedFilePath = Path.Combine(targetDir, fileName);

                // Data goes to a sibling .download file first, so the final name only appears once
                // the whole body has been written.
                var tempFilePath = Path.Combine(targetDir, fileName + ".download");

                try
                {
                    progress.IsBusy = true;

                    using (Stream contentStream = await httpResponseMessage.Content.ReadAsStreamAsync()) //network reading
                    using (FileStream fileStream = new FileStream(tempFilePath, FileMode.Create))
                    {
                        byte[] buffer = new byte[this.repositoryOptions.TransferBufferSize];
                        int bytesRead;

                        // A read that returns zero bytes marks the end of the body. The
                        // cancellation token is passed to every read and write.
                        while ((bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                        {
                            await fileStream.WriteAsync(buffer, 0, bytesRead, cancellationToken); // disk writing

                            progress.Value = progress.Value + bytesRead;
                        }

                        fileStream.Close();
                    }

                    var result = MoveFile(tempFilePath, downloadedFilePath);
                    if (result.IsFailed) return result;

                    downloadedFilePath = result.Value;
                }
                finally
                {
                    // This runs even when streaming throws, so IsBusy is cleared whenever this
                    // method leaves.
                    progress.IsBusy = false;
                }

                return Result.Ok(downloadedFilePath);
            }
        }

        /// <summary>
        /// Deletes any existing target, then moves the temporary file onto it. An IOException is
        /// logged rather than thrown, and other exception types propagate. The outcome is decided
        /// by whether the target exists afterwards.
        /// </summary>
        private Result<string> MoveFile(string sourceFile, string targetFile)
        {
            // ensure overwrite
            try
            {
                if (File.Exists(targetFile))
                {
                    _logger.LogInformation("Delete target file: {File}", targetFile);
                    File.Delete(targetFile);
                }

                _logger.LogInformation("Move downloaded file to target file: {File}", targetFile);
                File.Move(sourceFile, targetFile);
            }
            catch (IOException ex)
            {
                _logger.LogError(ex, "Failed to move downloaded file to target file: {File}", targetFile);
            }
            
            if (File.Exists(targetFile))
            {
                return Result.Ok(targetFile);
            }
            else
            {
                // On failure the temporary file is removed if possible, and any error from that
                // deletion is ignored.
                if (File.Exists(sourceFile))
                {
                    try
                    {
                        File.Delete(sourceFile);
                    }
                    catch { /*hide*/ }
                }

                _logger.LogError("Failed to move downloaded file to target file: {File}", targetFile);
                return Result.Fail(new Error.DownloadFailed());
            }
        }
    }
}
