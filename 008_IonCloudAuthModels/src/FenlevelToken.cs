using Newtonsoft.Json;
using System;

namespace Ion.Cloud.Auth.Models
{
   /// <summary>
   /// The object returned, when user logs in
   /// </summary>
   /// https://developer.syncromsp.com/v1#/tokens/tokens_create
   public class FenlevelToken
   {

      /************************************/
      /*          Public Properties       */
      /************************************/
      #region - Public Properties -
      /// <summary>
      /// The users key.
      /// </summary>
      public string UserKey { get; set; }

      /// <summary>
      /// The Access Token, is like an SSO key.
      /// The accesstoken will expire every 15 minutes. You can use it to authenticate to the API.
      /// </summary>
      public string AccessToken { get; set; }

      /// <summary>
      /// The Refresh Token, is like an SSO refresh key.
      /// The refreshToken won't expire for many hours, and it's intented to be used to get a new accessToken.
      /// </summary>
      public string RefreshToken { get; set; }

      /// <summary>
      /// Should always be a jwt-token
      /// </summary>
      public string TokenType { get; set; }


      /// <summary>
      /// The token-expiration, time of when the access token expires
      /// </summary>
      public DateTime TokenExpire { get; set; }

      /// <summary>
      /// The token expiration, which is calculated 5 seconds, before the acutal access token expires.
      /// This makes sure the token doesn't expire in the transit.
      /// </summary>
      [JsonIgnore]
      public TimeSpan TokenExpiration { get { return this.TokenExpire.Subtract(DateTime.Now).Subtract(TimeSpan.FromSeconds(5)); } }
      #endregion

      /************************************/
      /*              CTor                */
      /************************************/
      #region - CTor -

      /// <summary>
      /// Initializes a blank instance of the FenlevelToken class
      /// </summary>
      public FenlevelToken()
      {
      }
      /// <summary>
      /// Initializes an instance of the FenlevelToken class with the given values
      /// </summary>
      /// <param name="userKey">The users key. <see cref="UserKey"/></param>
      /// <param name="accessToken">The access token, like an SSO key. <see cref="AccessToken"/></param>
      /// <param name="refreshToken">The refresh token, like an SSO refresh key. <see cref="RefreshToken"/></param>
      /// <param name="tokenType">The token type...  Always a jwt-token. <see cref="TokenType"/></param>
      /// <param name="tokenExpire">The time, when the access token expires <see cref="TokenExpire"/></param>
      public FenlevelToken( string userKey, string accessToken, string refreshToken, string tokenType, DateTime tokenExpire)
      {
         // The values are stored exactly as given, with no check for null or empty strings.
         // TokenExpire is compared against DateTime.Now, so it should be given in local time.
         UserKey = userKey;
         AccessToken = accessToken;
         RefreshToken = refreshToken;
         TokenType = tokenType;
         TokenExpire = tokenExpire;
      }
      #endregion

      /************************************/
      /*          Public methods          */
      /************************************/
      #region - Public Methods -
      /// <summary>
      /// Checks if access token is expired
      /// </summary>
      /// <returns>True if expired, false if not expired</returns>
      public bool IsExpired()
      {
         // TokenExpiration already has the 5 second margin taken off, so this is true from 5
         // seconds before TokenExpire. Example: TokenExpire 12:00:10, now 12:00:06 gives -1
         // second, so it counts as expired.
         if (TokenExpiration.TotalSeconds < 0)
            return true;
         // A result of exactly zero seconds still counts as not expired.
         return false;
      }
      #endregion
   }
}
