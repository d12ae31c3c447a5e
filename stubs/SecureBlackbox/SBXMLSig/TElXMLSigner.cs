// Stand-in for SBXMLSig.TElXMLSigner of EldoS SecureBlackbox: an XML signature made by
// System.Security.Cryptography.Xml.SignedXml with the algorithms the SecureBlackbox constants name.
using System;
using System.Security.Cryptography.Xml;
using System.Xml;
using SBXMLCore;
using SBXMLSec;
using SBXMLTransform;

namespace SBXMLSig
{
    /// <summary>
    /// Signs the references of one document and writes the ds:Signature element into a node of it.
    /// </summary>
    public class TElXMLSigner
    {
        private SignedXml m_signedXml;

        /// <summary>
        /// xstDetached = 1, xstEnveloping = 2, xstEnveloped = 4: the stand-in makes the signature element, and
        /// <see cref="Save"/> puts it where the caller says.
        /// </summary>
        public short SignatureType { get; set; }

        /// <summary>
        /// xcmCanon = 1 (Canonical XML 1.0), xcmExclCanon = 3 (exclusive).
        /// </summary>
        public short CanonicalizationMethod { get; set; }

        /// <summary>
        /// xmtSig = 0 (a public-key signature).
        /// </summary>
        public short SignatureMethodType { get; set; }

        /// <summary>
        /// xsmRSA_SHA1 = 1, xsmRSA_SHA256 = 3.
        /// </summary>
        public short SignatureMethod { get; set; }

        public TElXMLReferenceList References { get; set; }

        public TElXMLKeyInfoX509Data KeyData { get; set; }

        /// <summary>
        /// Write KeyInfo.
        /// </summary>
        public bool IncludeKey { get; set; }

        /// <summary>
        /// Takes the references with their transforms and digest methods; the digests are computed over the
        /// document as it stands when <see cref="Sign"/> is called.
        /// </summary>
        public void UpdateReferencesDigest()
        {
            m_signedXml = new SignedXml(References.Items[0].URINode.OwnerDocument);
            m_signedXml.SignedInfo.CanonicalizationMethod = CanonicalizationMethod == 3 ? SignedXml.XmlDsigExcC14NTransformUrl : SignedXml.XmlDsigCanonicalizationUrl;

            foreach (TElXMLReference item in References.Items)
            {
                var reference = new Reference { Uri = item.URI, DigestMethod = GetDigestMethod(item.DigestMethod) };
                foreach (TElXMLTransform transform in item.TransformChain.Items)
                {
                    reference.AddTransform(transform.CreateTransform());
                }
                m_signedXml.AddReference(reference);
            }
        }

        /// <summary>
        /// Computes the digests and the signature with the private key of KeyData's certificate.
        /// </summary>
        public void Sign()
        {
            if (SignatureMethodType != 0)
            {
                throw new NotSupportedException("Only public-key signatures (xmtSig) are supported.");
            }

            m_signedXml.SignedInfo.SignatureMethod = GetSignatureMethod(SignatureMethod);
            m_signedXml.SigningKey = KeyData.Certificate.Certificate.PrivateKey;
            if (IncludeKey)
            {
                var keyInfo = new KeyInfo();
                if (KeyData.IncludeKeyValue)
                {
                    keyInfo.AddClause(new RSAKeyValue((System.Security.Cryptography.RSA)KeyData.Certificate.Certificate.PublicKey.Key));
                }
                if ((KeyData.IncludeDataParams & 8) != 0)
                {
                    keyInfo.AddClause(new KeyInfoX509Data(KeyData.Certificate.Certificate));
                }
                m_signedXml.KeyInfo = keyInfo;
            }
            m_signedXml.ComputeSignature();
        }

        /// <summary>
        /// Appends the ds:Signature element to the node.
        /// </summary>
        public void Save(ref TElXMLDOMNode node)
        {
            node.Node.AppendChild(node.OwnerDocument.ImportNode(m_signedXml.GetXml(), true));
        }

        private static string GetDigestMethod(short digestMethod)
        {
            switch (digestMethod)
            {
                case 1:
                    return SignedXml.XmlDsigSHA1Url;
                case 3:
                    return "http://www.w3.org/2001/04/xmlenc#sha256";
                default:
                    throw new NotSupportedException("Digest method " + digestMethod + " is not supported.");
            }
        }

        private static string GetSignatureMethod(short signatureMethod)
        {
            switch (signatureMethod)
            {
                case 1:
                    return SignedXml.XmlDsigRSASHA1Url;
                case 3:
                    return "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
                default:
                    throw new NotSupportedException("Signature method " + signatureMethod + " is not supported.");
            }
        }
    }
}
