// Stand-in for SBUtils.__Global of EldoS SecureBlackbox: the library-wide functions.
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
    }
}
