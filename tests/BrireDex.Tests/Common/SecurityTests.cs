/*
 * Exercises the security helpers against the test PFX copied beside the test assembly: hashing,
 * loading a certificate from file, a detached CMS signature, CMS enveloped decryption and XML
 * element encryption. Where only the public part should be used, the tests pass a copy built from
 * the certificate's RawData, which carries no private key. StoreEntry makes the certificate and
 * its key findable through the user store for the one decryption that is given no certificate. It
 * removes both again on dispose.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Xunit;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Tests.Common
{
    /// <summary>
    /// BrireDexTest.pfx (heslo "heslo"): self-signed RSA 2048, made with openssl req -x509 and exported with
    /// openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 (the form Mono 6.8 reads).
    /// </summary>
    [Collection("DataDirectory")] // StoreEntry changes the user's certificate store, which the Instat tests use too
    public class SecurityTests
    {
        private const string Password = "heslo";

        internal static string PfxPath => Path.Combine(Path.GetDirectoryName(new Uri(typeof(SecurityTests).Assembly.CodeBase).LocalPath), "Common", "BrireDexTest.pfx");

        [Fact]
        public void HashOfKnownInput()
        {
            // The two calls differ in the algorithm and in the final flag, so each pins the text
            // that its combination gives for the same input.
            Assert.Equal("qZk+NkcGgWq6PiVxeFDCbJzQ2J0=", Hashing.GetStringHash("abc", Encoding.UTF8, true));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Hashing.GetStringHash("abc", Encoding.UTF8, HashAlgorithms.MD5, false));
        }

        [Fact]
        public void CertificateFromFileAndWrongPassword()
        {
            var info = new CertificateInfo(CertificateType.File, PfxPath, Password);

            Assert.True(info.X509Certificate.HasPrivateKey);
            Assert.Equal("BrireDex Test", info.FriendlyName);
            Assert.Contains(info.X509Certificate.Thumbprint, info.Description);

            Assert.Throws<CryptographicException>(() => new CertificateInfo(CertificateType.File, PfxPath, "špatné"));
        }

        [Fact]
        public void SignedMessageVerifiesAgainstItsText()
        {
            X509Certificate2 certificate = CertificateInfo.LoadCertificateFromFile(PfxPath, Password);

            string signature = Encryption.SignMessage("<SignedInfo>ž</SignedInfo>", Encoding.UTF8, certificate, X509IncludeOption.EndCertOnly, true);

            // Passing true makes the content detached. Decode then takes only the signature and
            // checks it against this exact text.
            var cms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes("<SignedInfo>ž</SignedInfo>")), true);
            cms.Decode(Convert.FromBase64String(signature));
            cms.CheckSignature(true);
            Assert.Equal(certificate.Thumbprint, cms.SignerInfos[0].Certificate.Thumbprint);

            var other = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes("<SignedInfo>z</SignedInfo>")), true);
            other.Decode(Convert.FromBase64String(signature));
            Assert.Throws<CryptographicException>(() => other.CheckSignature(true));
        }

        [Fact]
        public void EnvelopedMessageDecryptsWithRecipientKey()
        {
            X509Certificate2 certificate = CertificateInfo.LoadCertificateFromFile(PfxPath, Password);
            var envelope = new EnvelopedCms(new ContentInfo(Encoding.UTF8.GetBytes("Odpověď Intrastat")));
            // The recipient is a key-less copy, so only DecryptMessage, given the full
            // certificate, can open the envelope.
            envelope.Encrypt(new CmsRecipient(new X509Certificate2(certificate.RawData)));

            string message = Convert.ToBase64String(envelope.Encode());

            Assert.Equal("Odpověď Intrastat", Encryption.DecryptMessage(message, certificate, CryptoAlgorithm.EnvelopedData));
        }

        [Fact]
        public void EncryptedElementDecryptsWithKeyFromStore()
        {
            X509Certificate2 certificate = CertificateInfo.LoadCertificateFromFile(PfxPath, Password);
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml("<Obalka><Hlavicka>H</Hlavicka><Data><Zprava>tajné</Zprava></Data></Obalka>");

            // Encryption gets a public-only copy. The Data content must end up in one
            // EncryptedData element, so its plain text disappears from the document.
            XmlDocumentCrypter.EncryptDocument(document, "Data", new X509Certificate2(certificate.RawData));
            Assert.DoesNotContain("tajné", document.OuterXml);
            Assert.Equal(1, document.GetElementsByTagName("EncryptedData", "http://www.w3.org/2001/04/xmlenc#").Count);

            // DecryptDocument receives no certificate, so it has to find the private key through
            // the store, which StoreEntry provides only around this call.
            using (new StoreEntry(certificate))
            {
                XmlDocumentCrypter.DecryptDocument(document);
            }
            Assert.Equal("<Obalka><Hlavicka>H</Hlavicka><Data><Zprava>tajné</Zprava></Data></Obalka>", document.OuterXml);
        }

        /// <summary>
        /// Puts the certificate with its private key into the CurrentUser My store for the time of a test.
        /// Mono's store keeps only the certificate; it finds the key in a key container named by the SHA-256 of the
        /// certificate's tbsCertificate (as certmgr -add leaves it).
        /// </summary>
        internal sealed class StoreEntry : IDisposable
        {
            /// <summary>
            /// Kept so that Dispose removes the same certificate that the constructor added.
            /// </summary>
            private readonly X509Certificate2 m_certificate;
            private readonly RSACryptoServiceProvider m_key;

            public StoreEntry(X509Certificate2 certificate)
            {
                m_certificate = certificate;
                using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(certificate);
                }
                m_key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = KeyContainerName(certificate.RawData) });
                // The private RSA parameters are copied into the container named after the
                // certificate, and persisting keeps them there until Dispose.
                m_key.ImportParameters(certificate.GetRSAPrivateKey().ExportParameters(true));
                m_key.PersistKeyInCsp = true;
            }

            public void Dispose()
            {
                using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.ReadWrite);
                    store.Remove(m_certificate);
                }
                // Turning persistence off before Clear removes the key from its container, so no
                // key is left behind after the test.
                m_key.PersistKeyInCsp = false;
                m_key.Clear();
            }

            /// <summary>
            /// Returns the SHA-256 of the whole tbsCertificate element, tag and length included, as
            /// uppercase hex without dashes. The first Header call skips the outer SEQUENCE header,
            /// so start points at the tbsCertificate tag, and the second call reads that element's
            /// header. Example: an outer header of four bytes gives start 4. A tbs header 30 82 03
            /// 10 then gives tbsContent 8 and tbsLength 784, so 8 - 4 + 784 = 788 bytes from offset
            /// 4 are hashed.
            /// </summary>
            private static string KeyContainerName(byte[] der)
            {
                int length;
                int start = Header(der, 0, out length);
                int tbsLength;
                int tbsContent = Header(der, start, out tbsLength);
                using (var sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(der, start, tbsContent - start + tbsLength);
                    return BitConverter.ToString(hash).Replace("-", string.Empty);
                }
            }

            /// <summary>
            /// Reads the DER length in the byte after a one-byte tag at offset and returns where
            /// the content starts. Below 0x80 that byte is the length itself: 0x2A gives 42, with
            /// content at offset + 2. Otherwise its low seven bits count the length bytes that
            /// follow, which are read big-endian: 0x82 0x01 0x00 gives 256, with content at offset
            /// + 4.
            /// </summary>
            private static int Header(byte[] der, int offset, out int length)
            {
                int first = der[offset + 1];
                if (first < 0x80)
                {
                    length = first;
                    return offset + 2;
                }

                length = 0;
                for (int i = 0; i < (first & 0x7f); i++)
                {
                    length = (length << 8) | der[offset + 2 + i];
                }
                return offset + 2 + (first & 0x7f);
            }
        }
    }
}
