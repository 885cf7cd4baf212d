using System.Threading.Tasks;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Auth.Models;
using Ion.Cloud.Auth.Models.Enums;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;

namespace Ion.Cloud.Auth
{
    /// <summary>
    /// Note, AuthService is a customer-facing class with the IAuthService interface
    /// AuthContext contains the actual implementation of the IAuthService interface
    /// </summary>
    public class AuthService : IAuthService
    {
        /// <summary>
        /// All calls are forwarded to an AuthContext, which is internal and so not built by
        /// callers.
        /// </summary>
        private readonly IAuthService _authService;

        private AuthService(IIonLogger logger)
        {
            _authService = new AuthContext(logger);
        }

        /// <summary>
        /// Implicitly use the built-in configuration data (via AuthConfigData.Instance)
        /// </summary>
        public static IAuthService CreateInstance(IIonLogger logger)
        {
            return new AuthService(logger);
        }

        /// <summary>
        /// Explicitly sets the configuration data (via AuthConfigData.Instance)
        /// </summary>
        public static IAuthService CreateInstance(AuthConfigData configData, IIonLogger logger)
        {
            // The instance is created before the configuration is replaced, but AuthContext reads
            // AuthConfigData.Instance only at request time, so the new settings apply.
            var instance = new AuthService(logger);

            // Instance is static, so this changes the endpoint and client id for every existing
            // AuthService in the process.
            AuthConfigData.Instance = configData;

            return instance;
        }

        public Task<LogInStatus> LogIn(string apiKey)
        {
            return _authService.LogIn(apiKey);
        }

        public Result LogOut()
        {
            return _authService.LogOut();
        }

        public bool IsLoggedIn()
        {
            return _authService.IsLoggedIn();
        }

        public Task<Result<string>> GetAccessToken()
        {
            return _authService.GetAccessToken();
        }

        public Task<Result<FenlevelToken>> GetFenlevelToken()
        {
            return _authService.GetFenlevelToken();
        }
    }
}
