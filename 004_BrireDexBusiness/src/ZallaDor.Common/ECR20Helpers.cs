/*
 * Builds ECR 2.0 envelope XML and signs either the envelope or a message that is then nested
 * inside it. GetECREnvelope20 produces the unsigned envelope string that the signing methods take
 * as input. PodepisIntrastatFrameworkem signs with the .NET SignedXml classes. The other signers
 * use the TElXML classes: they look the certificate up by serial number through GetCertificate,
 * and SignSecureBox adds an enveloped signature to a loaded document in place. The TElXML signers
 * share the short constants below as signer settings, and every member is static with no mutable
 * state.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using SBXMLTransform;
using SBXMLCore;
using SBXMLSig;
using SBXMLSec;
using SBUtils;
using System.Xml.XPath;
using SBX509;
using SBWinCertStorage;
using ZallaDor.Framework.Common;

namespace ZallaDor.Common
{
    /// <summary>
    /// Nástroje pro ECR Obálku pro doménu Nezboží verze 2.0.
    /// </summary>
    public class ECR20Helpers
    {
        /// <summary>
        /// Prefix that the XPath transforms use to address envelope elements; it is bound to the
        /// envelope namespace wherever an XPath uses it.
        /// </summary>
        private const string TRANSFORM_PREFIX = "transns";
        private const string ECR_NAMESPACE = "http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0";

        /// <summary>
        /// Numeric signer settings handed unchanged to the TElXML reference, signer and key-info
        /// objects; both TElXML signing paths use the same values.
        /// </summary>
        private const short DIGEST_METHOD = 3;
        private const short SIGNATURE_TYPE = 4;
        private const short CANONICALIZATION_METHOD = 1;
        private const short SIGNATURE_METHOD_TYPE = 0;
        private const short SIGNATURE_METHOD = 3;
        private const short KEY_INFO_X509_DATA_PARAMS = 8;

        #region podpisy

        /// <summary>
        /// Sestaví ECR20 obálku.
        /// </summary>
        /// <returns>Obálka ve formě řetězce.</returns>
        /// <remarks>Podepisování není součástí této metody</remarks>
        public static string GetECREnvelope20(int dokladID, string mrn, string lrn, string idSubjektu, string guidScenare, string zpravaTyp, string domena)
        {
            // The log text is the same for every message type, so dokladID is the only thing that
            // distinguishes one call from another in the log.
            LogManager.Info(string.Format("Příprava ECR 2.0 obálky pro zprávu dovozCP s ID {0}", dokladID));

            // HlavniID is emitted only when mrn has non-blank text, so mrn values of null or "  "
            // both leave the attribute out.
            var hlavniId = mrn != null && mrn.Trim().Length > 0 ? string.Format(" HlavniID=\"{0}\"", mrn) : "";
            // VedlejsiID is emitted for any domain except NCTS, and for NCTS only when mrn is null
            // or empty. For example, "NCTS" with mrn "ABC" gives no VedlejsiID, and "NCTS" with
            // mrn "  " gives neither ID, because the blank mrn is not empty here but is blank at
            // 319.
            var vedlejsiId = domena != "NCTS" || (domena == "NCTS" && string.IsNullOrEmpty(mrn)) ? string.Format(" VedlejsiID=\"{0}\"", lrn) : "";
            var guidScenareString = guidScenare != null && guidScenare.Trim().Length > 0 ? string.Format(" GuidScenare=\"{0}\"", guidScenare) : "";
            // The "s" format has no offset, so the "zzz" offset (for example "+01:00") is appended
            // to give a local timestamp with its offset. The two DateTime.Now reads are separate
            // calls.
            var currentTimeZone = DateTime.Now.ToString("zzz");
            var currentDateTimeString = DateTime.Now.ToString("s") + currentTimeZone;
            var applicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // The placeholders are filled as follows: {0} a fresh GUID per envelope, {1} message
            // type, {2}/{3} the optional ID attributes, {4} subject ID, {5} optional GuidScenare,
            // {6} timestamp, {7} assembly version and {8} domain. The Data element's Id is the
            // same literal that PodepisBase64 looks up.
            String obalka = String.Format(
@"<EcrObalka xmlns=""http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0"">  <Hlavicka GuidObalky=""{0}"" VerzeObalky=""2.0"" Domena=""{8}""/>  <Zprava Typ=""{1}""{2}{3}/>  <Ucastnici>    <Ucastnik Role=""deklarant"" Identifikator=""{4}""{5} DatumCas=""{6}"" AplikaceID=""BRIREDEX 2.0"" AplikaceVerze=""{7}""/>  </Ucastnici>  <XmlZprava SignatureContext=""datacontent"">    <Data Id=""id-2952680602""></Data>  </XmlZprava></EcrObalka>",
            System.Guid.NewGuid().ToString(),
            zpravaTyp,
            hlavniId,
            vedlejsiId,
            idSubjektu,
            guidScenareString,
            currentDateTimeString,
            applicationVersion,
            domena
            );

            // Parsing and re-serializing returns the envelope in XmlDocument's normalized form.
            // The inserted values are not escaped, so one that breaks the markup makes LoadXml
            // throw an XmlException.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(obalka);
            return doc.OuterXml;
        }

        /// <summary>
        /// Podepíše obálku a jí obsah pomocí frameworkového objektu.
        /// </summary>
        /// <param name="celaObalka">Čistá ECR obálka</param>
        /// <param name="cert">Podepisovací certifikát</param>
        /// <returns>Podepsaný dokument</returns>
        public static XmlDocument PodepisIntrastatFrameworkem(string celaObalka, X509Certificate2 cert)
        {
            // Whitespace is dropped on load, so the digest is computed over the document without
            // insignificant whitespace nodes.
            XmlDocument doc = new XmlDocument
            {
                PreserveWhitespace = false
            };
            doc.LoadXml(celaObalka);
            // The signature uses the certificate's private key with RSA-SHA256.
            SignedXml signedDoc = new SignedXml(doc)
            {
                SigningKey = cert.PrivateKey,
                SignedInfo = { SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256" }
            };

            // An empty Uri references the whole containing document; the XPath transform below
            // then narrows what is digested.
            Reference td1 = new Reference
            {
                Uri = ""
            };
            td1.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";

            // The XPath keeps only the Data element under /EcrObalka/BinarniZprava, so the digest
            // covers that element and nothing else in the envelope.
            XmlDsigXPathTransform xd = CreateXPathTransform("ancestor-or-self::transns:Data[/transns:EcrObalka/transns:BinarniZprava/transns:Data = .]", "http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0");

            td1.AddTransform(xd);
            signedDoc.AddReference(td1);
            KeyInfo ki = new KeyInfo();
            ki.AddClause(new KeyInfoX509Data(cert));
            signedDoc.KeyInfo = ki;
            // ComputeSignature needs the key, the reference and the KeyInfo to be set first;
            // KeyInfo carries the X.509 certificate.
            signedDoc.ComputeSignature();

            XmlElement signatureElement = signedDoc.GetXml();
            // The signature is placed inside the first BinarniZprava element. If the envelope has
            // no such element, indexing yields null and AppendChild fails.
            doc.GetElementsByTagName("BinarniZprava")[0].AppendChild(doc.ImportNode(signatureElement, true));
            return doc;
        }

        /// <summary>
        /// Podepíše obálku a jí obsah pomocí knihovny Secure Blackbox.
        /// </summary>
        /// <param name="celaObalka">Čistá ECR obálka</param>
        /// <param name="certPodepis">Podepisovací certifikát</param>
        /// <returns>Podepsaný dokument</returns>
        public static XmlDocument PodepisIntrastatBlackBoxem(string celaObalka, X509Certificate2 certPodepis)
        {
            // This document receives the library's output, and whitespace is kept so the signed
            // bytes are not reformatted.
            XmlDocument doc = new XmlDocument()
            {
                PreserveWhitespace = true
            };

            Stream inStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(celaObalka));
            TElXMLDOMDocument opdoc = new TElXMLDOMDocument();
            opdoc.LoadFromStream(inStream);

            // The .NET certificate serves only for its SerialNumber string, which must equal the
            // text GetCertificate builds from the store entry.
            TElX509Certificate cert = GetCertificate(certPodepis.SerialNumber);

            TElXMLDOMDocument signDoc = opdoc;

            // This repeats the SignSecureBox setup, but with an XPath transform that limits the
            // digest to BinarniZprava/Data instead of an enveloped plus C14N chain.
            TElXMLSigner signer = new TElXMLSigner();
            TElXMLReferenceList references = new TElXMLReferenceList();
            TElXMLXPathTransform xpathTransform = new TElXMLXPathTransform();

            xpathTransform.XPath = "ancestor-or-self::transns:Data[/transns:EcrObalka/transns:BinarniZprava/transns:Data = .]";
            // Binds the transns prefix that the XPath uses to the envelope namespace; without it
            // the XPath cannot resolve its element names.
            xpathTransform.NamespaceMap.AddNamespace(TRANSFORM_PREFIX, "http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0");


            TElXMLReference theReference = new TElXMLReference();
            theReference.DigestMethod = DIGEST_METHOD;
            theReference.URINode = signDoc.DocumentElement;
            theReference.URI = "";
            theReference.TransformChain.Add(xpathTransform);
            references.Add(theReference);

            signer.SignatureType = SIGNATURE_TYPE;
            signer.CanonicalizationMethod = CANONICALIZATION_METHOD;
            signer.SignatureMethodType = SIGNATURE_METHOD_TYPE;
            signer.SignatureMethod = SIGNATURE_METHOD;
            signer.References = references;

            // The key info carries the certificate data selected by KEY_INFO_X509_DATA_PARAMS and
            // leaves out the raw key value.
            TElXMLKeyInfoX509Data keyData = new TElXMLKeyInfoX509Data(false);
            keyData.Certificate = cert;
            keyData.IncludeKeyValue = false;
            keyData.IncludeDataParams = KEY_INFO_X509_DATA_PARAMS;
            signer.KeyData = keyData;

            signer.IncludeKey = true;
            // Reference digests must be computed before Sign, because the signature value is taken
            // over SignedInfo, which holds those digests.
            signer.UpdateReferencesDigest();
            signer.Sign();
            // save as XML and reload as DOM

            TElXMLDOMNode Node = signDoc.DocumentElement;
            // Save writes the Signature element into the document element, after which the whole
            // document is reloaded into the .NET DOM.
            signer.Save(ref Node);
            doc.LoadXml(signDoc.OuterXML);

            // The first element named Signature is detached from where Save placed it and
            // re-appended inside BinarniZprava.
            XmlNode sig = doc.GetElementsByTagName("Signature")[0];

            XmlNode sig2 = sig.ParentNode.RemoveChild(sig);

            doc.GetElementsByTagName("BinarniZprava")[0].AppendChild(doc.ImportNode(sig2, true));
            return doc;
        }

        /// <summary>
        /// Podepisuje v Base64 kódovanou zprávu
        /// </summary>
        /// <param name="base64Data">Odkaz na Base64 fetch řetězec nesený zprávou</param>
        /// <param name="obálka">Jednodoménová obálka s podepisovanou zprávou</param>
        /// <param name="podpisovýCertifikát">Index certifikátu</param>
        public static void PodepisBase64(ref string base64Data, string obálka, string podpisovýCertifikát)
        {
            // Every failure inside this method, including the certificate and signing errors
            // below, ends up wrapped in the generic exception at the end, with the specific one
            // kept as InnerException.
            try
            {
                Stream inStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(obálka));
                TElXMLDOMDocument doc = new TElXMLDOMDocument();
                doc.LoadFromStream(inStream);
                //připravím XPath transformaci pro vyhledání elementu Data s Id=id-2952680602
                TElXMLXPathTransform xpathTransform = new TElXMLXPathTransform();
                TElXMLDOMElement el = doc.GetElementByID("id-2952680602");
                //jelikož se bude vkládat jiná forma binárních dat než obsahuje původní aplikace Intrastat a Tempus (bity místo Base64 stringu, nutno převést do podpisu)
                xpathTransform.TransformedData = Convert.FromBase64String(base64Data);
                // The envelope is the document that gets signed here; it is loaded from UTF-8
                // bytes.
                LogManager.Info("FormMain.PodepišZprávu: Podepisovaná zpráva načtena.");
                //vydělím druh certifikátu od jeho ID
                string certSerialNo = podpisovýCertifikát.Substring(podpisovýCertifikát.LastIndexOf("|") + 1);
                //certifikát nyní vyhledám v systémových úložištích a vložím vybraný certifikát do dokumentu
                LogManager.Info(string.Format("FormMain.PodepišZprávu: Hledám certifikát s ID={0}", certSerialNo));
                // The serial is the text after the last '|', so "X|0A1B" gives "0A1B". With no
                // '|', LastIndexOf returns -1 and the whole string is used.
                TElX509Certificate cert = GetCertificate(certSerialNo);

                var signDoc = doc;

                // SignSecureBox changes signDoc in place, and the serialization below depends on
                // that.
                try
                {
                    //podepíšu
                    SignSecureBox(signDoc, cert);
                }
                catch (Exception e)
                {
                    LogManager.Info("FormMain.PodepišZprávu: Nepodařilo se zapsat data podpisu.");
                    // The library's message is copied into the new text, and the original
                    // exception is kept as the inner one.
                    throw new ApplicationException(String.Format("Nepodařilo se zapsat data podpisu. ({0})", e.Message), e);
                }

                // The TElXML document is saved to memory and reloaded so the signed result can be
                // imported into a .NET XmlDocument.
                XmlDocument doc1 = new XmlDocument();
                doc1.PreserveWhitespace = true;

                using (MemoryStream ms = new MemoryStream())
                {
                    // Save the stream.
                    signDoc.SaveToStream(ms, 0, "");

                    // Reset the stream.
                    ms.Seek(0, SeekOrigin.Begin);

                    // Load the XML.
                    doc1.Load(ms);
                }

                // A second, unsigned copy of the envelope is loaded so that the signed envelope
                // can be nested inside it.
                XmlDocument doc2 = new XmlDocument();
                doc2.PreserveWhitespace = true;
                doc2.LoadXml(obálka);
                var nsmgr = new XmlNamespaceManager(doc2.NameTable);
                nsmgr.AddNamespace("ecr", ECR_NAMESPACE);
                XmlNode xnode = doc2.SelectSingleNode("/ecr:EcrObalka/ecr:BinarniZprava/ecr:Data", nsmgr);
                // When BinarniZprava/Data is absent, nothing is appended and the unsigned envelope
                // is returned as it is.
                if (xnode != null)
                    xnode.AppendChild(doc2.ImportNode(doc1.DocumentElement, true));

                // The ref parameter is overwritten with the whole outer envelope XML, so on return
                // it no longer holds the Base64 text that was passed in.
                base64Data = doc2.OuterXml;

            }
            catch (Exception e)
            {
                throw new ApplicationException("Nepodařilo se podepsat zprávu. Zkontrolujte prosím nastavení podpisových certifikátů.", e);
            }
        }

        /// <summary>
        /// Podepisuje XML zprávu
        /// </summary>
        /// <param name="zpráva">Odkaz na podepisovanou zprávu</param>
        /// <param name="obálka">Jednodoménová obálka s podepisovanou zprávou</param>
        /// <param name="podpisovýCertifikát">Index certifikátu</param>
        public static void PodepišXmlZprávu(ref string zpráva, string obálka, string podpisovýCertifikát)
        {
            // CRLF pairs become spaces before parsing, so the signature covers the message with
            // its line breaks turned into spaces.
            zpráva = zpráva.Replace("\r\n", " ");

            try
            {
                Stream inStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(zpráva));
                TElXMLDOMDocument doc = new TElXMLDOMDocument();
                doc.LoadFromStream(inStream);
                LogManager.Info("FormMain.PodepišZprávu: Podepisovaná zpráva načtena.");

                //vydělím druh certifikátu od jeho ID
                string certSerialNo = podpisovýCertifikát.Substring(podpisovýCertifikát.LastIndexOf("|") + 1);
                //certifikát nyní vyhledám v systémových úložištích a vložím vybraný certifikát do dokumentu
                LogManager.Info(string.Format("FormMain.PodepišZprávu: Hledám certifikát s ID={0}", certSerialNo));
                // The serial is split on the last '|' as in PodepisBase64, and the certificate
                // lookup throws if no store entry matches.
                TElX509Certificate cert = GetCertificate(certSerialNo);

                var signDoc = doc;

                try
                {
                    //podepíšu
                    SignSecureBox(signDoc, cert);
                }
                catch (Exception e)
                {
                    LogManager.Info("FormMain.PodepišZprávu: Nepodařilo se zapsat data podpisu.");
                    throw new ApplicationException(String.Format("Nepodařilo se zapsat data podpisu. ({0})", e.Message), e);
                }

                // The signed message is serialized and reloaded into the .NET DOM so it can be
                // imported into the envelope document.
                XmlDocument doc1 = new XmlDocument();
                doc1.PreserveWhitespace = true;

                using (MemoryStream ms = new MemoryStream())
                {
                    // Save the stream.
                    signDoc.SaveToStream(ms, 0, "");

                    // Reset the stream.
                    ms.Seek(0, SeekOrigin.Begin);

                    // Load the XML.
                    doc1.Load(ms);
                }

                XmlDocument doc2 = new XmlDocument();
                doc2.PreserveWhitespace = true;
                doc2.LoadXml(obálka);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc2.NameTable);
                nsmgr.AddNamespace("ecr", ECR_NAMESPACE);
                // XmlZprava/Data is the element that GetECREnvelope20 creates, so an envelope
                // built there receives the signed message at this spot.
                XmlNode xnode = doc2.SelectSingleNode("/ecr:EcrObalka/ecr:XmlZprava/ecr:Data", nsmgr);
                if (xnode != null)
                    xnode.AppendChild(doc2.ImportNode(doc1.DocumentElement, true));

                // On success the ref parameter holds the full envelope with the signed message
                // inside. On any failure it keeps the CRLF-replaced text, and the wrapped
                // exception is thrown.
                zpráva = doc2.OuterXml;

            }
            catch (Exception e)
            {
                throw new ApplicationException("Nepodařilo se podepsat zprávu. Zkontrolujte prosím nastavení podpisových certifikátů.", e);
            }
        }

        /// <summary>
        /// Najde certifikát v úložišti na základě sériového čísla certifikátu.
        /// </summary>
        /// <param name="searchedForSerial">Sériové číslo certifikátu v Hex formátu verzálkami.</param>
        /// <returns></returns>
        private static TElX509Certificate GetCertificate(string searchedForSerial)
        {
            // Searches the Windows "MY" system store and compares each certificate's serial, as
            // text from BinaryToString, with the requested value.
            TElX509Certificate cert = null;
            TElWinCertStorage certStorage = new TElWinCertStorage();
            certStorage.SystemStores.Text = "MY";

            int i = 0;
            bool notFound = false;
            // The loop ends on the first match, because the flag then turns true, or when the
            // store runs out. cert holds the last certificate examined, which is the match when
            // one is found.
            while (i < certStorage.Count && !notFound)
            {
                cert = certStorage.get_Certificates(i);

                string serial = SBUtils.__Global.BinaryToString(cert.SerialNumber);
                LogManager.Info(string.Format("FormMain.PodepišZprávu: Nalezen certifikát s ID={0}", serial));
                notFound = searchedForSerial == serial;
                i++;
            }

            // An empty store or no match leaves the flag false, so the search is logged and an
            // ApplicationException is thrown instead of returning null.
            if (!notFound)
            {
                LogManager.Info(string.Format("FormMain.PodepišZprávu: Nepodařilo se najít certifikát s ID={0}", searchedForSerial));
                throw new ApplicationException(String.Format("Nepodařilo se najít certifikát s ID={0}", searchedForSerial));
            }
            return cert;
        }

        /// <summary>
        /// Vytvoří XPath transformaci.
        /// </summary>
        /// <param name="xPathString">XPath řetězec.</param>
        /// <param name="nameSpaceURI">Namespace používaný v XPath.</param>
        /// <returns></returns>
        private static XmlDsigXPathTransform CreateXPathTransform(string xPathString, string nameSpaceURI)
        {
            XmlDocument doc = new XmlDocument();
            // The XPath element holds the expression as text and declares the transns prefix, so
            // XmlDsigXPathTransform can resolve prefixed names when it evaluates.
            XmlElement nameSpaceElement = (doc.CreateElement("XPath", nameSpaceURI));
            nameSpaceElement.InnerText = xPathString;
            nameSpaceElement.SetAttribute("xmlns:" + TRANSFORM_PREFIX, nameSpaceURI);
            nameSpaceElement.SetAttribute("xmlns", "");
            XmlDsigXPathTransform xpathTransform = new XmlDsigXPathTransform();
            // LoadInnerXml reads the expression and its namespace declarations from the node list,
            // which holds just this element.
            xpathTransform.LoadInnerXml(nameSpaceElement.SelectNodes("."));
            return xpathTransform;
        }


        /// <summary>
        /// Podepíše ECR a vloží do něj podpisovou značku.
        /// </summary>
        /// <param name="doc">Čistá ECR obálka.</param>
        /// <param name="cert">Podpisovací certifikát.</param>
        /// <returns></returns>
        private static void SignSecureBox(TElXMLDOMDocument doc, TElX509Certificate cert)
        {
            // Signs the whole document (URI "") with an enveloped-signature transform followed by
            // C14N canonicalization. The enveloped transform leaves the Signature element out of
            // its own digest.
            TElXMLSigner signer = new TElXMLSigner();
            TElXMLReferenceList references = new TElXMLReferenceList();
            TElXMLReference theReference = new TElXMLReference();
            theReference.DigestMethod = DIGEST_METHOD;
            theReference.URINode = doc.DocumentElement;
            theReference.URI = "";    // signing the whole subdocument
            
            theReference.TransformChain.Add(new TElXMLEnvelopedSignatureTransform());
            theReference.TransformChain.Add(new TElXMLC14NTransform());
            references.Add(theReference);
            signer.SignatureType = SIGNATURE_TYPE;
            signer.CanonicalizationMethod = CANONICALIZATION_METHOD;
            signer.SignatureMethodType = SIGNATURE_METHOD_TYPE;
            signer.SignatureMethod = SIGNATURE_METHOD;
            signer.References = references;
            TElXMLKeyInfoX509Data keyData = new TElXMLKeyInfoX509Data(false);
            keyData.Certificate = cert;
            keyData.IncludeKeyValue = false;
            keyData.IncludeDataParams = KEY_INFO_X509_DATA_PARAMS;
            signer.KeyData = keyData;
            signer.IncludeKey = true;
            signer.UpdateReferencesDigest();
            signer.Sign();
            // save as XML and reload as DOM

            TElXMLDOMNode Node = doc.DocumentElement;
            // Save inserts the Signature into the document element of doc, which is how the
            // caller's document becomes signed, since the method returns nothing.
            signer.Save(ref Node);
        }

        #endregion podpisy
    }
}
