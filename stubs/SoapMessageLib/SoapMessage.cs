// Stand-in for SoapMessageLib.SoapMessage (the SOAP message library of the VZP B2B samples): a SOAP 1.1 envelope
// whose Body is signed for WS-Security (X.509 token, XML signature through System.Security.Cryptography.Xml.SignedXml).
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace SoapMessageLib
{
    /// <summary>
    /// A SOAP 1.1 message.
    /// </summary>
    public class SoapMessage
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private const string TokenProfile = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3";
        private const string Base64Binary = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

        private XmlDocument m_document;
        private XmlElement m_body;

        /// <summary>
        /// An empty message (an envelope with an empty Body).
        /// </summary>
        public SoapMessage()
        {
            CreateEnvelope();
        }

        /// <summary>
        /// The certificate whose private key signs the message, sent with it as the security token.
        /// </summary>
        public X509Certificate2 Certificate { get; set; }

        /// <summary>
        /// The soap:Body element. Setting an element makes a new envelope with that element as the content of its Body.
        /// </summary>
        public XmlElement Body
        {
            get { return m_body; }
            set
            {
                CreateEnvelope();
                if (value != null)
                {
                    m_body.AppendChild(m_document.ImportNode(value, true));
                }
            }
        }

        /// <summary>
        /// Takes a received envelope.
        /// </summary>
        public void ReadXml(XmlDocument document)
        {
            m_document = document;
            m_body = null;
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.LocalName == "Body" && node.NamespaceURI == SoapNamespace)
                {
                    m_body = (XmlElement)node;
                }
            }
        }

        /// <summary>
        /// The envelope as a new document; with <paramref name="sign"/> the Body gets a wsu:Id and the header a
        /// wsse:Security with the certificate (BinarySecurityToken) and an RSA-SHA256 signature of the Body.
        /// </summary>
        public XmlDocument GetXml(bool sign)
        {
            // read back from text, so that every namespace in use is declared in the document as it will be sent
            var result = new XmlDocument { PreserveWhitespace = true };
            result.LoadXml(m_document.OuterXml);
            if (sign)
            {
                Sign(result);
            }
            return result;
        }

        private void CreateEnvelope()
        {
            m_document = new XmlDocument();
            XmlElement envelope = m_document.CreateElement("soapenv", "Envelope", SoapNamespace);
            m_document.AppendChild(envelope);
            envelope.AppendChild(m_document.CreateElement("soapenv", "Header", SoapNamespace));
            m_body = (XmlElement)envelope.AppendChild(m_document.CreateElement("soapenv", "Body", SoapNamespace));
        }

        private void Sign(XmlDocument document)
        {
            XmlElement envelope = document.DocumentElement;
            XmlElement header = null;
            XmlElement body = null;
            foreach (XmlNode node in envelope.ChildNodes)
            {
                if (node.NamespaceURI == SoapNamespace && node.LocalName == "Header")
                {
                    header = (XmlElement)node;
                }
                else if (node.NamespaceURI == SoapNamespace && node.LocalName == "Body")
                {
                    body = (XmlElement)node;
                }
            }
            if (header == null)
            {
                header = (XmlElement)envelope.InsertBefore(document.CreateElement("soapenv", "Header", SoapNamespace), body);
            }

            string bodyId = "id-" + Guid.NewGuid().ToString("N");
            string tokenId = "X509-" + Guid.NewGuid().ToString("N");
            body.SetAttribute("xmlns:wsu", WsuNamespace);
            body.SetAttributeNode(document.CreateAttribute("wsu", "Id", WsuNamespace)).Value = bodyId;

            XmlElement security = (XmlElement)header.AppendChild(document.CreateElement("wsse", "Security", WsseNamespace));
            security.SetAttributeNode(document.CreateAttribute("soapenv", "mustUnderstand", SoapNamespace)).Value = "1";
            XmlElement token = (XmlElement)security.AppendChild(document.CreateElement("wsse", "BinarySecurityToken", WsseNamespace));
            token.SetAttribute("EncodingType", Base64Binary);
            token.SetAttribute("ValueType", TokenProfile);
            token.SetAttribute("xmlns:wsu", WsuNamespace);
            token.SetAttributeNode(document.CreateAttribute("wsu", "Id", WsuNamespace)).Value = tokenId;
            token.InnerText = Convert.ToBase64String(Certificate.RawData);

            var signedXml = new WsuSignedXml(document) { SigningKey = Certificate.PrivateKey };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            var reference = new Reference("#" + bodyId) { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            reference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(reference);

            XmlElement tokenReference = document.CreateElement("wsse", "SecurityTokenReference", WsseNamespace);
            XmlElement tokenUri = (XmlElement)tokenReference.AppendChild(document.CreateElement("wsse", "Reference", WsseNamespace));
            tokenUri.SetAttribute("URI", "#" + tokenId);
            tokenUri.SetAttribute("ValueType", TokenProfile);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoNode(tokenReference));

            signedXml.ComputeSignature();
            security.AppendChild(document.ImportNode(signedXml.GetXml(), true));
        }

        /// <summary>
        /// SignedXml that finds the element of a reference also by its wsu:Id.
        /// </summary>
        private sealed class WsuSignedXml : SignedXml
        {
            public WsuSignedXml(XmlDocument document) : base(document)
            {
            }

            public override XmlElement GetIdElement(XmlDocument document, string idValue)
            {
                return base.GetIdElement(document, idValue)
                    ?? (XmlElement)document.SelectSingleNode(string.Format("//*[@*[local-name()='Id' and namespace-uri()='{0}']='{1}']", WsuNamespace, idValue));
            }
        }
    }
}
