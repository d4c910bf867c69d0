using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BrariVan.Utility.Encryption
{
    /// <summary>
    /// Reversible encryption of the secrets the components keep in their settings files (AES with
    /// the components' key, a random IV before the cipher text, Base64). Null and empty pass unchanged.
    /// </summary>
    public static class ComponentEncryption
    {
        private static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("BrariVan.Utility.Encryption.ComponentEncryption"));

        /// <summary>
        /// Encrypts the text.
        /// </summary>
        public static string EncryptData(string plain)
        {
            if (String.IsNullOrEmpty(plain))
            {
                return plain;
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(plain), aes.IV);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        /// <summary>
        /// Decrypts text that <see cref="EncryptData"/> gave.
        /// </summary>
        public static string DecryptData(string cipher)
        {
            if (String.IsNullOrEmpty(cipher))
            {
                return cipher;
            }
            byte[] data = Convert.FromBase64String(cipher);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] iv = new byte[16];
                Array.Copy(data, iv, iv.Length);
                return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(data, iv.Length, data.Length - iv.Length), iv));
            }
        }
    }
}
