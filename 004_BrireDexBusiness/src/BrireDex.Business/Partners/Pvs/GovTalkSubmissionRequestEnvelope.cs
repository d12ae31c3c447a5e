/*
 * Builds a GovTalk envelope that wraps a caller-supplied XML body for submission through PVS, and
 * can swap its password login for an XML signature. The constructor stores the body, key and
 * message class, reads the sender name and password from PvsSettings, and immediately renders the
 * envelope text into the field that SubmissionRequest exposes. AddLoginCertificate parses that
 * text, signs its Body with a certificate and writes the reworked XML back into the same field, so
 * it can only run after construction. The message-class constants decide which Key element the
 * envelope carries.
 */
using System;
using System.Text;
using System.Xml;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using System.Security.Cryptography.X509Certificates;

namespace BrireDex.Business.Partners.Pvs
{
  public class GovTalkSubmissionRequestEnvelope
  {
        #region PVS zpravy
    /// <summary>
    /// Values written into MessageDetails/Class. Several constants share a value; for example,
    /// ELDP09 equals RELDP, so both select the same key branch.
    /// </summary>
    public const string CSSZ_RELDP_MESSAGE_CLASS = "CSSZ_RELDP";
    public const string CSSZ_ELDP09_MESSAGE_CLASS = "CSSZ_RELDP";
    public const string CSSZ_POSTP09_MESSAGE_CLASS = "CSSZ_POSTP";
    public const string CSSZ_PVPOJ_MESSAGE_CLASS = "CSSZ_PVPOJ";
    public const string CSSZ_OZUSPOJ_MESSAGE_CLASS = "CSSZ_OZUSPOJ";
    public const string CSSZ_NEMPRI_MESSAGE_CLASS = "CSSZ_NEM_PRI";
    public const string CSSZ_ZZVDPN_MESSAGE_CLASS = "CSSZ_ZZVDPN";
    public const string CSSZ_DZDPN_MESSAGE_CLASS = "CSSZ_DZDPN";
    public const string CSSZ_DZNP_MESSAGE_CLASS = "CSSZ_DZNP";
    public const string CSSZ_PRIHL_MESSAGE_CLASS = "CSSZ_PRIHL";
    public const string CSSZ_OSVC_PRE_MESSAGE_CLASS = "CSSZ_OSVC_PRE";
    public const string CSSZ_ONZ_MESSAGE_CLASS = "CSSZ_ONZ";
    public const string CSSZ_VPDPP_MESSAGE_CLASS = "CSSZ_VPDPP";
    public const string CSSZ_VPO_MESSAGE_CLASS = "CSSZ_VPO";
    public const string CSSZ_PSZZ24_MESSAGE_CLASS = "CSSZ_PSZZ";
    public const string MF_DS_EDP_MESSAGE_CLASS = "MF_DS_EDP";
    public const string CS_INSTAT_MESSAGE_CLASS = "GRC_INTRASTAT";
    public const string MPSV_JMHZ25_MESSAGE_CLASS = "CSSZ_JMHZ";
    public const string MPSV_DZMH25_MESSAGE_CLASS = "CSSZ_DZMH";
    public const string MPSV_REGZELDOPL_MESSAGE_CLASS = "CSSZ_REGZELDOPL";
    public const string MPSV_REGZEC_MESSAGE_CLASS = "CSSZ_REGZEC";
    #endregion

    /// <summary>
    /// Raw XML fragment placed verbatim inside Body. It is not escaped, so it must already be
    /// well-formed, or LoadXml in AddLoginCertificate throws.
    /// </summary>
    private string message;
    
    /// <summary>
    /// Current envelope text. It holds the MD5-authenticated version first and is overwritten by
    /// the signed version after AddLoginCertificate.
    /// </summary>
    private string submissionRequestMessage;

    private string senderID;
    
    private string password;
    
    /// <summary>
    /// Identifier written into the Keys section. Its Type attribute depends on the message class
    /// and, for the MF class, on the key's prefix.
    /// </summary>
    private string key;

    private string govTalkMessageClass;

    public string SubmissionRequest { get { return this.submissionRequestMessage; } }

    
    /// <summary>
    /// Sender credentials are read from PvsSettings here, so later changes to those settings do not
    /// affect an existing envelope.
    /// </summary>
    public GovTalkSubmissionRequestEnvelope(string messageEnvelope, string key, string govTalkMessageClass)
    {
      this.message = messageEnvelope;
      this.senderID = PvsSettings.SignUserName;
      this.password = PvsSettings.SignPassword;
      this.key = key;
      this.govTalkMessageClass = govTalkMessageClass;

      // Building the text here means SubmissionRequest is never null once an instance exists.
      CreateSubmissionRequestMessage();
    }

    /// <summary>
    /// Replaces password authentication with an XML-DSig signature. The Body is canonicalized and
    /// digested, then SignedInfo is canonicalized and signed, and the result is placed under
    /// Authentication.
    /// </summary>
    public void AddLoginCertificate(X509Certificate2 signatureCertificate)
    {
      AssertHelper.AssertIsNotNull(signatureCertificate);

      // Signature template with empty DigestValue and SignatureValue, both filled in below. The
      // XPath transform names the Body as the signed content.
      string ticketSignature = String.Format(
      "<?xml version=\"1.0\" encoding=\"utf-8\" ?> {0}" +
      "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"> {0}" +
        "\t<SignedInfo> {0}" +
        "\t\t<CanonicalizationMethod Algorithm=\"http://www.w3.org/TR/2000/WD-xml-c14n-20001011\" /> {0}" +
        "\t\t<SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\" /> {0}" +
        "\t\t<Reference> {0}" +
          "\t\t\t<Transforms> {0}" +
            "\t\t\t\t<Transform Algorithm=\"http://www.w3.org/TR/1999/REC-xpath-19991116\"> {0}" +
              "\t\t\t\t\t<XPath>/GovTalkMessage/Body</XPath> {0}" +
            "\t\t\t\t</Transform> {0}" +
          "\t\t\t</Transforms> {0}" +
          "\t\t\t<DigestMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#sha1\" /> {0}" +
          "\t\t\t<DigestValue/> {0}" +
        "\t\t</Reference> {0}" +
        "\t</SignedInfo> {0}" +
      "\t<SignatureValue/> {0}" +
      "</Signature> {0}",
      Environment.NewLine);

      // Prefix a maps the GovTalk envelope namespace and s maps the XML-DSig namespace. Both
      // documents use default namespaces, so XPath cannot match their elements without these
      // prefixes.
      XmlNamespaceManager xNamespaceManager = new XmlNamespaceManager(new NameTable());

      xNamespaceManager.AddNamespace("a", "http://www.govtalk.gov.uk/CM/envelope");
      xNamespaceManager.AddNamespace("s", "http://www.w3.org/2000/09/xmldsig#");

      XmlDocument source = new XmlDocument();
      source.LoadXml(this.submissionRequestMessage);

      XmlDocument signatureDocument = new XmlDocument();
      // Whitespace is kept so the SignedInfo that gets canonicalized and signed keeps the
      // template's layout.
      signatureDocument.PreserveWhitespace = true;
      signatureDocument.LoadXml(ticketSignature);

      XmlNode signatureValue = signatureDocument.SelectSingleNode("s:Signature/s:SignatureValue", xNamespaceManager);
      XmlNode bodyDigestValue = signatureDocument.SelectSingleNode("s:Signature/s:SignedInfo/s:Reference/s:DigestValue", xNamespaceManager);

      var bodyCanonicalizer = new XmlCanonicalizer(xNamespaceManager);
      // The digest covers only the canonical Body, so the later Header edits (Method, Value,
      // X509Certificate) do not change it.
      bodyCanonicalizer.Process(source, "a:GovTalkMessage/a:Body");
      bodyDigestValue.InnerText = Hashing.GetStringHash(bodyCanonicalizer.Xml, PvsHelper.PvsCsszEncodingUTF8, true);

      // The same canonicalizer is reused, and its Xml now holds SignedInfo. SignedInfo must
      // already contain the digest, so this step has to follow the digest assignment.
      bodyCanonicalizer.Process(signatureDocument, "s:Signature/s:SignedInfo");

      // Signs the canonical SignedInfo with the certificate, passing EndCertOnly as the chain
      // option.
      string signature = Encryption.SignMessage(
        bodyCanonicalizer.Xml,
        PvsHelper.PvsCsszEncodingUTF8,
        signatureCertificate,
        X509IncludeOption.EndCertOnly,
        true);

      signatureValue.InnerText = signature;

      XmlNode node;

      // If the envelope has no Authentication element, the signature is computed but not inserted.
      // The stored text is still replaced by the re-serialized parsed document.
      XmlNode xnAuthentication = source.SelectSingleNode("//a:Authentication", xNamespaceManager);

      if (xnAuthentication != null)
      {
        node = xnAuthentication.SelectSingleNode("//a:Method", xNamespaceManager);
        // Method becomes W3Csigned and the MD5 Value element is removed, so the password hash is
        // not sent alongside the signature.
        node.InnerText = "W3Csigned";

        node = xnAuthentication.SelectSingleNode("//a:Value", xNamespaceManager);
        node.ParentNode.RemoveChild(node);

        // The signature element belongs to another XmlDocument, so it must be imported before it
        // can be appended.
        node = source.ImportNode(signatureDocument.DocumentElement, true);
        xnAuthentication.AppendChild(node);

        xnAuthentication = source.SelectSingleNode("//a:SenderDetails", xNamespaceManager);

        // The certificate's DER encoding, as Base64, is added to SenderDetails in the envelope
        // namespace, giving the receiver the public key needed to check SignatureValue.
        node = source.CreateElement("X509Certificate", "http://www.govtalk.gov.uk/CM/envelope");
        node.InnerText = Convert.ToBase64String(signatureCertificate.Export(X509ContentType.Cert));
        xnAuthentication.AppendChild(node);
      }

      // Only the stored text changes; callers read the signed envelope through SubmissionRequest.
      this.submissionRequestMessage = source.OuterXml;

    }

    /// <summary>
    /// Builds the envelope by string formatting without XML escaping, so the class, sender ID, key
    /// and body must not contain stray markup characters.
    /// </summary>
    private void CreateSubmissionRequestMessage()
    {
      StringBuilder submissionRequest = new StringBuilder();
      
      submissionRequest.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + Environment.NewLine);
      submissionRequest.Append("<GovTalkMessage xmlns=\"http://www.govtalk.gov.uk/CM/envelope\">" + Environment.NewLine);
      submissionRequest.Append("    <EnvelopeVersion>2.0</EnvelopeVersion>" + Environment.NewLine);
      submissionRequest.Append("    <Header>" + Environment.NewLine);
      submissionRequest.Append("        <MessageDetails>" + Environment.NewLine);
      submissionRequest.Append(String.Format("            <Class>{1}</Class>{0}", Environment.NewLine, this.govTalkMessageClass));
      submissionRequest.Append("            <Qualifier>request</Qualifier>" + Environment.NewLine);
      submissionRequest.Append("            <Function>submit</Function>" + Environment.NewLine);
      // TransactionID, AuditID, CorrelationID and GatewayTimestamp are left empty, and GatewayTest
      // is fixed at 0.
      submissionRequest.Append("            <TransactionID></TransactionID>" + Environment.NewLine);
      submissionRequest.Append("            <AuditID/>" + Environment.NewLine);
      submissionRequest.Append("            <CorrelationID/>" + Environment.NewLine);
      submissionRequest.Append("            <Transformation>XML</Transformation>" + Environment.NewLine);
      submissionRequest.Append("            <GatewayTest>0</GatewayTest>" + Environment.NewLine);
      submissionRequest.Append("            <GatewayTimestamp/>" + Environment.NewLine);
      submissionRequest.Append("        </MessageDetails>" + Environment.NewLine);
      submissionRequest.Append("        <SenderDetails>" + Environment.NewLine);
      submissionRequest.Append("            <IDAuthentication>" + Environment.NewLine);
      submissionRequest.AppendFormat("                <SenderID>{1}</SenderID>{0}", Environment.NewLine, this.senderID);
      submissionRequest.Append("                <Authentication>" + Environment.NewLine);
      submissionRequest.Append("                    <Method>MD5</Method>" + Environment.NewLine);
      // The password is sent as its MD5 hash computed over the PVS UTF-8 encoding.
      // AddLoginCertificate removes this Value when it signs.
      submissionRequest.AppendFormat("                    <Value>{1}</Value>{0}", Environment.NewLine, Hashing.GetStringHash(this.password, PvsHelper.PvsCsszEncodingUTF8, HashAlgorithms.MD5, true));
      submissionRequest.Append("                </Authentication>" + Environment.NewLine);
      submissionRequest.Append("            </IDAuthentication>" + Environment.NewLine);
      submissionRequest.Append("        </SenderDetails>" + Environment.NewLine);
      submissionRequest.Append("    </Header>" + Environment.NewLine);
      submissionRequest.Append("    <GovTalkDetails>" + Environment.NewLine);
      submissionRequest.Append("        <Keys>" + Environment.NewLine);

      // Every class in this list gets a vars key. Because some constants share a value, the list
      // matches fewer distinct strings than it has terms.
      if (
        (this.govTalkMessageClass == CSSZ_RELDP_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_PRIHL_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_OSVC_PRE_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_ONZ_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_VPO_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_ELDP09_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_POSTP09_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_PVPOJ_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_OZUSPOJ_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_NEMPRI_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_ZZVDPN_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_DZDPN_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_DZNP_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_VPDPP_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == CSSZ_PSZZ24_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == MPSV_JMHZ25_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == MPSV_DZMH25_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == MPSV_REGZELDOPL_MESSAGE_CLASS) ||
        (this.govTalkMessageClass == MPSV_REGZEC_MESSAGE_CLASS)
        )
      {
        submissionRequest.AppendFormat("            <Key Type=\"vars\">{1}</Key>{0}", Environment.NewLine, this.key);
      }
      else if (this.govTalkMessageClass == MF_DS_EDP_MESSAGE_CLASS)
      {
        // For the MF class, a key starting with CZ in any letter case is typed dic, so
        // "cz12345678" becomes dic; any other key becomes bday. The key must not be null here.
        if (this.key.ToUpper().StartsWith("CZ"))
        {
          submissionRequest.AppendFormat("            <Key Type=\"dic\">{1}</Key>{0}", Environment.NewLine, this.key);
        }
        else
        {
          submissionRequest.AppendFormat("            <Key Type=\"bday\">{1}</Key>{0}", Environment.NewLine, this.key);
        }
      }
      else if (this.govTalkMessageClass == CS_INSTAT_MESSAGE_CLASS)
      {
        submissionRequest.AppendFormat("            <Key Type=\"IdSubjektu\">{1}</Key>{0}", Environment.NewLine, this.key);
      }
      // A class that matches no branch produces an empty Keys element.
      submissionRequest.Append("        </Keys>" + Environment.NewLine);
      submissionRequest.Append("    </GovTalkDetails>" + Environment.NewLine);

      // The body goes in verbatim between newline and indentation text. The XPath in
      // AddLoginCertificate's template points at this element.
      submissionRequest.AppendFormat("    <Body>{0}{1}{0}    </Body>{0}", Environment.NewLine, this.message);

      submissionRequest.Append("</GovTalkMessage>" + Environment.NewLine);
      submissionRequest.ToString();
      this.submissionRequestMessage = submissionRequest.ToString();
    }
  }
}
