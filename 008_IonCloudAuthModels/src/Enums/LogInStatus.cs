namespace Ion.Cloud.Auth.Models.Enums
{
   /// <summary>
   /// The values mirror HTTP status codes, and the errors are negated.
   /// </summary>
   public enum LogInStatus
   {
      /// <summary>
      /// Everything is ok
      /// </summary>
      OK = 200,
      /// <summary>
      /// The token is invalid
      /// </summary>
      TokenError = -401,
      /// <summary>
      /// A general error
      /// </summary>
      INTERNAL_SERVER_ERROR = -500 
   }
}
