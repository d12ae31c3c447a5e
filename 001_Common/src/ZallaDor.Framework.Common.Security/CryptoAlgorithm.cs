namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Formát šifrované zprávy.
    /// </summary>
    public enum CryptoAlgorithm
    {
        /// <summary>
        /// CMS/PKCS#7 EnvelopedData.
        /// </summary>
        EnvelopedData,
    }
}
