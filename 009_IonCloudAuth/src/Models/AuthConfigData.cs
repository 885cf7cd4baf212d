/*
 * Holds the auth endpoint, the client id and the fixed password grant type. The static Instance
 * supplies the values that every token request reads, and code in this assembly can replace it.
 */
namespace Ion.Cloud.Auth.Models
{
    public class AuthConfigData
    {
        public string DmsAuthEndPoint { get; private set; }
        public string ClientId { get; private set; }
        public string GrantType => "password";

        public AuthConfigData(string authEndPoint)
        {
            DmsAuthEndPoint = authEndPoint;

            ClientId = "YOUR-CLIENT-ID";
        }

        public AuthConfigData(string authEndPoint, string? clientId)
        {
            DmsAuthEndPoint = authEndPoint;

            ClientId = clientId!;
        }

        public static AuthConfigData Instance { get; internal set; } = new AuthConfigData("https://dms-auth.example/");
    }
}
