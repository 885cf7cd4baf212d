/*
 * Receives the token endpoint's JSON response and turns its lifetime in seconds into an absolute
 * local expiry time.
 */
using System;
using Newtonsoft.Json;

namespace Ion.Cloud.Auth.Models
{
    public class FenlevelTokenHolder
    {
        [JsonProperty("access_token")] public string AccessToken { get; set; }

        [JsonProperty("refresh_token")] public string RefreshToken { get; set; }

        [JsonProperty("token_type")] public string TokenType { get; set; }

        private int _tokenExpiration = 0;
        private DateTime _expireTime;

        [JsonProperty("expires_in")]
        public int TokenExpirationSeconds
        {
            get
            {
                return _tokenExpiration;
            }
            set
            {
                _tokenExpiration = value;

                // The expiry is fixed when the value is set during deserialization, so expires_in
                // 3600 read at 10:00 gives 11:00. If expires_in is absent, the setter never runs
                // and the expiry stays default(DateTime).
                _expireTime = DateTime.Now.AddSeconds(_tokenExpiration);
            }
        }

        [JsonProperty("auth_api_url")]
        public string AuthApiUrl { get; set; }

        internal DateTime GetExpirationDateTime()
        {
            return _expireTime;
        }
    }
}
