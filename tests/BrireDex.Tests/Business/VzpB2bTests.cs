/*
 * Tests the VzpB2bService client against a LoopbackServer. UseServer points VzpB2bSettings at the
 * server and returns the test certificate, which the first test then uses to check what the client
 * signed. That test examines the sent envelope: its path, SOAPAction, the Base64 message content
 * and a Body signature that fails once the content is changed. The other two show a SOAP fault
 * turned into an ApplicationException, and the card check refused without a licence plus the
 * mapping of each reply state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using BrireDex.Business.Model.Vzp;
using BrireDex.Business.Partners.Vzp;
using BrireDex.Tests.Common;
using VzpB2b_WSSAdapter;
using Xunit;
using ZallaDor.Framework.Common.Security;

namespace BrireDex.Tests.Business
{
    /// <summary>
    /// The VZP B2B client against a loopback server at the address of VzpB2bSettings.Url.
    /// </summary>
    [Collection("DataDirectory")]
    public class VzpB2bTests
    {
        /// <summary>
        /// Namespace of the reply elements and the prefix w in the XPath queries on the sent
        /// envelope.
        /// </summary>
        const string Wss = "http://www.gem.com/b2b/wss/2";

        static string Envelope(string content) =>
            "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>" + content + "</soapenv:Body></soapenv:Envelope>";

        /// <summary>
        /// Returns the X509 form of the certificate the client signs with, so a signature can be
        /// verified against the same key.
        /// </summary>
        static X509Certificate2 UseServer(LoopbackServer server)
        {
            VzpB2bSettings.Url = server.Url;
            VzpB2bSettings.ClientCertificate = new CertificateInfo(CertificateType.File, SecurityTests.PfxPath, "heslo");
            return VzpB2bSettings.ClientCertificate.X509Certificate;
        }

        /// <summary>
        /// Checks the WS-Security signature of the Body (the reference names the Body by its wsu:Id).
        /// </summary>
        static bool BodySignatureVerifies(XmlDocument envelope, X509Certificate2 certificate)
        {
            // Plain SignedXml resolves a Reference URI only through Id, id or ID attributes with
            // no namespace, so a Body named by wsu:Id would not be found without the override
            // below.
            var signedXml = new WsuSignedXml(envelope);
            // Loads the first XML-DSig Signature element; passing true to CheckSignature verifies
            // with the certificate's key without validating its chain.
            signedXml.LoadXml((XmlElement)envelope.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            return signedXml.CheckSignature(certificate, true);
        }

        sealed class WsuSignedXml : SignedXml
        {
            public WsuSignedXml(XmlDocument document) : base(document)
            {
            }

            /// <summary>
            /// Matches the first element carrying any attribute whose local name is Id with the
            /// wanted value, so the wsu prefix and namespace do not matter.
            /// </summary>
            public override XmlElement GetIdElement(XmlDocument document, string idValue) =>
                (XmlElement)document.SelectSingleNode("//*[@*[local-name()='Id']='" + idValue + "']");
        }

        [Fact]
        public void SentMessageIsSignedAndReplyReadIntoOdeslaniZpravOdpoved()
        {
            using (new BusinessDatabase())
            using (var server = new LoopbackServer(request => (200, Envelope(
                "<odeslaniZpravOdpoved xmlns=\"" + Wss + "\"><odpoved><poradiPozadavku>1</poradiPozadavku><idOdpovedi>R-42</idOdpovedi></odpoved></odeslaniZpravOdpoved>"))))
            {
                X509Certificate2 certificate = UseServer(server);
                var message = new XmlDocument();
                message.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><prehledPlatbyZamestnavateleB2BPozadavek xmlns=\"http://xmlns.gemsystem.cz/PrehledPlatbyZamestnavateleB2B\"><idZpravy>Z-1</idZpravy></prehledPlatbyZamestnavateleB2BPozadavek>");

                // Sends the document and returns the reply parsed into OdeslaniZpravOdpovedTyp.
                OdeslaniZpravOdpovedTyp reply = VzpB2bService.CreateClient().OdesliZpravu(message);

                Assert.Equal("R-42", reply.odpoved.Single().idOdpovedi);
                // Each recorded request holds its path, SOAPAction and body text.
                var (path, soapAction, body) = server.Requests.Single();
                Assert.Equal("/WSSOdeslaniZprav", path);
                Assert.Equal("process", soapAction);

                // Whitespace is kept so the Body is canonicalized exactly as it was signed;
                // reformatted text would change the digest.
                var envelope = new XmlDocument { PreserveWhitespace = true };
                envelope.LoadXml(body);
                Assert.True(BodySignatureVerifies(envelope, certificate));
                var ns = new XmlNamespaceManager(envelope.NameTable);
                ns.AddNamespace("w", Wss);
                Assert.Equal("PrehledPlatbyZamestnavateleB2B", envelope.SelectSingleNode("//w:odeslaniZpravPozadavek/w:typZpravy", ns).InnerText);
                XmlNode content = envelope.SelectSingleNode("//w:pozadavek/w:obsahZpravy", ns);
                // obsahZpravy holds Base64 of the UTF-8 of the whole message, including its XML
                // declaration.
                Assert.Equal(message.OuterXml, Encoding.UTF8.GetString(Convert.FromBase64String(content.InnerText)));

                // Replacing the content changes the Body digest, which shows that the signature
                // covers obsahZpravy.
                content.InnerText = Convert.ToBase64String(Encoding.UTF8.GetBytes("<jina/>"));
                Assert.False(BodySignatureVerifies(envelope, certificate));
            }
        }

        [Fact]
        public void SoapFaultBecomesApplicationException()
        {
            using (new BusinessDatabase())
            using (var server = new LoopbackServer(request => (500, Envelope(
                "<soapenv:Fault><faultcode>soapenv:Client</faultcode><faultstring>Neplatný certifikát</faultstring></soapenv:Fault>"))))
            {
                UseServer(server);

                // The 500 reply carries a Fault; the exception message joins faultcode and
                // faultstring with " - ".
                var error = Assert.Throws<ApplicationException>(() => VzpB2bService.CreateClient().GetAvizo());

                Assert.Equal("soapenv:Client - Neplatný certifikát", error.Message);
                Assert.Equal("/WSSAvizo", server.Requests.Single().Path);
            }
        }

        [Fact]
        public void CardCheckIsRefusedWithoutLicenceAndMapsEachReplyState()
        {
            // Each request dequeues one state. The refused call below sends no request, so the
            // four calls after it take "0", "1", "9" and "3" in turn.
            var states = new Queue<string>(new[] { "0", "1", "9", "3" });
            using (new BusinessDatabase())
            using (var server = new LoopbackServer(request => (200, Envelope(
                "<overPrukazPojistenceB2BOdpoved xmlns=\"http://xmlns.gemsystem.cz/OverPrukazPojistenceB2B\"><stavVyrizeniPozadavku>" + states.Dequeue() +
                "</stavVyrizeniPozadavku><cisloPrukazu>80123456</cisloPrukazu><priznak>A</priznak><datumPlatnosti>2030-01-31</datumPlatnosti><platnost>A</platnost></overPrukazPojistenceB2BOdpoved>"))))
            {
                UseServer(server);
                var request = new OverPrukazPojistencePozadavek { CisloPrukazu = "80123456", KDatu = new DateTime(2024, 5, 6) };

                Assert.Equal(OverPrukazPojistenceStav.NoLicense, VzpB2bService.OverPrukazuPojistence(request).StavVyrizeniPozadavku);
                Assert.Empty(server.Requests);

                // ZavolejOverPrukazPojistence reaches the server, unlike OverPrukazuPojistence
                // above.
                List<OverPrukazPojistenceOdpoved> replies = Enumerable.Range(0, 4).Select(i => VzpB2bService.ZavolejOverPrukazPojistence(request)).ToList();

                // States 0, 1 and 9 have their own values, while 3 falls through to Unexpected.
                Assert.Equal(new[] { OverPrukazPojistenceStav.Status0, OverPrukazPojistenceStav.Status1, OverPrukazPojistenceStav.Status9, OverPrukazPojistenceStav.Unexpected },
                    replies.Select(item => item.StavVyrizeniPozadavku).ToArray());
                Assert.Equal(new[] { "80123456", "A", "2030-01-31", "A" }, new[] { replies[1].CisloPrukazu, replies[1].Priznak, replies[1].DatumPlatnosti, replies[1].Platnost });
                Assert.Equal("/OverPrukazPojistenceB2B", server.Requests[0].Path);
                // KDatu is sent as a year-month-day date in the kDatu element.
                Assert.Contains("<kDatu>2024-05-06</kDatu>", server.Requests[0].Body);
            }
        }
    }
}
