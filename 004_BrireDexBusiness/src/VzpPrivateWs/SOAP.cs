/*
 * Sends a ready-made SOAP envelope by HTTP POST with a client certificate to the service URI, and
 * returns the reply as an XmlDocument after checking it for a SOAP fault. One lazily created
 * instance holds the URI and namespace, and both must be set before CallWebService. The SOAPAction
 * header is the namespace followed by the method name. The returned document can be loaded into a
 * SoapMessage and passed to GetBodyAsObject, which turns the first body element into an object of
 * the requested type.
 */
using NLog;
using SoapMessageLib;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;


namespace VzpPrivateWs
{
    public class SOAP
    {

        private static SOAP instance = null;

        /// <summary>
        /// Creates the shared instance on first access; the constructor is protected, so callers
        /// reach the instance through this property.
        /// </summary>
        public static SOAP Static
        {
            get
            {
                if (instance == null)
                    instance = new SOAP();
                return instance;
            }
        }

        /// <summary>
        /// namespace metody SOAP WS
        /// </summary>
        public string WSNamespace
        {
            get { return wsnamespace; }
            set { wsnamespace = value; }
        }

        /// <summary>
        /// URI webové služby
        /// </summary>
        public string Uri
        {
            get { return wsuri; }
            set { wsuri = value; }
        }
        private string wsnamespace;
        private string wsuri;

        /// <summary>
        /// synchronization object
        /// </summary>
        public Mutex WSMutex
        {
            get { return mutex; }
        }

        private Mutex mutex;

        protected SOAP()
        {
            this.mutex = new Mutex();
        }

        private static NLog.Logger _Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Zabastátí bezpečného volání webové služby SOAP
        /// </summary>
        public XmlDocument CallWebService(X509Certificate cert, XmlDocument request, string method)
        {
            var soapEnvelopeXml = request;


            // wsuri must already be set, since WebRequest.Create throws on a null URI.
            var webRequest = (HttpWebRequest)WebRequest.Create(wsuri);
            webRequest.ClientCertificates.Add(cert);
            
            BrireDex.Business.Ws.ProxyHelper.SetProxyToRequest(webRequest);
           
            webRequest.Headers.Add("SOAPAction", wsnamespace + method);
            webRequest.ContentType = "text/xml;charset=\"utf-8\"";
            webRequest.Method = "POST";
            using (var stream = webRequest.GetRequestStream())
                soapEnvelopeXml.Save(stream);

            try { _Logger.Debug("CallWebService {0}Cert: {1}{0}Method: {2}", Environment.NewLine, cert.ToString(), wsnamespace + method); }
            catch { }

            WebResponse response = null;
            try
            {
                response = webRequest.GetResponse();
            }
            catch (WebException e)
            {
                try { _Logger.Error("CallWebService {1}{0}{2}", Environment.NewLine, e.Message, e.ToString()); }
                catch { }

                // An HTTP error status such as 500 still carries a body, often a SOAP fault, so it
                // is read and checked like a normal reply. Failures without a response, such as
                // timeouts, are rethrown.
                if (e.Status == WebExceptionStatus.ProtocolError)
                    response = e.Response;
                else 
                    throw;
            }
            Stream responseStream = response.GetResponseStream();
            var data = new XmlDocument();
            data.Load(responseStream);
            response.Close();

            try { _Logger.Debug("CallWebService Response: {0}", data.OuterXml); }
            catch { }

            SoapMessage message = new SoapMessage();
            message.ReadXml(data);
            SOAPFault fault = SOAPFault.CreateIfExists(message.Body);

            // A fault becomes an ApplicationException with the message "code - string", so callers
            // only get back replies that contain no fault.
            if (fault != null)
            {
                throw new ApplicationException(string.Format("{0} - {1}", fault.FaultCode, fault.FaultString));
            }
            return data;

        }


        public object GetBodyAsObject(SoapMessage message, System.Type resultType)
        {
            // Only the body's first child is deserialized, so resultType must match that element's
            // root name and namespace.
            using (XmlReader reader = new XmlNodeReader(message.Body.FirstChild))
            {
                XmlSerializer serializer = new XmlSerializer(resultType);
                return serializer.Deserialize(reader);
            }
        }
    }
}
