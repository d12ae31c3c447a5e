/*
 * Exercises the Intrastat messaging path: building an ECR envelope that is signed and whose Data
 * is encrypted for the configured Intrastat certificate, taking a message through S/MIME signing,
 * encryption and decryption, and reading the two kinds of ECR error reply. The envelope and
 * message tests use one PFX certificate as both signer and recipient, so the same key can decrypt
 * and verify what was produced. The envelope test needs a BusinessDatabase and keeps the
 * certificate in a store entry while it signs and decrypts.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Partners.Instat;
using BrireDex.Business.Partners.Instat.EcrMessage;
using BrireDex.Tests.Common;
using Xunit;
using ZallaDor.Common;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Tests.Business
{
    [Collection("DataDirectory")]
    public class InstatTests
    {
        /// <summary>
        /// CreateECR2Zipped: the envelope is signed through the sign request (here SecureBlackbox's signer with the
        /// certificate from the user's store) and its Data encrypted for the Intrastat certificate.
        /// </summary>
        [Fact]
        public void EcrEnvelopeIsSignedAndEncryptedAndItsSignatureVerifies()
        {
            using (new BusinessDatabase())
            {
                X509Certificate2 certificate = CertificateInfo.LoadCertificateFromFile(SecurityTests.PfxPath, "heslo");
                // Built from RawData alone, so only the public key is set as the encryption
                // certificate; decryption later happens inside the store entry scope.
                InstatSettings.EncryptCertificate = new CertificateInfo { X509Certificate = new X509Certificate2(certificate.RawData) };
                // Whitespace is kept so the text checked later is exactly what was signed; without
                // it CheckSignature could digest different bytes.
                var envelope = new XmlDocument { PreserveWhitespace = true };
                using (new SecurityTests.StoreEntry(certificate))
                {
                    // The lambda plays the sign request: it gets the data as a string and returns
                    // the signature element's XML, ignoring sender and message.
                    envelope.LoadXml(EcrEnvelope.CreateECR2Zipped("CZ12345678", "OBALKA-1", "UEsDBA==", null,
                        (sender, data, message) => ECR20Helpers.PodepisIntrastatBlackBoxem((string)data, certificate).OuterXml));
                    // Once Data is encrypted the payload must not appear anywhere in plain text.
                    Assert.DoesNotContain("UEsDBA==", envelope.OuterXml);
                    // Decrypted in place, so the queries below read the original Data and the
                    // signature is checked over it.
                    XmlDocumentCrypter.DecryptDocument(envelope);
                }

                var ns = new XmlNamespaceManager(envelope.NameTable);
                ns.AddNamespace("e", "http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0");
                Assert.Equal("UEsDBA==", envelope.SelectSingleNode("/e:EcrObalka/e:BinarniZprava/e:Data", ns).InnerText);
                Assert.Equal("OBALKA-1", envelope.SelectSingleNode("/e:EcrObalka/e:Zprava[@Typ='INSTAT']/@HlavniID", ns).Value);

                var signedXml = new SignedXml(envelope);
                // Permits the XPath transform, which SignedXml otherwise refuses, so a signature
                // that lists it can be checked.
                signedXml.SafeCanonicalizationMethods.Add(SignedXml.XmlDsigXPathTransformUrl);
                // Matched by local name because the signature element lies in the XML-DSig
                // namespace, not the envelope's.
                signedXml.LoadXml((XmlElement)envelope.SelectSingleNode("/e:EcrObalka/e:BinarniZprava/*[local-name()='Signature']", ns));
                // Passing true checks the signature value against the certificate's key without
                // building a chain.
                Assert.True(signedXml.CheckSignature(certificate, true));

                // Changing Data must make the same check fail, showing the signature covers Data.
                envelope.SelectSingleNode("/e:EcrObalka/e:BinarniZprava/e:Data", ns).InnerText = "UEsDBQ==";
                Assert.False(signedXml.CheckSignature(certificate, true));
            }
        }

        [Fact]
        public void InstatMessageIsSignedAndEncryptedAndDecryptedBack()
        {
            X509Certificate2 certificate = CertificateInfo.LoadCertificateFromFile(SecurityTests.PfxPath, "heslo");
            var instat = new InstatMessage();

            // Signs the payload and encrypts it to a public-only copy of the certificate;
            // decrypting with the full certificate yields the signed MIME part.
            string sent = instat.SignAndEncryptMessage("H4sIAAAAAAAA", certificate, new X509Certificate2(certificate.RawData));
            string signed = instat.DecryptMessage(sent, certificate);

            Assert.Contains("smime-type=enveloped-data", sent);
            var cms = new SignedCms();
            // GetMimeBody takes the base64 body of the MIME part, decoded here as CMS SignedData.
            cms.Decode(Convert.FromBase64String(InstatMessage.GetMimeBody(signed)));
            cms.CheckSignature(true);
            Assert.Equal(certificate.Thumbprint, cms.SignerInfos[0].Certificate.Thumbprint);
            // The signed content is itself a MIME part whose body is the payload followed by CRLF.
            Assert.Equal("H4sIAAAAAAAA\r\n", InstatMessage.GetMimeBody(cms.ContentInfo.Content));
            // a signer whose certificate no trusted authority issued is refused
            Assert.Throws<CryptographicException>(() => instat.VerifyMessage(instat.SignMessage("H4sIAAAAAAAA", certificate)));
        }

        [Fact]
        public void EcrErrorRepliesAreReadByKindOfReply()
        {
            var ker = new XmlDocument();
            ker.LoadXml("<CZ907A><KER><KER01>G-1</KER01><KER02>2024-05-06</KER02><KER02T>10:11:12</KER02T><KER03>E12</KER03>" +
                        "<KER04>Chybný kód zboží</KER04><KER05>řádek 3</KER05><KER06>kód 1234</KER06></KER></CZ907A>");
            var van = new XmlDocument();
            van.LoadXml("<ChybaVAN><Chyba Typ=\"V3\" Popis=\"Neplatný podpis\" DatumCas=\"2024-05-06T10:11:12\"/>" +
                        "<Zprava GuidZpravy=\"G-2\" DeklarantIDSubjektu=\"CZ1\" OperatorIDSubjektu=\"CZ2\" DeklarantEmail=\"a@b.cz\"><Obsah/></Zprava></ChybaVAN>");

            // Each reply is read by its root element, so only the matching part (Ker or Van) is
            // filled.
            var kerReply = new EcrMessage(ker);
            var vanReply = new EcrMessage(van);

            Assert.Null(kerReply.Van);
            Assert.Equal(new[] { "G-1", "2024-05-06", "10:11:12", "řádek 3", "kód 1234" },
                new[] { kerReply.Ker.GuidZpravy, kerReply.Ker.Datum, kerReply.Ker.Cas, kerReply.Ker.ChybaDetail1, kerReply.Ker.ChybaDeatil2 });
            // AsText joins code, kind and description: KER03 "E12", kind "KER", KER04 as the
            // description.
            Assert.Equal("Kód: E12; Typ chyby: KER; Popis chyby: Chybný kód zboží", kerReply.Chyba.AsText());

            Assert.Null(vanReply.Ker);
            // Zprava holds the inner XML of the Zprava element, serialized as "<Obsah />".
            Assert.Equal(new[] { "2024-05-06T10:11:12", "G-2", "CZ1", "CZ2", "a@b.cz", "<Obsah />" },
                new[] { vanReply.Van.DatumCas, vanReply.Van.GuidZpravy, vanReply.Van.DeklarantIDSubjektu, vanReply.Van.OperatorIDSubjektu, vanReply.Van.DeklarantEmail, vanReply.Van.Zprava });
            Assert.Equal("Kód: V3; Typ chyby: VAN; Popis chyby: Neplatný podpis", vanReply.Chyba.AsText());

            var other = new XmlDocument();
            other.LoadXml("<EcrObalka/>");
            // A document that is neither reply gives a null Chyba.
            Assert.Null(new EcrMessage(other).Chyba);
        }
    }
}
