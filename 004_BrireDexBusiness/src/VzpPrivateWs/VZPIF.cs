/*
 * Sends XML messages to a remote SOAP service and reads its replies, choosing between a simulation
 * and a production endpoint. The constructor and the base-URI setters call DoSetWSTypeByVariable,
 * which sets the shared fields baseuri and four operation names. Each public call then joins
 * baseuri with one of those names to form its endpoint. Each public call also serializes a request
 * object with XmlSerializer and picks its body element in CreateSoapMessageFromBodyObj. It
 * attaches the user certificate and sends the message through SendToServerAndGetResponse. The
 * reply comes back as a typed object or wrapped in ZpravaZVZP. The certificate field stays null
 * unless SetUserCertificate is called first.
 */
using System;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using SoapMessageLib;
using VzpB2b_WSSAdapter;
using System.Windows.Forms;
using System.IO;
using BrireDex.Business.Partners.Vzp;

namespace VzpPrivateWs
{
    public class VZPIF
    {
        private static NLog.Logger _Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Decides which base URI and which set of operation names DoSetWSTypeByVariable copies
        /// into the endpoint fields.
        /// </summary>
        public enum WSType { Simu, Production };

        private string simuBaseURI;
        /// <summary>
        /// The setter recomputes the derived endpoint fields at once. Setting the URI of the
        /// environment that is not active just rewrites the same active values.
        /// </summary>
        public string SimuBaseURI
        {
            get { return simuBaseURI; }
            set { simuBaseURI = value; 
                  DoSetWSTypeByVariable(); }
        }

        private string productionBaseURI;
        public string ProductionBaseURI
        {
            get { return productionBaseURI; }
            set { productionBaseURI = value;
                  DoSetWSTypeByVariable();}
        }

        private string ns;
        public string Namespace
        {
            get { return ns; }
            set { ns = value; }
        }

        private string from;
        public string From
        {
            get { return from; }
            set { from = value; }
        }

    
        /// <summary>
        /// The defaults must be assigned before SetWSType, because DoSetWSTypeByVariable copies the
        /// current base URI into baseuri.
        /// </summary>
        public VZPIF()
        {
            ns = "http://www.gem.com/b2b/wss/2";
            simuBaseURI = "https://simu.b2b.vzp.cz/B2BProxy/HttpProxy/";
            productionBaseURI = "https://prod.b2b.vzp.cz/B2BProxy/HttpProxy/";
            
            // A settings URL whose lowercase form contains "simu" selects Simu. A null, empty or
            // other URL selects Production.
            if (!string.IsNullOrEmpty(VzpB2bSettings.Url) && VzpB2bSettings.Url.ToLower().Contains("simu"))
            {
                SetWSType(WSType.Simu);
            } else
            {
                SetWSType(WSType.Production);
            }
        }

        private WSType wsType;
        /// <summary>
        /// This setter is private, so only the constructor chooses the environment; after that,
        /// only the base URIs can change.
        /// </summary>
        private void SetWSType(WSType wsType)
        {
            this.wsType = wsType; 
            DoSetWSTypeByVariable();
        }

        String baseuri;
        String wsOdesliZpravuName;
        String wsZiskejZpravuName;
        String wsPotvrzeniPrijetiZpravyName;
        String wsAvizoName;
        /// <summary>
        /// Endpoints are built as baseuri plus an operation name. For example, Production with the
        /// default base gives the production base URI followed by WSSOdeslaniZprav. The names carry
        /// no leading slash, so a base URI needs its trailing slash.
        /// </summary>
        private void DoSetWSTypeByVariable()
        {
            switch (wsType)
            {
                case WSType.Simu:
                    baseuri = simuBaseURI;
                    wsOdesliZpravuName = "SIMUWSSOdeslaniZprav";
                    wsZiskejZpravuName = "SIMUWSSPrijemZprav";
                    wsPotvrzeniPrijetiZpravyName = "SIMUWSSPotvrzeniZprav";
                    wsAvizoName = "SIMUWSSAvizo";
                    break;
                case WSType.Production:
                    baseuri = productionBaseURI;
                    wsOdesliZpravuName = "WSSOdeslaniZprav";
                    wsZiskejZpravuName = "WSSPrijemZprav";
                    wsPotvrzeniPrijetiZpravyName = "WSSPotvrzeniZprav";
                    wsAvizoName = "WSSAvizo";
                    break;
            }
        }

        private X509Certificate2 userCertificate;
        /// <summary>
        /// The same certificate is set on each outgoing SoapMessage and also passed to
        /// CallWebService.
        /// </summary>
        public void SetUserCertificate(X509Certificate2 certificate)
        {
            userCertificate = certificate;
        }

        public void SetUserCertificate(string certificateFileName, string certificatePassword)
        {
            userCertificate = LoadCertificateFromFile(certificateFileName, certificatePassword);
        }

        /// <summary>
        /// A null or empty password uses the one-argument X509Certificate2 constructor; otherwise
        /// the password is supplied. Errors reading the file or the key propagate to the caller.
        /// </summary>
        private X509Certificate2 LoadCertificateFromFile(string fileName, string password)
        {
            X509Certificate2 result = null;
            if (String.IsNullOrEmpty(password))
            {
                result = new X509Certificate2(fileName);
            }
            else
            {
                result = new X509Certificate2(fileName, password);
            }

            return result;
        }

        /// <summary>
        /// The static WSNamespace and Uri are assigned just before the call, so each request goes
        /// to the uri given here rather than one left over from an earlier call. The operation name
        /// passed is always "process".
        /// </summary>
        private SoapMessage SendToServerAndGetResponse(string uri, XmlDocument document)
        {
            SOAP.Static.WSNamespace = "";
            SOAP.Static.Uri = uri;

            XmlDocument responseDoc = SOAP.Static.CallWebService(this.userCertificate, document, "process");
            
            SoapMessage responseSoapDocument = new SoapMessage();
            responseSoapDocument.ReadXml(responseDoc);
            return responseSoapDocument;
        }

        /// <summary>
        /// Matches the root element name without regard to case. For example, a root
        /// DataZamestnavateleB2BPozadavek lowercases to the first case and yields
        /// DataZamestnavateleB2B. Any other root returns null, which OdesliZpravu stores as
        /// typZpravy.
        /// </summary>
        private string GetSubject(XmlDocument doc)
        {
            switch (doc.DocumentElement.Name.ToLower())
            {
                case "datazamestnavateleb2bpozadavek":
                    return "DataZamestnavateleB2B";
                case "oznameniudajuzamestnavateleb2bpozadavek":
                    return "OznameniUdajuZamestnavateleB2B";
                case "prehledplatbyzamestnavateleb2bpozadavek":
                    return "PrehledPlatbyZamestnavateleB2B";
                case "oznameniopojistencichzamestnavateleb2bpozadavek":
                    return "OznameniOPojistencichZamB2B";
                case "vyuctovanizamestnavateleb2bpozadavek":
                    return "VyuctovaniZamestnavateleB2B";
            }
            return null;
        }

        /// <summary>
        /// Encoding.GetBytes writes no byte-order mark. OuterXml includes any XML declaration still
        /// present, which is why OdesliZpravu removes it first.
        /// </summary>
        private byte[] XmlToPayload(XmlDocument doc)
        {
            string xml = doc.OuterXml;
            return System.Text.Encoding.UTF8.GetBytes(xml);           
        }

        /// <summary>
        /// Serializes the object, then searches only the document's top-level nodes for the element
        /// to use as the SOAP body. By default that element is the type name with every "Typ"
        /// removed, compared in lowercase. For example, OdeslaniZpravPozadavekTyp gives
        /// odeslanizpravpozadavek. If nothing matches, Body is set to null.
        /// </summary>
        private SoapMessage CreateSoapMessageFromBodyObj(object obj, string dataNodeName = null)
        {
            System.Type objType = obj.GetType();

            var serializer = new System.Xml.Serialization.XmlSerializer(objType);
            string objectAsXmlString = null;
            using (var sw = new StringWriter())
            {
                serializer.Serialize(sw, obj);
                sw.Close();
                objectAsXmlString = sw.ToString();
            }           
            
            XmlDocument bodyObject = new XmlDocument();
            bodyObject.LoadXml(objectAsXmlString);

            XmlNode body = null;
            string dataLayerName;
            if (dataNodeName == null)
            {
                dataLayerName = objType.Name.Replace("Typ", "").ToLower();
            }
            else
            {
                dataLayerName = dataNodeName.ToLower();
            }

            foreach (XmlNode node in bodyObject.ChildNodes)
            {
                if (node.Name.ToLower() == dataLayerName)
                {
                    body = node;
                    break;
                }
            }

            SoapMessage document = new SoapMessage();
            document.Body = (XmlElement)body;

            return document;
        }

        /// <summary>
        /// The caller's document is changed in place: its declaration node is removed before the
        /// document becomes the payload.
        /// </summary>
        public VzpB2b_WSSAdapter.OdeslaniZpravOdpovedTyp OdesliZpravu(XmlDocument doc)
        {
            // XmlSerializer writing to a StringWriter declares utf-16. Removing the declaration
            // keeps the UTF-8 payload from carrying a declaration that names another encoding.
            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.Name == "xml")
                {
                    doc.RemoveChild(node);
                    break;
                }
            }

            string uri = baseuri + wsOdesliZpravuName;
            try { _Logger.Debug("OdesliZpravu URI: {0}", uri); } catch { }

            VzpB2b_WSSAdapter.PozadavekTyp pozadavek = new VzpB2b_WSSAdapter.PozadavekTyp();
            // Exactly one request goes in the array, so its sequence value is fixed at "1".
            pozadavek.poradiPozadavku = "1";
            pozadavek.obsahZpravy = XmlToPayload(doc);

            OdeslaniZpravPozadavekTyp bodyObj = new OdeslaniZpravPozadavekTyp();
            bodyObj.typZpravy = GetSubject(doc);
            bodyObj.pozadavek = new PozadavekTyp[] { pozadavek };

            SoapMessage soapMessage = CreateSoapMessageFromBodyObj(bodyObj);
            soapMessage.Certificate = userCertificate;
            // Only this operation passes true to GetXml; the other three operations pass false.
            XmlDocument signedDocument = soapMessage.GetXml(true);
            try { _Logger.Debug("OdesliZpravu signedDocument: {0}", signedDocument.OuterXml); } catch { }

            SoapMessage sreturn = SendToServerAndGetResponse(uri, signedDocument);
            try { _Logger.Debug("OdesliZpravu response: {0}", sreturn.GetXml(false)); } catch { }

            // If GetBodyAsObject returns an object of another type, the cast throws
            // InvalidCastException.
            OdeslaniZpravOdpovedTyp output = (OdeslaniZpravOdpovedTyp)SOAP.Static.GetBodyAsObject(sreturn, typeof(OdeslaniZpravOdpovedTyp));
            return output;
        }

        /// <summary>
        /// Serializes any XmlSerializer-compatible object into a document and delegates to the
        /// XmlDocument overload, which strips the declaration.
        /// </summary>
        public VzpB2b_WSSAdapter.OdeslaniZpravOdpovedTyp OdesliZpravu(object data)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(data.GetType());

            string objectAsXmlString = null;
            using (var sw = new StringWriter())
            {
                serializer.Serialize(sw, data);
                sw.Close();
                objectAsXmlString = sw.ToString();
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(objectAsXmlString);
            return OdesliZpravu(doc);
        }

        /// <summary>
        /// Asks for a single reply id and returns the whole response wrapped in ZpravaZVZP, without
        /// converting the body to a typed object.
        /// </summary>
        public ZpravaZVZP ZiskejZpravu(string messageId)
        {
            string uri = baseuri + wsZiskejZpravuName;
            try { _Logger.Debug("ZiskejZpravu URI: {0}", uri); } catch { }

            PrijemZpravPozadavekTyp bodyObj 
                = new PrijemZpravPozadavekTyp();

            bodyObj.idOdpovedi = new string[]{ messageId };


            SoapMessage soapMessage = CreateSoapMessageFromBodyObj(bodyObj);
            soapMessage.Certificate = userCertificate;
            XmlDocument signedDocument = soapMessage.GetXml(false);
            try { _Logger.Debug("ZiskejZpravu signedDocument: {0}", signedDocument.OuterXml); } catch { }
            SoapMessage sreturn = this.SendToServerAndGetResponse(uri, signedDocument);
            try { _Logger.Debug("ZiskejZpravu response: {0}", sreturn.GetXml(false)); } catch { }

            return new ZpravaZVZP(sreturn);
        }

        /// <summary>
        /// Follows the same request pattern as ZiskejZpravu with a single id, but converts the
        /// response body to PotvrzeniZpravOdpovedTyp.
        /// </summary>
        public VzpB2b_WSSAdapter.PotvrzeniZpravOdpovedTyp PotvrzeniPrijetiZpravy(string messageId)
        {
            string uri = baseuri + wsPotvrzeniPrijetiZpravyName;
            try { _Logger.Debug("PotvrzeniPrijetiZpravy URI: {0}", uri); } catch { }

            PotvrzeniZpravPozadavekTyp bodyObj
                = new PotvrzeniZpravPozadavekTyp();

            bodyObj.idOdpovedi = new string[] { messageId };

            SoapMessage soapMessage = CreateSoapMessageFromBodyObj(bodyObj);
            soapMessage.Certificate = userCertificate;
            XmlDocument signedDocument = soapMessage.GetXml(false);
            try { _Logger.Debug("PotvrzeniPrijetiZpravy signedDocument: {0}", signedDocument.OuterXml); } catch { }
            SoapMessage sreturn = this.SendToServerAndGetResponse(uri, signedDocument);
            try { _Logger.Debug("PotvrzeniPrijetiZpravy response: {0}", sreturn.GetXml(false)); } catch { }

            PotvrzeniZpravOdpovedTyp output = (PotvrzeniZpravOdpovedTyp)SOAP.Static.GetBodyAsObject(sreturn, typeof(PotvrzeniZpravOdpovedTyp));
            return output;
        }

        /// <summary>
        /// Sends an empty AvizoPozadavekTyp whose serialized root avizopozadavek becomes the body,
        /// and converts the reply to AvizoOdpovedTyp.
        /// </summary>
        public VzpB2b_WSSAdapter.AvizoOdpovedTyp GetAvizo()
        {
            string uri = baseuri + wsAvizoName;
            try { _Logger.Debug("GetAvizo URI: {0}", uri); } catch { }

            AvizoPozadavekTyp bodyObj = new AvizoPozadavekTyp();
           
            SoapMessage soapMessage = CreateSoapMessageFromBodyObj(bodyObj);
            soapMessage.Certificate = userCertificate;
            XmlDocument signedDocument = soapMessage.GetXml(false);
            try { _Logger.Debug("GetAvizo signedDocument: {0}", signedDocument.OuterXml); } catch { }
            SoapMessage sreturn = this.SendToServerAndGetResponse(uri, signedDocument);
            try { _Logger.Debug("GetAvizo response: {0}", sreturn.GetXml(false)); } catch { }

            AvizoOdpovedTyp output = (AvizoOdpovedTyp)SOAP.Static.GetBodyAsObject(sreturn, typeof(AvizoOdpovedTyp));
            return output;
        }
    }
}
