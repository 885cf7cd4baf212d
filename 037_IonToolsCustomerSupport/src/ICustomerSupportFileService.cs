/*
 * Defines the upload categories and the contract for trading a license key for an access token,
 * then uploading a file in a category with that token.
 */
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.Results;

namespace Ion.Tools.CustomerSupport
{
	public enum FileCategory
	{
		CorruptProjects, Logs
	}

	public interface ICustomerSupportFileService
	{
		Task<Result<IAccessToken>> AcquireAccessTokenAsync(string key, CancellationToken cancellationToken);
		Task<Result<string>> UploadFileAsync(string pathToFile, IAccessToken accessToken, FileCategory fileCategory, CancellationToken cancellationToken);
	}
}
