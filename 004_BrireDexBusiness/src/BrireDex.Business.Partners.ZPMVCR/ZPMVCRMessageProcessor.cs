/*
 * Sends partner ZPMVCR messages as SOAP requests and turns the replies into message states. The
 * base processor picks messages through GetMessagesToProcess and CanProcessMessage, builds the
 * request text with PrepareServiceRequest, posts it with SendMessage to the address from
 * GetServiceUrl, and passes the reply to ProcessServiceResponse. PrepareServiceRequest trims the
 * stored XML body down to its PPZ or HOZ element under the net1 prefix, then wraps it in an
 * envelope with a WS-Security UsernameToken digest. Settings come from ZPMVCRSettings, and the
 * proxy comes from the application connection settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Properties;
using BrireDex.Business.Utility;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Partners.ZPMVCR
{
    public class ZPMVCRMessageProcessor : CommonMessageProcessor
    {
        #region Properties

        /// <summary>
        /// Identifier string that this processor reports to the base class.
        /// </summary>
        protected override string Name { get { return "ZPMVCRMessageProcessor"; } }

        #endregion

        #region override helper methods

        #region CanProcessMessage

        /// <summary>
        /// Accepts only ZPMVCR messages in ReadyToSend, WaitingForSend or NoLicence state, and then
        /// only if the message's own CanBeProcessed flag allows it; any other partner or state
        /// gives false.
        /// </summary>
        protected override bool CanProcessMessage(MessageInfo messageInfo)
        {
            if (messageInfo.Partner != Model.Partner.ZPMVCR)
                return false;

            var result = false;

            if (messageInfo.MessageState == MessageState.ReadyToSend ||
                messageInfo.MessageState == MessageState.WaitingForSend ||
                messageInfo.MessageState == MessageState.NoLicence)
            {
                result = messageInfo.CanBeProcessed;
            }

            return result;
        }

        #endregion

        #region CreateGetAllWaiting

        /// <summary>
        /// This partner has no request for a list of waiting items, so null is returned and
        /// ProcessGetAllWaiting below does nothing.
        /// </summary>
        protected override MessageInfo CreateGetAllWaiting()
        {
            return null;
        }

        #endregion

        #region ProcessGetAllWaiting

        protected override void ProcessGetAllWaiting(MessageInfo messageInfo)
        {
        }

        #endregion

        #region GetMessagesToProcess

        /// <summary>
        /// Returns a deferred query over the data context, so it runs when enumerated; it selects
        /// undeleted ZPMVCR messages that are ReadyToSend or WarningMissingAttachments.
        /// </summary>
        protected override IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            var messageStateNew = (int)MessageState.ReadyToSend;
            var messageStateWarning = (int)MessageState.WarningMissingAttachments;

            return AppContext.DataContext.MessageInfos.Where(it => it.PartnerId == (int)Model.Partner.ZPMVCR && (it.MessageStateId == messageStateNew || it.MessageStateId == messageStateWarning) && !it.IsDeleted);
        }

        #endregion

        #region GetServiceUrl

        /// <summary>
        /// Adds a slash only when the configured URL lacks one, so "base" and "base/" both become
        /// "base/setFormularRequest".
        /// </summary>
        protected override string GetServiceUrl(MessageInfo messageInfo)
        {
            return ZPMVCRSettings.Url + (ZPMVCRSettings.Url.EndsWith("/") ? "" : "/") + "setFormularRequest";
        }

        #endregion

        #region PrepareServiceRequest

        /// <summary>
        /// The login is Pin followed by Pin2 when Pin2 is set, e.g. Pin "123" and Pin2 "45" give
        /// "12345".
        /// </summary>
        protected override string PrepareServiceRequest(Model.Partner partner, MessageInfo message, out bool confirmSendMessage)
        {
            confirmSendMessage = false;

            var login = string.Format("{0}{1}", ZPMVCRSettings.Pin, string.IsNullOrEmpty(ZPMVCRSettings.Pin2) ? "" : ZPMVCRSettings.Pin2);
            var password = ZPMVCRSettings.Password;
            var url = GetServiceUrl(message);

            // Parsing the stored body first makes a non-XML body throw here, before any request is
            // built.
            var body = PrepareSOAPBody(XDocument.Parse(message.Body).ToString());
            var request = GetSoapRequest(login, password, body, url);

            // GetSOAPEnvelope always returns envelope text, so the flag is set even when
            // PrepareSOAPBody found no PPZ or HOZ element and the body is empty.
            if (!string.IsNullOrEmpty(request))
                confirmSendMessage = true;

            return request;
        }

        #endregion

        #region SendMessage

        /// <summary>
        /// Posts the text as UTF-8 and returns the reply body, including the body of an HTTP error
        /// reply.
        /// </summary>
        protected override string SendMessage(string message, string url)
        {
            var httpWebRequest = CreateWebRequest(url);
            string result = null;

            try
            {
                using (var stream = httpWebRequest.GetRequestStream())
                {
                    using (var streamWriter = new StreamWriter(stream, Encoding.UTF8))
                    {
                        streamWriter.Write(message);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                }

                var result2 = httpWebRequest.GetResponse();

                using (HttpWebResponse httpResult = (HttpWebResponse)result2)
                {
                    using (var streamReader = new StreamReader(httpResult.GetResponseStream()))
                    {
                        result = streamReader.ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                // Errors with no reply at all, such as connection failures, are rethrown; an error
                // reply such as a SOAP fault is read so ProcessServiceResponse can still parse it.
                if (ex.Response == null) throw;
                using (var stream = ex.Response.GetResponseStream())
                {
                    result = new StreamReader(stream).ReadToEnd();
                }
            }

            return result;
        }

        #endregion

        #region ProcessServiceResponse

        protected override void ProcessServiceResponse(MessageInfo message, string request, string response)
        {
            // The raw reply is stored first so it stays on the message if parsing below throws.
            message.Response = response;

            try
            {
                // Namespace prefixes are removed so the plain element names below match.
                response = DataHelper.RemoveNamespaceDefinitions(response);

                var xmlResponse = XElement.Parse(response);

                // A vysledek element holds the service's own result; without one, a SOAP Fault
                // element is tried, and with neither all three values stay empty.
                var statusElement = xmlResponse.Descendants("vysledek").FirstOrDefault();
                string faultCode = "", faultString = "", faultDetail = "";

                if (statusElement != null)
                {
                    // A missing kod, text or textDetail child makes Value throw, which lands in
                    // the catch and sets ServiceError.
                    faultCode = statusElement.Element("kod").Value;
                    faultString = statusElement.Element("text").Value;
                    faultDetail = statusElement.Element("textDetail").Value;
                }
                else
                {
                    var errorElement = xmlResponse.Descendants("Fault").FirstOrDefault();
                    if (errorElement != null)
                    {
                        faultCode = errorElement.Element("faultcode").Value;
                        faultString = errorElement.Element("faultstring").Value;
                        faultDetail = errorElement.Element("detail").Value;
                    }
                }

                // Code "4" alone marks success. Any other code shorter than three characters,
                // including the empty code when no result element was found, is a fatal submission
                // error; a longer code, such as a SOAP faultcode text, is treated as a
                // communication error and logged.
                if (faultCode == "4")
                {
                    message.MessageState = MessageState.Processed;
                    message.SetMessageStateText(faultString);
                    message.Response = "<html><head><title>Info</title></head><body><p style=\"color: Green;\">Požadavek byl zpracován bez chyby.</p></body></html>";
                }
                else if (faultCode.Length < 3)
                {
                    message.MessageState = MessageState.SubmissionFatalError;
                    message.SetMessageStateText(faultString);
                    message.Response = string.Format("<html><head><title>Info</title></head><body>{0}{1}</body></html>",
                        "<p style=\"color: Red;\">Požadavek se nepodařilo zpracovat.</p>",
                        string.Format("<table><tr><td>Kód chyby:</td><td>{0}</td></tr><tr><td>Popis:</td><td>{1}</td></tr></table>", faultCode, faultString));
                }
                else
                {
                    message.MessageState = MessageState.InternalException;
                    message.SetMessageStateText(faultString);
                    message.Response = string.Format("<html><head><title>Info</title></head><body>{0}{1}</body></html>",
                        "<p style=\"color: Red;\">Při pokusu o odeslání požadavku došlo k chybě na úrovni SOAP komunikace.</p>",
                        string.Format("<table><tr><td>Kód chyby:</td><td>{0}</td></tr><tr><td>Popis:</td><td>{1}</td></tr></table>", faultCode, faultString));

                    LogManager.Error(string.Format("ZPMVCRMessageProcessor.ProcessServiceResponse: SOAP Error Processign Service Response: {0}{1}{0}{2}",
                        Environment.NewLine, faultString, faultDetail));
                }
            }
            catch (System.Exception ex)
            {
                // Any parse or access failure sets ServiceError and adds the exception text to the
                // localized error prefix.
                LogManager.Error("ZPMVCRMessageProcessor.ProcessServiceResponse: Error Processign Service Response", ex);
                message.MessageState = MessageState.ServiceError;
                message.SetMessageStateText(string.Format("{0} {1}", ResourcePartners.ZPMVCR_ErrorProcessing, ex.Message));
            }
        }

        #endregion

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Returns the PPZ element, or failing that the HOZ element, as text with every tag renamed
        /// into the net1 prefix; with neither element present it returns an empty string.
        /// </summary>
        private static string PrepareSOAPBody(string xmlData)
        {
            var request = DataHelper.RemoveNamespaceDefinitions(xmlData);

            XDocument doc = XDocument.Parse(request);

            var bodyElement = doc.Descendants("PPZ").FirstOrDefault();
            if (bodyElement != null)
            {
                request = bodyElement.ToString();
            }
            else
            {
                bodyElement = doc.Descendants("HOZ").FirstOrDefault();
                if (bodyElement == null)
                    return "";
                request = bodyElement.ToString();
            }

            // Each "<" becomes "<net1:" and closing tags are then repaired, so
            // "<PPZ><a>1</a></PPZ>" becomes "<net1:PPZ><net1:a>1</net1:a></net1:PPZ>"; net1 must
            // match the prefix declared on the envelope.
            request = request.Replace("<", "<net1:").Replace("<net1:/", "</net1:");

            return request;
        }

        private static string GetSoapRequest(string login, string password, string body, string serviceUrl)
        {
            // The same GUID text feeds both the digest and the Base64 nonce, so decoding the nonce
            // gives the text that was hashed.
            var password_hash = GetPasswordHash(password);

            var uuid = (Guid.NewGuid()).ToString().ToUpper();
            var nonce = Convert.ToBase64String(Encoding.UTF8.GetBytes(uuid));
            // Current local time converted to UTC, formatted to milliseconds with a literal Z
            // suffix.
            var created = TimeZoneInfo.ConvertTimeToUtc(DateTime.Now).ToString("yyyy-MM-ddTHH:mm:ss.fff'Z'");

            var pwd = GetSoapPassword(uuid, created, password_hash);

            return GetSOAPEnvelope(login, pwd, nonce, created, body);
        }

        /// <summary>
        /// Uppercase hex of the 20-byte hash below, 40 characters with the dashes removed.
        /// </summary>
        protected static string GetPasswordHash(string password)
        {
            return BitConverter.ToString(GetPasswordHashArray(password)).Replace("-", string.Empty);
        }

        /// <summary>
        /// Chain: MD5 of the UTF-8 password as lowercase hex text (32 characters), SHA-1 of that
        /// text's UTF-8 bytes, then SHA-1 again over the 20-byte result.
        /// </summary>
        protected static byte[] GetPasswordHashArray(string password)
        {
            var sha1 = new SHA1CryptoServiceProvider();
            var md5 = new MD5CryptoServiceProvider();

            var hash1 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", string.Empty).ToLower();

            var hash2 = sha1.ComputeHash(Encoding.UTF8.GetBytes(hash1));
            var pwd = sha1.ComputeHash(hash2);

            return pwd;
        }

        /// <summary>
        /// The digest is Base64 of SHA-1 over the UTF-8 concatenation of GUID text, timestamp and
        /// hex password hash, giving 28 characters; changing any part or its order changes the
        /// value the server must reproduce.
        /// </summary>
        private static string GetSoapPassword(string nonce, string created, string passwordHash)
        {
            string concat = nonce + created + passwordHash;
            SHA1CryptoServiceProvider ssp = new SHA1CryptoServiceProvider();
            return Convert.ToBase64String(ssp.ComputeHash(Encoding.UTF8.GetBytes(concat)));
        }

        /// <summary>
        /// Values are inserted as given with no XML escaping. The literal lines go through
        /// AppendFormat with no arguments, so they must not contain braces, while the body is
        /// passed as an argument and may contain them.
        /// </summary>
        private static string GetSOAPEnvelope(string login, string password, string nonce, string created, string body)
        {
            var result = new StringBuilder();

            result.AppendFormat(@"<soapenv:Envelope xmlns:net=""net:atos:ava:kobra:ws:eservices4:endpoint"" xmlns:net1=""net:atos:ava:kobra:ws:eservices4:vo"" xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"">");
            result.AppendLine();
            result.AppendFormat(@"   <soapenv:Header>");
            result.AppendLine();
            result.AppendFormat(@"      <wsse:Security soapenv:mustUnderstand=""1"" xmlns:wsse=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"" xmlns:wsu=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">");
            result.AppendLine();
            // Each token gets a fresh GUID without dashes as its id.
            result.AppendFormat(@"         <wsse:UsernameToken wsu:Id=""UsernameToken-{0}"">", Guid.NewGuid().ToString().Replace("-", ""));
            result.AppendLine();
            result.AppendFormat(@"            <wsse:Username>{0}</wsse:Username>", login);
            result.AppendLine();
            result.AppendFormat(@"            <wsse:Password Type=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest"">{0}</wsse:Password>", password);
            result.AppendLine();
            result.AppendFormat(@"            <wsse:Nonce EncodingType=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary"">{0}</wsse:Nonce>", nonce);
            result.AppendLine();
            result.AppendFormat(@"            <wsu:Created>{0}</wsu:Created>", created);
            result.AppendLine();
            result.AppendFormat(@"         </wsse:UsernameToken>");
            result.AppendLine();
            result.AppendFormat(@"      </wsse:Security>");
            result.AppendLine();
            result.AppendFormat(@"   </soapenv:Header>");
            result.AppendLine();
            result.AppendFormat(@"   <soapenv:Body>");
            result.AppendLine();
            result.AppendFormat(@"      <net:SetFormularRequest>");
            result.AppendLine();
            result.AppendFormat(@"         {0}", body);
            result.AppendLine();
            result.AppendFormat(@"      </net:SetFormularRequest>");
            result.AppendLine();
            result.AppendFormat(@"   </soapenv:Body>");
            result.AppendLine();
            result.AppendFormat(@"</soapenv:Envelope>");

            return result.ToString();
        }

        /// <summary>
        /// Builds a POST expecting XML; the proxy follows the configured connection type, and any
        /// other type leaves the request's default proxy in place.
        /// </summary>
        public static HttpWebRequest CreateWebRequest(string serviceUrl)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(serviceUrl);
            httpWebRequest.ContentType = "text/xml;charset=\"utf-8\"";
            httpWebRequest.Accept = "text/xml";
            httpWebRequest.Method = "POST";

            var connectionSettings = AppContext.Current.AppSettings.ConnectionSettings;
            switch (connectionSettings.ConnectionType)
            {
                case ConnectionType.NoProxy:
                    // A null proxy makes the request connect directly.
                    httpWebRequest.Proxy = null;
                    break;
                case ConnectionType.IESettings:
                    httpWebRequest.Proxy = System.Net.WebRequest.DefaultWebProxy;
                    break;
                case ConnectionType.CustomSettings:
                    httpWebRequest.Proxy = ConnectionSettings.GetWebProxy(connectionSettings);
                    break;
            }

            return httpWebRequest;
        }

        #endregion
    }
}
