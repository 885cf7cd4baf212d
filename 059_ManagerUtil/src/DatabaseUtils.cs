using System;

namespace Manager.Util
{
    public static class DatabaseUtils
    {
        /// <summary>
        /// A new key for a tree node or an attachment entry.
        /// </summary>
        public static string GetUniqueKey()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
