using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZallaDor.Framework.Common.Extensions
{
    /// <summary>
    /// Šifrování textů (hesla v nastavení) symetrickou šifrou AES s klíčem odvozeným z textového klíče.
    /// </summary>
    public static class StringExtensions
    {
        private const int c_ivLength = 16;

        /// <summary>
        /// Zašifruje text. Výsledek (Base64) obsahuje náhodný inicializační vektor, stejný text tedy dává pokaždé jiný výsledek.
        /// Null a prázdný text vrací beze změny.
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
            {
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(value);
                        crypto.Write(data, 0, data.Length);
                    }

                    return Convert.ToBase64String(output.ToArray());
                }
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
            if (data.Length <= c_ivLength)
            {
                throw new CryptographicException("Zašifrovaný text je příliš krátký.");
            }

            using (Aes aes = CreateAes(key))
            {
                byte[] iv = new byte[c_ivLength];
                Array.Copy(data, iv, c_ivLength);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, c_ivLength, data.Length - c_ivLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            }

            return aes;
        }
    }
}
