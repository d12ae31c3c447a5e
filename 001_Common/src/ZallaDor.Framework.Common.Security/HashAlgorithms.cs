namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Hashovací algoritmy; název členu je i popisným názvem OID algoritmu.
    /// </summary>
    public enum HashAlgorithms
    {
        /// <summary>
        /// MD5.
        /// </summary>
        MD5,

        /// <summary>
        /// SHA-1.
        /// </summary>
        SHA1,

        /// <summary>
        /// SHA-256.
        /// </summary>
        SHA256,
    }
}
