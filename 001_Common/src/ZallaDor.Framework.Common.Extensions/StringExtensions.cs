using System;
using System.Security.Cryptography;
using System.Text;

namespace ZallaDor.Framework.Common.Extensions
{
    /// <summary>
    /// Šifrování textů (hesla v nastavení) symetrickou šifrou AES s klíčem odvozeným z textového klíče.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Zašifruje text. Stejný text se stejným klíčem dává vždy stejný výsledek (Base64),
        /// takže zašifrovaná hesla lze porovnávat. Null a prázdný text vrací beze změny.
        /// </summary>
        /// <param name="value">Text k zašifrování.</param>
        /// <param name="key">Klíč.</param>
        public static string Encrypt(this string value, string key)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(value);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Dešifruje text zašifrovaný <see cref="Encrypt"/>. Null a prázdný text vrací beze změny.
        /// </summary>
        /// <param name="value">Zašifrovaný text (Base64).</param>
        /// <param name="key">Klíč.</param>
        /// <exception cref="CryptographicException">Špatný klíč nebo poškozená data.</exception>
        /// <exception cref="FormatException">Text není Base64.</exception>
        public static string Decrypt(this string value, string key)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            byte[] data = Convert.FromBase64String(value);
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] plain = decryptor.TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            byte[] keyBytes = Encoding.UTF8.GetBytes(key ?? string.Empty);
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(keyBytes);
            }

            using (MD5 md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(keyBytes);
            }

            return aes;
        }
    }
}
