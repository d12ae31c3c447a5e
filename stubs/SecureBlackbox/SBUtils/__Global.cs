// Stand-in for SBUtils.__Global of EldoS SecureBlackbox: the library-wide functions.
using System;

namespace SBUtils
{
    /// <summary>
    /// Library-wide functions of SecureBlackbox.
    /// </summary>
    public static class __Global
    {
        /// <summary>
        /// Registers the licence key of the library. The stand-in signs through System.Security.Cryptography.Xml
        /// and needs no licence, so the key unlocks nothing.
        /// </summary>
        public static void SetLicenseKey(string key)
        {
        }

        /// <summary>
        /// The bytes as upper-case hexadecimal text without separators.
        /// </summary>
        public static string BinaryToString(byte[] buffer)
        {
            return BitConverter.ToString(buffer).Replace("-", string.Empty);
        }
    }
}
