/*
 * Defines the contract for finding the active update for a dealer and product and downloading its
 * release notes or package into a directory, with each outcome reported as a Result rather than an
 * exception.
 */
using Ion.Tools.Common;
using Ion.Tools.Results;
using System.Threading;
using System.Threading.Tasks;

namespace Ion.Tools.Updates
{
    public interface IUpdatesRepository
    {
        Task<Result<IUpdateInfo>> FindUpdateAsync(string dealerName, string productCode, CancellationToken cancellationToken);

        Task<Result<IUpdateInfo>> DownloadReleaseNotesAsync(IUpdateInfo update, string targetPath, CancellationToken cancellationToken, ProgressIndicator? progress = null);

        Task<Result<IUpdateInfo>> DownloadUpdateAsync(IUpdateInfo update, string targetPath, CancellationToken cancellationToken, ProgressIndicator? progress = null);
    }
}
