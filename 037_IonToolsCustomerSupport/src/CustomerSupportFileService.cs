/*
 * Talks to the customer support HTTP service: it trades a license key for a bearer token, then
 * posts a file as multipart form data to an upload URL chosen by file category. Every URL is made
 * by appending a path that starts with '/' to the configured endpoint, which the options validator
 * requires not to end in '/'. Callers must get a token first and pass it to each upload.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.CustomerSupport.Errors;
using Ion.Tools.Results;
using Microsoft.Extensions.Options;

namespace Ion.Tools.CustomerSupport
{
	internal class CustomerSupportFileService : ICustomerSupportFileService
	{
		private const string HttpClientName = "Ion.Tools.CustomerSupport.CustomerSupportFileService";

		private readonly IHttpClientFactory clientFactory;
		private readonly string baseUrl;

		/// <summary>
		/// Filled once in the constructor with one URL for each FileCategory member; a category
		/// without an entry would make the indexer lookup in UploadFileAsync throw
		/// KeyNotFoundException.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<FileCategory, string> requestUrlByFileCategory = new System.Collections.Generic.Dictionary<FileCategory, string>();

		public CustomerSupportFileService(IHttpClientFactory clientFactory, IOptions<CustomerSupportOptions> options)
		{
			baseUrl = options.Value.EndPoint;
			this.clientFactory = clientFactory;

			requestUrlByFileCategory[FileCategory.CorruptProjects] = baseUrl + "/Upload/UploadCorruptedProject";
			requestUrlByFileCategory[FileCategory.Logs] = baseUrl + "/Upload/UploadLogs";
		}

		public async Task<Result<IAccessToken>> AcquireAccessTokenAsync(string key, CancellationToken cancellationToken)
		{
			var url = baseUrl + "/Auth?LicenseKey=" + key;

			using var client = clientFactory.CreateClient(HttpClientName);
			var res = await client.GetAsync(url, cancellationToken);

			if (!res.IsSuccessStatusCode)
			{
				return Result.Fail($"Request failed with status code {res.StatusCode}");
			}
			// On success the whole response body is taken as the token text, without any parsing.
			var textContent = await res.Content.ReadAsStringAsync();
			return Result.Ok<IAccessToken>(new JwtAccessToken { Token = textContent });
		}

		public async Task<Result<string>> UploadFileAsync(string pathToFile, IAccessToken accessToken, FileCategory fileCategory,
			CancellationToken cancellationToken)
		{
			if (!(accessToken is JwtAccessToken jwtAccessToken))
			{
				return Result.Fail(new AccessTokenError("Token type not supported"));
			}

			string url = requestUrlByFileCategory[fileCategory];

			using var client = clientFactory.CreateClient(HttpClientName);
			client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", jwtAccessToken.Token);

			using var multipartFormContent = new MultipartFormDataContent();
			var streamContent = new StreamContent(File.OpenRead(pathToFile));
			// A new GUID in N format (32 hex digits, no dashes) becomes a folder-like prefix, so a
			// path ending in app.log is sent as <guid>/app.log; this same name is returned on
			// success, so callers can refer to the upload.
			var filename = $@"{Guid.NewGuid():N}/{Path.GetFileName(pathToFile)}";
			multipartFormContent.Add(streamContent, "file", filename);

			var res = await client.PostAsync(url, multipartFormContent, cancellationToken);

			if (!res.IsSuccessStatusCode)
			{
				return Result.Fail($"Request failed with status code {res.StatusCode}");
			}

			return Result.Ok(filename);
		}
	}
}
