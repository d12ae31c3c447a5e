using System;
using System.Text;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;

using ZallaDor.Framework.Common;
using BrireDex.Business.Ws;
using BrireDex.Business.Partners.Mf;

namespace EPO
{
    /// <summary>
    /// Rozhraní pro komunikace s webovými službami EPO
    /// </summary>
    public class EPOIF
    {
        /// <summary>
        /// Enum pro indentifikaci webových služeb
        /// </summary>
        public enum WSType {
            /// <summary>
            /// Testovací URL adresa
            /// </summary>
            Test, 
            /// <summary>
            /// Produkční URL adresa
            /// </summary>
            Production
        };

        
        private static EPOIF instance;
        /// <summary>
        /// Statická instance rozhraní
        /// </summary>
        public static EPOIF Static
        {
            get
            {
                if (instance == null)
                {
                    // Created on first access. The base URIs are read from MfSettings only at this
                    // point.
                    instance = new EPOIF();
                }
                return instance;
            }
        }

        /// <summary>
        /// URL adresa webové služby pro podání pisemnosti
        /// </summary>
        private string podatPisemnostBaseUri;
        /// <summary>
        /// Getter pro URL adresu webové služby pro podání pisemnosti
        /// </summary>
        public string PodatPisemnostBaseUri
        {
            get { return podatPisemnostBaseUri; }
            set { podatPisemnostBaseUri = value; }
        }

        /// <summary>
        /// Getter pro URL adresu webové služby pro podání pisemnosti
        /// </summary>
        public string UriForPodatPisemnost
        {
            // Email notification and the test flag are passed as query parameters. Spaces are
            // removed from the email address. For example, base "x" with notifications on in
            // production gives "x?email=a@b".
            get {

                string eSojkaEmail = MfSettings.Email;
                eSojkaEmail = eSojkaEmail.Replace(" ", "");

                // wsType is set only by the private SetWSType, which is called only from the
                // constructor with Production, so the default branch is the one that runs.
                switch (wsType)
                {
                    case WSType.Test:
                        {
                            if (MfSettings.SendEmailNotifications)
                                return podatPisemnostBaseUri + "?test=1&email=" + eSojkaEmail;
                            else
                                return podatPisemnostBaseUri + "?test=1";
                        }
                    default:
                       {
                            if (MfSettings.SendEmailNotifications)
                                return podatPisemnostBaseUri + "?email=" + eSojkaEmail;
                            else
                                return podatPisemnostBaseUri;
                       }
                }
            }
        }

        
        /// <summary>
        /// URL adresa webové služby pro zjištění stavu podané pisemnosti
        /// </summary>
        private string zjistiStavPodaniBaseUri;
        /// <summary>
        /// Getter pro URL adresu webové služby pro zjištění stavu podané pisemnosti
        /// </summary>
        public string ZjistiStavPodaniBaseUri
        {
            get { return zjistiStavPodaniBaseUri; }
            set { zjistiStavPodaniBaseUri = value; }
        }
    
        /// <summary>
        /// Getter pro URL adresu webové služby pro zjištění stavu podané pisemnosti
        /// </summary>
        public string UriForZjistiStavPodani
        {
            get { return zjistiStavPodaniBaseUri;  }            
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        private EPOIF()
        {
            // The URIs are copied from MfSettings now. Later changes to the settings take effect
            // only through the setters.
            SetWSType(EPO.EPOIF.WSType.Production);

            podatPisemnostBaseUri = MfSettings.MessageSendURL;
            zjistiStavPodaniBaseUri = MfSettings.MessageStateURL;
        
        }

        /// <summary>
        /// Nastavuje indentifikaci webových služeb
        /// </summary>
        /// <param name="wsType">Identifikace služeb</param>
        private void SetWSType(WSType wsType)
        {
            this.wsType = wsType;
        }


        private WSType wsType;

        /// <summary>
        /// Certifikát uživatele pro podepisování podávaných pisemnosfi
        /// </summary>
        private X509Certificate2 userCertificate;

        /// <summary>
        /// Nastavení certifikátu uživatele pro podepisování pisemnosti
        /// </summary>
        /// <param name="certificate">Certifikát uživatele</param>
        public void SetUserCertificate(X509Certificate2 certificate)
        {
            userCertificate = certificate;
        }

        /// <summary>
        /// Nastavení certifikátu uživatele reprezentovaného souborem autemtnizačního
        /// certifikátu spolu s jeho heslem
        /// </summary>
        /// <param name="certificateFileName">Jméno souboru certifikátu</param>
        /// <param name="certificatePassword">Heslo pro otevření certifikátu</param>
        public void SetUserCertificate(string certificateFileName, string certificatePassword) 
        {
            userCertificate = LoadCertificateFromFile(certificateFileName, certificatePassword);        
        }

        /// <summary>
        /// Načte certifikát z autemtnizačního souboru s pomocí hesla
        /// </summary>
        /// <param name="fileName">Jméno souboru certifikátu</param>
        /// <param name="password">Heslo pro otevření certifikátu</param>
        /// <returns>Certifikát uživatele</returns>
        private X509Certificate2 LoadCertificateFromFile(string fileName, string password)
        {
            string certificateFileName = fileName;

            X509Certificate2 x509 = null;
            if (string.IsNullOrEmpty(password))
            {
                // With no password, the file is opened with the password-free constructor.
                x509 = new X509Certificate2(certificateFileName);
            }
            else
            {
                x509 = new X509Certificate2(certificateFileName, password);
            }
            return x509;
        }

        /// <summary>
        /// Provede podání pisemnosti s pomocí WEb služby EPO
        /// </summary>
        /// <param name="pisemnost">Řetězec XML pisemnosti, kterou chceme podat</param>
        /// <returns>XML string s odpovědí od serveru, kde tr:casovyOtisk je Base64 encodovaný binární string s časovým razítkem a podacíČíslem nebo AplStatus s POPIS je XML string obsahující informace o chybě</returns>
        public object PodatPisemnost(string pisemnost)
        {
            // Order matters. The document is normalised to UTF-8 bytes first and then signed, so
            // the signature covers exactly the bytes that are sent.
            byte[] message = ProcessMessageToEPOBinary(pisemnost);

            byte[] messageSigned = SignMessage(message);

            // The result is a string for an XML reply or a byte[] for a signed or binary reply.
            // The caller has to check which type it got.
            return PodatPisemnostWebService(messageSigned, UriForPodatPisemnost);
        }

        /// <summary>
        /// Zajištění právě jedné informace o kódování v XML dokumentu - nahrazuje existující
        /// </summary>
        /// <param name="xmlInput">XML dokument k zpracování</param>
        /// <returns>Upravený dokument</returns>
        public XmlDocument ChangeEncodingToUTF8(XmlDocument xmlInput)
        {
            // Walks back from the root element, because comments or processing instructions can
            // sit between the declaration and the root. DocumentElement must not be null.
            XmlNode xmlNode = xmlInput.DocumentElement.PreviousSibling;
            while (!(xmlNode is XmlDeclaration) && xmlNode != null)
            {
                xmlNode = xmlNode.PreviousSibling;
            }

            if (xmlNode == null)
            {
                // neexistuje informace o kódování - přidání
                xmlInput.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\" ?>" + xmlInput.OuterXml);
                // LoadXml replaces the content of this same XmlDocument instance. Node references
                // taken before this call no longer belong to the document.
                xmlNode = xmlInput.DocumentElement.PreviousSibling;
                while (!(xmlNode is XmlDeclaration) && xmlNode != null)
                {
                    xmlNode = xmlNode.PreviousSibling;
                }
            }


            XmlDeclaration declaration = (XmlDeclaration) xmlNode;
            declaration.Standalone = "yes"; 
            // Any existing encoding value is overwritten, because the bytes are always produced as
            // UTF-8 later on.
            declaration.Encoding = "UTF-8";
            return xmlInput;
        }

        /// <summary>
        /// Převede vstupní XML dokument do binární reprezenatce adepetní pro další zpracování
        /// </summary>
        /// <param name="xmlInput">XML dokument k zpracování</param>
        /// <returns>Binární reprezentace vstupního řetězce ve formě UTF-8</returns>
        public byte[] ProcessMessageToEPOBinary(XmlDocument xmlInput)
        {
            // nastavení kódování na UTF-8
            ChangeEncodingToUTF8(xmlInput);
            // výpočet reprezentace v UTF-8
            return Encoding.UTF8.GetBytes(xmlInput.OuterXml);
        }

        /// <summary>
        /// Převede vstupní řetězec do binární reprezenatce adepetní pro další zpracování
        /// </summary>
        /// <param name="message">Vstupní řetězec</param>
        /// <returns>Binární reprezentace vstupního řetězce ve formě UTF-8</returns>
        public byte[] ProcessMessageToEPOBinary(string message)
        {
            // Malformed XML throws here, before anything is signed or sent.
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(message);
            return ProcessMessageToEPOBinary(xml);
        }

        /// <summary>
        /// Elektronicky podepíše vstupní řetězec s uživatelsky pořízeným certifikátem
        /// </summary>
        /// <param name="message">Řetězec určený k podepsání</param>
        /// <param name="encoding">Kódování podepisovaného řetězce</param>
        /// <returns>Výstupní řetězec v binární reprezentaci </returns>
        public byte[] SignMessage(string message, Encoding encoding )
        {
            // The signature covers the bytes of the given encoding, so a different encoding gives
            // a different signed payload.
            byte[] messageBytes = encoding.GetBytes(message);
            return SignMessage(messageBytes);
        }

        /// <summary>
        /// Elektronicky podepíše vstupní řetězec s uživatelsky pořízeným certifikátem
        /// </summary>
        /// <param name="messageBytes">Řetězec určený k podepsání v binární reprezentaci</param>
        /// <returns>Výstupní řetězec v binární reprezentaci </returns>
        public byte[] SignMessage(byte[] messageBytes)
        {
            ContentInfo content = new ContentInfo(messageBytes);
            // detached = false puts the content inside the signed message, so the server receives
            // the document and the signature as a single blob.
            SignedCms signedCms = new SignedCms(content, false);
            // userCertificate must already be set through SetUserCertificate and must carry a
            // private key for ComputeSignature to succeed.
            CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, userCertificate);

            signedCms.ComputeSignature(signer);

            // Returns the encoded PKCS#7 signed message, which is what PodatPisemnostWebService
            // posts.
            return signedCms.Encode();
        }

        /// <summary>
        /// Zpracování XML odpovědi od serveru EPO při chybě
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public Chyby ProcessErrorResponse(string response)
        {
            // naplnění dokumentu XML
            XmlDocument xdoc = new XmlDocument();
            // Malformed XML, or XML that does not match Chyby, throws rather than returning null.
            xdoc.LoadXml(response);

            Chyby chyby;

            // naplnění objektu XML informaci o chybě s pomocí dokumentového objektového modelu
            using (XmlReader reader = new XmlNodeReader(xdoc))
            {
                XmlSerializer ser = new XmlSerializer(typeof(Chyby));
                chyby = (Chyby)ser.Deserialize(reader);
            }

            return chyby;
        }

        /// <summary>
        /// Informace o o pisemnosti, která se dozvídáme od služby ZjistiStavPodani
        /// </summary>
        /// <param name="message">XML dokument od služby zjistiStavPodání</param>
        /// <returns>Stav pisemnosti v datové struktuře StavPodaniInfo</returns>
        public StavPodaniInfo GetInfoFromEPOStavPodani(string message)
        {
            // inicializace návratového objektu
            StavPodaniInfo result = new StavPodaniInfo();

            try
            {
                XmlDocument xDom = new XmlDocument();
                xDom.LoadXml(message);

                XmlNode stavXmlNode = null;

                // nalezení prvku stav
                foreach (XmlNode xChildNode in xDom)
                {
                    // Only the document's own children are searched, so the root element itself
                    // must be named "Stav" (the match includes any prefix).
                    if (xChildNode.Name == "Stav")
                    {
                        stavXmlNode = xChildNode;
                        break;
                    }
                }

                if (stavXmlNode == null)
                    throw new ApplicationException("");

                // prohledání zpráv obsažených v odpovědi 
                foreach (XmlNode xChildNode in stavXmlNode)
                {
                    // If stav_podapl appears several times, the last one wins. If it is absent,
                    // StavPodaniFU keeps its default value.
                    if (xChildNode.Name == "stav_podapl")
                        result.StavPodaniFU = Convert.ToInt32(xChildNode.InnerText);
                }

            }
            catch
            {
                // Every failure inside the try, including a missing Stav element or a non-numeric
                // state, comes out as this one exception. The original exception is dropped.
                throw new ApplicationException("Struktura xml souboru neodpovídá definici.");
            }

            return result;
        }

        /// <summary>
        /// Informace o potvrzení pisemnosti
        /// </summary>
        /// <param name="message">Binární řetězec předaný od serveru</param>
        /// <returns>Naplněná instance objektu datové struktuře PotvrzeniPodaniInfo</returns>
        public PotvrzeniPodaniInfo GetInfoFromEPOPotvrzeniPodani(byte[] message)
        {
            LogManager.DebugFormat("!!!!!!!!! Debug GetInfoFromEPOPotvrzeniPodani: {0}", message.Length);                

            // inicializace návratového objektu
            PotvrzeniPodaniInfo result = new PotvrzeniPodaniInfo();

            // načtení zprávy do dokumentu
            SignedCms signedCms = new SignedCms();
            // Decode sits outside the try, so data that is not a valid CMS message throws instead
            // of returning Verified = false.
            signedCms.Decode(message);

            // ověření elektornického podpisu dokumentu
            try
            {
                // With false, the signer certificates are validated as well as the signature.
                signedCms.CheckSignature(false);
            }
            catch (CryptographicException )
            {
                result.Verified = false;
                // An unverified reply returns only Verified = false. The submission number and
                // password stay unset.
                return result;
            }
            result.Verified = true;

            // zpráva od serveru je validní a je ověřená
            // odchytnutí datové části zprávy
            byte[] xml = signedCms.ContentInfo.Content;
            // The embedded content is assumed to be UTF-8.
            string xmlstring = Encoding.UTF8.GetString(xml);

            // parsování odpovědi s výsledkem pokusu o podání pisemnosti
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xmlstring);

            // naplnění objektu pisemnosti s pomocí dokumentového objektového modelu
            Pisemnost epo;

            using (XmlReader reader = new XmlNodeReader(xdoc))
            {
                XmlSerializer ser = new XmlSerializer(typeof(Pisemnost));
                epo = (Pisemnost)ser.Deserialize(reader);
            }


            ct_podani podani = null;
            // Only the first Podani item is used.
            for (int i = 0; i < epo.ItemsElementName.Length; i++)
            {
                if (epo.ItemsElementName[i] == ItemsChoiceType.Podani)
                {
                    podani = (ct_podani)epo.Items[i];
                    break;
                }
            }

            if(podani == null)
                throw new ApplicationException("Nesprávný formát potvrzení podání");

            // SignedData holds the inner XML text, not the signed CMS bytes.
            result.SignedData = xmlstring;
            result.PodaciCislo = podani.Cislo;
            result.Heslo = podani.Heslo;
            
            return result;

        }
        
        /// <summary>
        /// Načtení odpovědi od serveru s datovým obsahem ve formě binárního řetězce
        /// </summary>
        /// <param name="httpWebResponse">Odpověď od serveru</param>
        /// <returns>Odpověď ve formě binárního řetězce</returns>
        private byte[] ReadResponseAsBytes(WebResponse httpWebResponse)
        {
            int BLOCKSIZE = 2048;
            byte[] resultBytes = null;

            // načtení odpovědi od serveru
            using (BinaryReader reader = new BinaryReader(httpWebResponse.GetResponseStream()))
            {
                // délka odpovědi není známa (chunked): načte se celý proud
                if (httpWebResponse.ContentLength < 0)
                {
                    MemoryStream all = new MemoryStream();
                    reader.BaseStream.CopyTo(all);
                    return all.ToArray();
                }

                // With ContentLength = 0 the result is an empty array and the loop never runs.
                resultBytes = new byte[httpWebResponse.ContentLength];

                int remainingSize = (int)httpWebResponse.ContentLength;
                int bytesRead = 0;

                while (remainingSize != 0)
                {
                    int toRead;

                    if (remainingSize >= BLOCKSIZE)
                        toRead = BLOCKSIZE;
                    else
                        toRead = remainingSize;

                    // Read can return fewer bytes than asked for, so the offset moves by the
                    // actual count. For example, 5000 bytes may arrive as 2048, 2048 and 904.
                    int read = reader.Read(resultBytes, bytesRead, toRead);
                    // A return of 0 before all declared bytes have arrived means the stream ended
                    // early.
                    if (read == 0)
                        throw new ApplicationException("Odpověď ze serveru je neúplná.");

                    LogManager.DebugFormat("!!!!!!!!! Debug ReadResponseAsBytes: {0} {1} {2} {3}", bytesRead, toRead, read, remainingSize);                

                    remainingSize = remainingSize - read;
                    bytesRead = bytesRead + read;
                }

            }

            LogManager.DebugFormat("!!!!!!!!! Debug ReadResponseAsBytes: {0}", httpWebResponse.ContentLength);                

            return resultBytes;
        }

        /// <summary>
        /// Načtení odpovědi od serveru s textovým obsahem
        /// </summary>
        /// <param name="httpWebResponse">Odpověď od serveru</param>
        /// <returns>Odpověď ve formě textového řetězce</returns>
        private string ReadResponseAsString(WebResponse httpWebResponse)
        {
            string resultString = null;

            // načtení odpovědi od serveru
            using (StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                // StreamReader defaults to UTF-8 with BOM detection and ignores any charset given
                // in the content type.
                resultString = reader.ReadToEnd();
            }

            return resultString;
        }

        /// <summary>
        /// Z celého content type vrací jeho první token
        /// </summary>
        /// <param name="contenttype">Řetězec content type</param>
        /// <returns>První token řetězce</returns>
        private string GetPartOneFromContentType(string contenttype)
        {
            // For example, "application/xml; charset=utf-8" gives "application/xml". An empty or
            // whitespace-only value leads callers to the unexpected-type exception.
            contenttype = contenttype.Trim();
            if (string.IsNullOrEmpty(contenttype))
                return contenttype;

            return contenttype.Split(';')[0].Trim();

        }

        /// <summary>
        /// Zjištění stavu pisemnosti od služby ZjistiStavPodani
        /// </summary>
        /// <param name="paramstring">Řetězec dotazu</param>
        /// <param name="url">URL adresa služby</param>
        /// <returns>Objekt odpovědi od EPO</returns>
        public object ZjistiStavPodaniWebService(string paramstring, string url)
        {

            // vytvoření požadavku funkci StatusAPI
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(string.Format("{0}{1}", url, paramstring));

            if (httpWebRequest == null)
                return null;
			
			httpWebRequest.SetProxyToRequest();
			
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            // All parameters travel in the query string, and the POST body is empty.
            httpWebRequest.ContentLength = 0;

            // A non-success HTTP status makes GetResponse throw a WebException, so the type switch
            // only sees successful replies.
            using (WebResponse httpWebResponse = httpWebRequest.GetResponse())
            {
                if (httpWebResponse != null)
                {
                    // The return type depends on the content type: a string for XML, a byte[] for
                    // signed or binary data. Any other type throws.
                    switch (GetPartOneFromContentType(httpWebResponse.ContentType).ToLower())
                    {
                        case "application/xml":
                            return ReadResponseAsString(httpWebResponse);
                        case "application/pkcs7-signature":
                        case "application/x-pkcs7-signature":
                        case "application/octet-stream":
                            return ReadResponseAsBytes(httpWebResponse);

                        default:
                            throw new ApplicationException("Odpověď neobsahuje očekávaný typ dat.");
                    }
                }
                else
                {
                    throw new ApplicationException("Nepodařilo se přijmout odpověď ze serveru.");
                }
            }
        }

        /// <summary>
        /// Zjištění stavu pisemnosti od služby ZjistiStavPodani
        /// </summary>
        /// <param name="podaciCislo">Podací číslo pisemnosti</param>
        /// <param name="heslo">Heslo pisemnosti</param>
        /// <param name="url">URL adresa služby</param>
        /// <returns>Objekt odpovědi od EPO</returns>
        public object ZjistiStavPodaniWebService(string podaciCislo, string heslo, string url)
        {
            // Builds the query as "?C=<number>&H=<password>", which the other overload appends to
            // url.
            string paramstring = string.Format("?C={0}&H={1}", podaciCislo, heslo);
            return ZjistiStavPodaniWebService(paramstring, url);
        }
                
        /// <summary>
        /// Podání pisemnosti
        /// </summary>
        /// <param name="postData">Data pisemnosti k odeslání</param>
        /// <param name="uri">URL adresa služby</param>
        /// <returns>Odpověď na poslaný požadavek v objektové reprezentaci</returns>
        public object PodatPisemnostWebService(byte[] postData, string uri)
        {
            // vytvoření požadavku
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);

            if (httpWebRequest == null)
                return null;

            httpWebRequest.SetProxyToRequest();
            
			httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/octet-stream";
            // ContentLength must equal the body length and must be set before GetRequestStream,
            // because HttpWebRequest does not allow it to change afterwards.
            httpWebRequest.ContentLength = postData.Length;

            // odeslání informací na server
            using (Stream requestStream = httpWebRequest.GetRequestStream())
            {
                requestStream.Write(postData, 0, postData.Length);
            }

            using (WebResponse httpWebResponse = httpWebRequest.GetResponse())
            {
                if (httpWebResponse != null)
                {
                    // The same content-type handling as ZjistiStavPodaniWebService: a string for
                    // XML, a byte[] for signed or binary data, and an exception for anything else.
                    switch (GetPartOneFromContentType(httpWebResponse.ContentType).ToLower())
                    {
                        case "application/xml":
                            return ReadResponseAsString(httpWebResponse);
                        case "application/pkcs7-signature":
                        case "application/x-pkcs7-signature":
                        case "application/octet-stream":
                            return ReadResponseAsBytes(httpWebResponse);
                        default:
                            throw new ApplicationException("Odpověď neobsahuje očekávaný typ dat.");
                    }
                }
                else
                {
                    throw new ApplicationException("Nepodařilo se přijmout odpověď ze serveru.");
                }
            }
        }
    }
}
