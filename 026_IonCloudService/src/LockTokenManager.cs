/*
 * Base for keeping a server lock on one path. Subclasses implement getting, renewing and releasing
 * the token, with or without an explicit bearer token, and can keep it in currentToken. A timer
 * calls the parameterless UpdateLockToken every half token lifetime, and SetUpdatingState(false)
 * stops that timer.
 */
using System.Threading;
using System.Threading.Tasks;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Tools.Results;

namespace Ion.Cloud.Service;

/// <summary>
/// Holds a server-side lock token on one path and renews it on a timer while updating is on.
/// </summary>
public abstract class LockTokenManager
{
    protected readonly string filePath;
    protected readonly int lockTokenTimeOut;
    protected string currentToken;
    protected readonly System.Timers.Timer updateTimer;

    /// <param name="lockTokenTimeOut">Lifetime of a token in seconds; it is renewed at half of it.</param>
    protected LockTokenManager(string filePath, int lockTokenTimeOut)
    {
        this.filePath = filePath;
        this.lockTokenTimeOut = lockTokenTimeOut;
        // The interval is in milliseconds: seconds × 1000 / 2, so a 60-second lifetime renews
        // every 30,000 ms, and AutoReset keeps it repeating.
        updateTimer = new System.Timers.Timer(lockTokenTimeOut * 500d) { AutoReset = true };
        updateTimer.Elapsed += async (sender, e) => await UpdateLockToken();
    }

    public bool IsUpdating { get; private set; }

    protected void SetUpdatingState(bool updating)
    {
        IsUpdating = updating;
        if (!updating)
        {
            updateTimer.Stop();
        }
    }

    protected async Task<string> GetCurrentBearerToken()
    {
        // The token comes from the auth service registered in DiContext; a failure yields an empty
        // string instead of an error.
        Result<string> token = await DiContext.Resolve<IAuthService>().GetAccessToken();
        return token.IsSuccess ? token.Value : string.Empty;
    }

    public abstract Task<Result<string>> GetLockToken(CancellationToken cancellationToken = default);

    public abstract Task<Result<string>> GetLockToken(string bearerToken, CancellationToken cancellationToken = default);

    public abstract Task<Result> UpdateLockToken(CancellationToken cancellationToken = default);

    public abstract Task<Result> UpdateLockToken(string bearerToken, CancellationToken cancellationToken = default);

    public abstract Task<Result> ReleaseLockToken(CancellationToken cancellationToken = default);

    public abstract Task<Result> ReleaseLockToken(string bearerToken, CancellationToken cancellationToken = default);
}
