/*
 * Manages a server lock token for one file inside a project: it fetches, extends and releases the
 * token through the IApiDataAccess resolved from DiContext on each call. Each parameterless
 * overload gets a bearer token from GetCurrentBearerToken and passes it to the overload that takes
 * one. A successful GetLockToken stores the token in currentToken, starts updateTimer and turns
 * updating state on. Updates and releases act on whatever currentToken holds, so GetLockToken has
 * to succeed first for them to reach the server with a real token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Ion.Cloud.Service.Models.Interfaces;
using Ion.Cloud.Service.Models.WebApi;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;

namespace Ion.Cloud.Service;

public class ProjectFileLockTokenManager : LockTokenManager
{
    /// <summary>
    /// Key of the project sent with the path check, lock and release calls; the update call does
    /// not use it.
    /// </summary>
    private readonly string projectUrlKey;

    public ProjectFileLockTokenManager(string projectUrlKey, string file, int lockTokenTimeOut)
        : base(file, lockTokenTimeOut)
    {
        this.projectUrlKey = projectUrlKey;
    }

    #region Public Methods

    /// <summary>
    /// Get the LockToken from server.
    /// </summary>
    public override async Task<Result<string>> GetLockToken(CancellationToken cancellationToken = default)
    {
        string bearerToken = await GetCurrentBearerToken();

        return await GetLockToken(bearerToken, cancellationToken);
    }

    public override async Task<Result<string>> GetLockToken(string bearerToken, CancellationToken cancellationToken = default)
    {
        // The data access and logger are resolved from DiContext on every call rather than kept in
        // fields.
        IApiDataAccess dataAccess = DiContext.Resolve<IApiDataAccess>();

        var _checkPath = await dataAccess.CheckProjectPathExistsAsync(projectUrlKey, filePath, bearerToken, cancellationToken);

        // A negative Code means the path check failed. A "NotFound" error counts as success with
        // an empty token, so no lock is taken and no timer starts for a file that does not exist
        // on the server yet.
        if (_checkPath.Code < 0)
        {
            if (_checkPath.Error.ErrorCode == "NotFound")
            {
                return Result.Ok("");
            }

            return (Result<string>)Result.Fail(new Error(_checkPath.Error.Text, -1));
        }

        var _getLockToken = await dataAccess.GetProjectLockToken(projectUrlKey, filePath, lockTokenTimeOut, bearerToken, cancellationToken);

        if (_getLockToken.Status.Code != StatusCode.Ok)
        {
            // currentToken keeps its previous value, so a later release acts on the token held
            // before the failed request.
            GetLoggerInstance().Error("Failed getting Lock-Token for path: {Path} => {Status}", filePath, _getLockToken.Status);
            return (Result<string>)Result.Fail(new Error("Failed getting Lock-Token", -1));
        }

        // Only this success path stores the token, starts updateTimer and sets updating state on,
        // so a failed or skipped lock leaves the timer and state untouched.
        currentToken = _getLockToken.Value.Token;
        updateTimer.Start();
        SetUpdatingState(true);
        GetLoggerInstance().Information("Getting Lock-Token:{token} successful!", _getLockToken.Value.Token);
        return Result.Ok(currentToken);
    }

    public override async Task<Result> UpdateLockToken(CancellationToken cancellationToken = default)
    {
        string bearerToken = await GetCurrentBearerToken();

        return await UpdateLockToken(bearerToken, cancellationToken);
    }

    public override async Task<Result> UpdateLockToken(string bearerToken, CancellationToken cancellationToken = default)
    {
        IApiDataAccess dataAccess = DiContext.Resolve<IApiDataAccess>();

        IonResult<LockToken> _updateLockToken = await dataAccess.UpdateProjectLockToken(currentToken, lockTokenTimeOut, bearerToken, cancellationToken);

        if (_updateLockToken.Status.Code != StatusCode.Ok)
        {
            GetLoggerInstance().Error("Error Updating Lock-Token:{token} => Code: {code}", _updateLockToken, _updateLockToken.Status.Code);
            return Result.Fail(new Error("Error Updating Lock-Token:" + currentToken, -1));
        }

        // The server's reply replaces currentToken, so later updates and the release use the token
        // it returned.
        currentToken = _updateLockToken.Value.Token;
        GetLoggerInstance().Information("Lock-Token {token} updated successfully!", _updateLockToken.Value.Token);
        return Result.Ok();
    }

    public override async Task<Result> ReleaseLockToken(CancellationToken cancellationToken = default)
    {
        string bearerToken = await GetCurrentBearerToken();

        return await ReleaseLockToken(bearerToken, cancellationToken);
    }

    public override async Task<Result> ReleaseLockToken(string bearerToken, CancellationToken cancellationToken = default)
    {
        // When no token is held (never acquired, path not found, or already released), release
        // succeeds without calling the server.
        if (String.IsNullOrEmpty(currentToken))
        {
            return Result.Ok();
        }

        // Updating state is turned off before the server call, so it stays off even when the
        // release fails and currentToken is kept for another attempt.
        SetUpdatingState(false);
        IApiDataAccess dataAccess = DiContext.Resolve<IApiDataAccess>();
        IonStatus _releaseResult = await dataAccess.ReleaseProjectLockToken(projectUrlKey, currentToken, bearerToken, cancellationToken);

        if (_releaseResult.Code != StatusCode.Ok)
        {
            GetLoggerInstance().Error("Error releasing Lock-Token:{token} => Code: {code}", _releaseResult, _releaseResult.Code);
            return Result.Fail(new Error("Error releasing Lock-Token:" + currentToken, -1));
        }
        else
        {
            // currentToken is cleared only after the server accepts the release; a second release
            // then returns early at the empty check.
            currentToken = String.Empty;
            GetLoggerInstance().Information("Lock-Token {token} released successfully!", currentToken);
            return Result.Ok();
        }
    }

    private IIonLogger GetLoggerInstance()
    {
        return DiContext.Resolve<IIonLogger>();
    }
    #endregion Public Methods
}
