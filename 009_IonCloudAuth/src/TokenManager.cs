/*
 * Keeps the current token behind a lock so that each single read or replace is atomic. Callers
 * that read several times can still see different tokens between reads.
 */
using Ion.Cloud.Auth.Models;

namespace Ion.Cloud.Auth
{
    public class TokenManager
    {
        private FenlevelToken? _tokenHolder = null;

        internal FenlevelToken? GetFenlevelTokenPersistent()
        {
            lock (_lock)
            {
                return _tokenHolder;
            }
        }

        internal void SetFenlevelTokenPersistent(FenlevelToken? token)
        {
            lock (_lock)
            {
                _tokenHolder = token;
            }
        }

        private object _lock = new object();
    }
}
