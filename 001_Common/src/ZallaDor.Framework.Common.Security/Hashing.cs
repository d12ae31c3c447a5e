using System;
using System.Security.Cryptography;
using System.Text;

namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Hash textu.
    /// </summary>
    public static class Hashing
    {
        /// <summary>
        /// SHA-1 hash textu v daném kódování.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="encoding">Kódování textu.</param>
        /// <param name="base64">true: výsledek v Base64; false: šestnáctkově.</param>
        public static string GetStringHash(string text, Encoding encoding, bool base64)
        {
            return GetStringHash(text, encoding, HashAlgorithms.SHA1, base64);
        }

        /// <summary>
        /// Hash textu v daném kódování daným algoritmem.
        /// </summary>
        /// <param name="text">Text.</param>
        /// <param name="encoding">Kódování textu.</param>
        /// <param name="algorithm">Algoritmus.</param>
        /// <param name="base64">true: výsledek v Base64; false: šestnáctkově.</param>
        public static string GetStringHash(string text, Encoding encoding, HashAlgorithms algorithm, bool base64)
        {
            byte[] hash;
            using (HashAlgorithm hashAlgorithm = CreateAlgorithm(algorithm))
            {
                hash = hashAlgorithm.ComputeHash(encoding.GetBytes(text ?? string.Empty));
            }

            return base64 ? Convert.ToBase64String(hash) : BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
        }

        private static HashAlgorithm CreateAlgorithm(HashAlgorithms algorithm)
        {
            switch (algorithm)
            {
                case HashAlgorithms.MD5:
                    return MD5.Create();
                case HashAlgorithms.SHA1:
                    return SHA1.Create();
                case HashAlgorithms.SHA256:
                    return SHA256.Create();
                default:
                    throw new NzsExceptionUnknownCase(nameof(algorithm), algorithm.ToString());
            }
        }
    }
}
