/*
 * Turns a string into its SHA-256 hash, taken over its UTF-8 bytes, written as 64 uppercase
 * hexadecimal characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace RenleMex
{
    internal static class Utils
    {
        internal static string ComputeHash(string text)
        {
            using (var sha = SHA256.Create())
            {
                var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                var builder = new StringBuilder();

                foreach (byte b in bytes)
                {
                    // Two digits per byte keep leading zeros, so byte 10 becomes "0A".
                    builder.Append(b.ToString("X2"));
                }

                return builder.ToString();
            }
        }
    }
}
