/*
 * Stores one access token per instance and obtains it with a password-grant form POST to the
 * configured auth endpoint. LogIn reuses the stored token when it was issued for the same key and
 * has not expired. Otherwise it clears the store, requests a new token through AcquireTokenAsync
 * and saves it. GetFenlevelToken and GetAccessToken read that token, and once it has expired they
 * log in again with the key saved inside it. All token state goes through TokenManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ion.Cloud.Auth.Models;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Auth.Models.Enums;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Ion.Cloud.Auth
{
    public class AuthContext : IAuthService
    {
        private readonly IIonLogger _logger;

        private TokenManager _tkManager = new TokenManager();

        internal AuthContext(IIonLogger logger)
        {
            _logger = logger;
        }

        public async Task<LogInStatus> LogIn(string apiKey)
        {
            try
            {
                // The store is read three separate times. The server call is skipped only when a
                // token exists, was issued for this same apiKey and has not expired; in that case
                // execution falls through to the final OK.
                if (_tkManager.GetFenlevelTokenPersistent() == null || _tkManager.GetFenlevelTokenPersistent().UserKey != apiKey ||
                    _tkManager.GetFenlevelTokenPersistent().IsExpired())
                {
                    // The store is cleared before the request, so if acquisition fails no token
                    // remains. IsLoggedIn then returns false, and GetFenlevelToken has no key left
                    // to retry with.
                    _tkManager.SetFenlevelTokenPersistent(null);

                    var result = await AcquireTokenAsync(apiKey);

                    if (!result.IsSuccess)
                    {
                        // The numeric status of the first error, which AcquireTokenAsync sets from
                        // an AuthErrMsg value, is cast straight to LogInStatus.
                        return (LogInStatus) result.Errors.First().Status;
                    }

                    _tkManager.SetFenlevelTokenPersistent(result.Value);
                    
                    return LogInStatus.OK;
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, "Error in AuthContext::LogIn");

                return LogInStatus.INTERNAL_SERVER_ERROR;
            }

            return LogInStatus.OK;
        }

        public Result LogOut()
        {
            _tkManager.SetFenlevelTokenPersistent(null);
            return Result.Ok();
        }

        public bool IsLoggedIn()
        {
            if (_tkManager.GetFenlevelTokenPersistent() == null || _tkManager.GetFenlevelTokenPersistent().IsExpired())
                return false;

            return true;
        }

        public async Task<Result<FenlevelToken>> GetFenlevelToken()
        {
            try
            {
                if (IsLoggedIn())
                {
                    return Result.Ok(_tkManager.GetFenlevelTokenPersistent());
                }

                // Example: a token stored for key K has expired, so IsLoggedIn is false. LogIn(K)
                // is tried once; if it fails the store is now empty, so the next call returns
                // "Access token NULL!" instead.
                if (_tkManager.GetFenlevelTokenPersistent() != null)
                {
                    if (await LogIn(_tkManager.GetFenlevelTokenPersistent().UserKey) != LogInStatus.OK)
                    {
                        var message = "Failed Logging on from GetFenlevelToken()";
                        _logger.Information(message);
                        return (Result<FenlevelToken>)Result.Fail(message);
                    }
                     
                    return Result.Ok(_tkManager.GetFenlevelTokenPersistent());
                }
                
                return (Result<FenlevelToken>) Result.Fail("Access token NULL!");
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to get AccessToken");
            }

            // Reached only after an exception has been caught and logged, so callers get null
            // rather than a failed result. GetAccessToken checks for both.
            return null;
        }

        public async Task<Result<string>> GetAccessToken()
        {
            var result = await GetFenlevelToken();

            if (result == null || result.IsFailed)
            {
                return (Result<string>) Result.Fail("Error getting access token");
            }

            return Result.Ok(result.Value.AccessToken);
        }

        private async Task<Result<FenlevelToken>> AcquireTokenAsync(string username)
        {
            _logger.Debug("Entering AcquireTokenAsync");

            // The caller's key goes in as username, and the grant type and client id are read from
            // AuthConfigData.Instance at the moment of the call.
            var content = new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("username", username),
                new KeyValuePair<string, string>("grant_type", AuthConfigData.Instance.GrantType),
                new KeyValuePair<string, string>("client_id", AuthConfigData.Instance.ClientId)
            });

            _logger.Debug("IHttpClientCreated!");

            _logger.Debug("PostAsync to OAuth/Token!");

            try
            {
                var response = await GetHttpClient().PostAsync("OAuth/Token", content);

                if (!response.IsSuccessStatusCode)
                {
                    _logger.Error("Failed to acquire token : {Response}", await response.Content.ReadAsStringAsync());

                    return (Result<FenlevelToken>) Result.Fail((int) AuthErrMsg.UNAUTHORIZED);
                }

                _logger.Debug("PostAsync Finished!");

                var holder =
                    JsonConvert.DeserializeObject<FenlevelTokenHolder>(await response.Content.ReadAsStringAsync());

                if (holder == null)
                {
                    _logger.Error("Failed to Deserialize token : {Response}", await response.Content.ReadAsStringAsync());

                    return (Result<FenlevelToken>) Result.Fail((int) AuthErrMsg.UNAUTHORIZED);
                }

                // The holder's URL is set to the configured endpoint, overriding any value from
                // the response.
                holder.AuthApiUrl = AuthConfigData.Instance.DmsAuthEndPoint;
                
                return Result.Ok(GetToken(username, holder));
            }
            catch (Exception e)
            {
                _logger.Error(e, "Exception in {fName}:", nameof(AcquireTokenAsync));

                return (Result<FenlevelToken>) Result.Fail((int) AuthErrMsg.GENERIC_EXCEPTION);
            }
        }

        private FenlevelToken GetToken(string userKey, FenlevelTokenHolder holder)
        {
            // TokenExpire comes from the holder's computed expiry time, not from the raw seconds.
            // UserKey keeps the key so a later re-login can reuse it.
            return new FenlevelToken()
            {
                AccessToken = holder.AccessToken,
                RefreshToken = holder.RefreshToken,
                TokenExpire = holder.GetExpirationDateTime(),
                TokenType = holder.TokenType,
                UserKey = userKey
            };
        }

        private HttpClient GetHttpClient()
        {
            // A new client is created for each request, with the base address read from
            // AuthConfigData.Instance each time, so replacing Instance changes later requests.
            return new HttpClient()
                {BaseAddress = new Uri(AuthConfigData.Instance.DmsAuthEndPoint)};
        }
    }
}
