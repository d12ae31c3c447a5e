using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Podpis a dešifrování zpráv ve formátu CMS (PKCS#7).
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// Podepíše text certifikátem s privátním klíčem (CMS SignedData).
        /// </summary>
        /// <param name="message">Podepisovaný text.</param>
        /// <param name="encoding">Kódování textu.</param>
        /// <param name="certificate">Podpisový certifikát s privátním klíčem.</param>
        /// <param name="includeOption">Které certifikáty řetězce se přiloží k podpisu.</param>
        /// <param name="detached">true: podpis bez podepsaných dat (oddělený podpis).</param>
        /// <returns>Zakódovaná zpráva CMS v Base64.</returns>
        public static string SignMessage(string message, Encoding encoding, X509Certificate2 certificate, X509IncludeOption includeOption, bool detached)
        {
            var signedCms = new SignedCms(new ContentInfo(encoding.GetBytes(message)), detached);
            var signer = new CmsSigner(certificate) { IncludeOption = includeOption };
            signedCms.ComputeSignature(signer);
            return Convert.ToBase64String(signedCms.Encode());
        }

        /// <summary>
        /// Dešifruje zprávu privátním klíčem certifikátu příjemce.
        /// </summary>
        /// <param name="message">Zakódovaná zpráva CMS v Base64.</param>
        /// <param name="certificate">Certifikát příjemce s privátním klíčem.</param>
        /// <param name="algorithm">Formát zprávy.</param>
        /// <returns>Dešifrovaný obsah jako text UTF-8.</returns>
        /// <exception cref="CryptographicException">Zprávu nelze tímto certifikátem dešifrovat.</exception>
        public static string DecryptMessage(string message, X509Certificate2 certificate, CryptoAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case CryptoAlgorithm.EnvelopedData:
                    var envelopedCms = new EnvelopedCms();
                    envelopedCms.Decode(Convert.FromBase64String(message));
                    envelopedCms.Decrypt(new X509Certificate2Collection(certificate));
                    return Encoding.UTF8.GetString(envelopedCms.ContentInfo.Content);

                default:
                    throw new NzsExceptionUnknownCase(nameof(algorithm), algorithm.ToString());
            }
        }
    }
}
