using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Manager.AppUtility
{
    /// <summary>
    /// The settings file's encoding of secrets (the cloud API key): AES with a key derived from a pass phrase; each
    /// value gets its own salt and IV, stored with it as Base64.
    /// </summary>
    public static class StringEncryptor
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        /// <summary>
        /// Null or empty text gives an empty string.
        /// </summary>
        public static string Encrypt(string plainText, string passPhrase)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            using (Aes aes = CreateAes(passPhrase, salt))
            using (MemoryStream output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(plainText);
                    crypto.Write(plain, 0, plain.Length);
                }

                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// Null or empty text gives an empty string; text not made by Encrypt with the same pass phrase throws.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            byte[] data = Convert.FromBase64String(cipherText);
            byte[] salt = new byte[SaltSize];
            Array.Copy(data, salt, SaltSize);
            using (Aes aes = CreateAes(passPhrase, salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                int offset = SaltSize + iv.Length;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, offset, data.Length - offset);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string passPhrase, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(passPhrase, salt, Iterations))
            {
                aes.Key = keyBytes.GetBytes(32);
            }

            return aes;
        }
    }
}
