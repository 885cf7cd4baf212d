/*
 * Declares a project path check and the calls to acquire, renew and release a lock token. Each
 * call takes the bearer token from its caller.
 */
using System.Threading;
using System.Threading.Tasks;
using Ion.Cloud.Service.Models.WebApi;

namespace Ion.Cloud.Service.Models.Interfaces;

/// <summary>
/// Lock-token calls of the cloud API for project files.
/// </summary>
public interface IApiDataAccess
{
    Task<PathCheckResult> CheckProjectPathExistsAsync(string projectUrlKey, string path, string bearerToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// Acquiring names the project and path; renewing then needs only the lock token.
    /// </summary>
    Task<IonResult<LockToken>> GetProjectLockToken(string projectUrlKey, string path, int timeout, string bearerToken, CancellationToken cancellationToken = default);

    Task<IonResult<LockToken>> UpdateProjectLockToken(string lockToken, int timeout, string bearerToken, CancellationToken cancellationToken = default);

    Task<IonStatus> ReleaseProjectLockToken(string projectUrlKey, string lockToken, string bearerToken, CancellationToken cancellationToken = default);
}
