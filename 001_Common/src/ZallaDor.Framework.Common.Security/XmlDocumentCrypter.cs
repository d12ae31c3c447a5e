using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace ZallaDor.Framework.Common.Security
{
    /// <summary>
    /// Šifrování elementu dokumentu XML (XML Encryption) veřejným klíčem certifikátu příjemce a dešifrování
    /// privátním klíčem certifikátu z úložiště "Osobní" (My) aktuálního uživatele nebo počítače.
    /// </summary>
    public static class XmlDocumentCrypter
    {
        /// <summary>
        /// Zašifruje první element daného jména (AES-256, klíč zašifrovaný RSA; v KeyInfo je certifikát příjemce).
        /// </summary>
        /// <param name="document">Dokument; mění se na místě.</param>
        /// <param name="elementName">Jméno šifrovaného elementu.</param>
        /// <param name="certificate">Certifikát příjemce.</param>
        /// <returns>Dokument se zašifrovaným elementem.</returns>
        public static XmlDocument EncryptDocument(XmlDocument document, string elementName, X509Certificate2 certificate)
        {
            var element = document.GetElementsByTagName(elementName)[0] as XmlElement;
            if (element == null)
            {
                throw new XmlException(string.Format("Element '{0}' nebyl v dokumentu nalezen.", elementName));
            }

            EncryptedData encryptedData = new EncryptedXml().Encrypt(element, certificate);
            EncryptedXml.ReplaceElement(element, encryptedData, false);
            return document;
        }

        /// <summary>
        /// Dešifruje všechny zašifrované elementy dokumentu. Klíč hledá podle certifikátu uvedeného v KeyInfo.
        /// </summary>
        /// <param name="document">Dokument; mění se na místě.</param>
        /// <returns>Dešifrovaný dokument.</returns>
        /// <exception cref="CryptographicException">Certifikát s privátním klíčem nebyl v úložišti nalezen.</exception>
        public static XmlDocument DecryptDocument(XmlDocument document)
        {
            new StoreEncryptedXml(document).DecryptDocument();
            return document;
        }

        /// <summary>
        /// Dešifrování s klíčem z úložiště certifikátů. Hledání klíče a volbu symetrického algoritmu dělá sama:
        /// <see cref="EncryptedXml"/> v Mono nehledá klíč v úložišti a nezná algoritmy podle URI.
        /// </summary>
        private class StoreEncryptedXml : EncryptedXml
        {
            public StoreEncryptedXml(XmlDocument document)
                : base(document)
            {
            }

            public override SymmetricAlgorithm GetDecryptionKey(EncryptedData encryptedData, string symmetricAlgorithmUri)
            {
                if (encryptedData.KeyInfo != null)
                {
                    foreach (KeyInfoClause clause in encryptedData.KeyInfo)
                    {
                        var encryptedKey = clause as KeyInfoEncryptedKey;
                        byte[] key = encryptedKey == null ? null : DecryptEncryptedKey(encryptedKey.EncryptedKey);
                        if (key != null)
                        {
                            SymmetricAlgorithm algorithm = CreateSymmetricAlgorithm(symmetricAlgorithmUri ?? encryptedData.EncryptionMethod.KeyAlgorithm);
                            algorithm.Key = key;
                            return algorithm;
                        }
                    }
                }

                return base.GetDecryptionKey(encryptedData, symmetricAlgorithmUri);
            }

            public override byte[] DecryptEncryptedKey(EncryptedKey encryptedKey)
            {
                foreach (KeyInfoClause clause in encryptedKey.KeyInfo)
                {
                    var x509Data = clause as KeyInfoX509Data;
                    if (x509Data == null || x509Data.Certificates == null)
                    {
                        continue;
                    }

                    foreach (X509Certificate certificate in x509Data.Certificates)
                    {
                        RSA key = FindPrivateKey(new X509Certificate2(certificate).Thumbprint);
                        if (key != null)
                        {
                            bool useOaep = encryptedKey.EncryptionMethod != null && encryptedKey.EncryptionMethod.KeyAlgorithm == XmlEncRSAOAEPUrl;
                            return DecryptKey(encryptedKey.CipherData.CipherValue, key, useOaep);
                        }
                    }
                }

                return base.DecryptEncryptedKey(encryptedKey);
            }

            private static SymmetricAlgorithm CreateSymmetricAlgorithm(string uri)
            {
                switch (uri)
                {
                    case XmlEncAES128Url:
                    case XmlEncAES192Url:
                    case XmlEncAES256Url:
                        return Aes.Create();
                    case XmlEncTripleDESUrl:
                        return TripleDES.Create();
                    default:
                        throw new CryptographicException(string.Format("Šifrovací algoritmus '{0}' není podporován.", uri));
                }
            }

            private static RSA FindPrivateKey(string thumbprint)
            {
                foreach (StoreLocation location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
                {
                    var store = new X509Store(StoreName.My, location);
                    try
                    {
                        store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                        foreach (X509Certificate2 found in store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false))
                        {
                            if (found.HasPrivateKey)
                            {
                                return found.GetRSAPrivateKey();
                            }
                        }
                    }
                    catch (CryptographicException)
                    {
                        // úložiště neexistuje
                    }
                    finally
                    {
                        store.Close();
                    }
                }

                return null;
            }
        }
    }
}
