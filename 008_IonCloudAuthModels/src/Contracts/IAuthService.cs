using Ion.Cloud.Auth.Models.Enums;
using Ion.Tools.Results;
using System.Threading.Tasks;

namespace Ion.Cloud.Auth.Models.Contracts
{
   /// <summary>
   /// Contract for a session that signs in with an API key and then hands out access tokens. LogIn
   /// reports its outcome as a LogInStatus. LogOut and the token getters report theirs through
   /// Result objects. GetAccessToken and GetFenlevelToken refresh the access token only while IsLoggedIn
   /// is true, so callers should check the Result rather than assume a token comes back.
   /// </summary>
   public interface IAuthService
   {
      /// <summary>
      /// Logs into the Syncro instance
      /// </summary>
      /// <param name="apiKey">The api key to use to log in</param>
      /// <returns>a <see cref="LogInStatus"/> enum <see cref="LogInStatus"/></returns>
      Task<LogInStatus> LogIn( string apiKey);

      /// <summary>
      /// Logs out of the Syncro instance
      /// </summary>
      /// <returns>Ok/False</returns>
      Result LogOut();

      /// <summary>
      /// Checks if the service is logged in or not
      /// </summary>
      /// <returns>True if logged in, false if logged out</returns>
      bool IsLoggedIn();

      /// <summary>
      /// Returns the current acccess token.
      /// The access token is refreshed as long, as the service is still logged in.
      /// </summary>
      /// <returns>a Result object of string <see cref="Result{T}"/></returns>
      Task<Result<string>> GetAccessToken();

      /// <summary>
      /// Returns the FenlevelToken, with refreshed acccess token
      /// The access token is refreshed as long, as the service is still logged in.
      /// <seealso cref="GetAccessToken"/>.
      /// </summary>
      /// <returns>a Result object of FenlevelToken <see cref="Result{T}"/> <seealso cref="FenlevelToken"/></returns>
      Task<Result<FenlevelToken>> GetFenlevelToken();
   }
}
