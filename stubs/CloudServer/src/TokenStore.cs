// Stand-in: bearer tokens issued by the local server's stand-in services.
using System;
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Http;

namespace CloudServer
{
    /// <summary>
    /// Random tokens with an owner and an expiry time.
    /// </summary>
    public sealed class TokenStore
    {
        private readonly ConcurrentDictionary<string, (string Owner, DateTime Expires)> tokens = new();
        private readonly TimeSpan lifetime;

        public TokenStore(int lifetimeSeconds)
        {
            lifetime = TimeSpan.FromSeconds(lifetimeSeconds);
        }

        public int LifetimeSeconds => (int)lifetime.TotalSeconds;

        public string Issue(string owner)
        {
            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            tokens[token] = (owner, DateTime.UtcNow + lifetime);
            return token;
        }

        /// <summary>
        /// The owner of the request's bearer token, or null when it has none or it is unknown or expired.
        /// </summary>
        public string OwnerOf(HttpRequest request)
        {
            string header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return tokens.TryGetValue(header.Substring(7).Trim(), out var entry) && entry.Expires > DateTime.UtcNow ? entry.Owner : null;
        }
    }
}
