/*
 * Parses a gateway reply in the GovTalk envelope format into read-only fields as soon as a
 * Response is constructed. The raw HTTP text is first passed to
 * XmlDocumentCrypter.DecryptDocument, and on failure the raw text is used instead. The result is
 * then passed through PvsHelper.RemoveNamespaceDefinitions, because the XPath expressions used
 * later are unqualified and match only elements without a namespace.
 * PublishErrorMessageInformations reads header values and, when the qualifier is "error", also
 * reads error details from both GovTalkDetails and Body. ResponseType is recomputed on each read
 * from the stored qualifier and function pair.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using BrireDex.Business.Partners.Instat.EcrMessage;

namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// All fields except HttpResponse and InstatResponseMessage are fixed by the constructor, and
    /// the public API exposes them only through getters.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Empty unless decryption threw. In that case it holds the message, and parsing continued
        /// on the undecrypted text.
        /// </summary>
        private string errorDecrypt = "";
        private string httpResponse = "";
        private string decryptedHttpResponse = "";
        private EcrMessage m_EcrMessage;
        private string govTalkResponse = "";
        private string m_Body = "";
        private string httpStatusCode = "000";
        private string httpStatusCodeText = "";
        private string qualifier = "";
        private string messageClass = "";
        private string function = "";
        private string responseEndPoint = "";
        /// <summary>
        /// Stays -1 when ResponseEndPoint or its PollInterval attribute is missing.
        /// </summary>
        private int pollInterval = -1;
        /// <summary>
        /// Stays DateTime.MinValue when the GatewayTimestamp element is missing.
        /// </summary>
        private DateTime gatewayTimestamp;
        private string errorRaisedBy = "";
        private string errorNumber = "";
        /// <summary>
        /// Changed only when the qualifier is "error" and an Error/Type element exists.
        /// </summary>
        private ErrorTypeFormatter.ErrorTypes errorType = ErrorTypeFormatter.ErrorTypes.None;
        private string errorText = "";
        /// <summary>
        /// Stays the default struct, with all three fields null, unless the qualifier is "error".
        /// </summary>
        private ErrorResponse errorBody;
        private string correlationID = "";
        private string adviceOfDelivery = "";

        #region Properties
        public string ErrorDecrypt
        {
            get { return errorDecrypt;}
        }

        /// <summary>
        /// Setting a new value does not reparse; all parsed fields keep the values taken in the
        /// constructor.
        /// </summary>
        public string HttpResponse
        {
            get { return httpResponse; }
            set { httpResponse = value; }
        }

        internal string GovTalkResponse
        {
            get { return govTalkResponse; }
        }

        public string Body
        {
            get { return m_Body; }
        }

        /// <summary>
        /// Parsing never fills this; it holds only what a caller assigns.
        /// </summary>
        public EcrMessage InstatResponseMessage
        {
            get { return m_EcrMessage; }
            set { m_EcrMessage = value; }
        }

        public string HttpStatusCode
        {
            get { return httpStatusCode; }
        }

        public string HttpStatusCodeText
        {
            get { return httpStatusCodeText; }
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. Qualifier "acknowledgement" with function
        /// "submit" gives SubmissionAcknowledgement, while "Error" with "submit" falls through to
        /// None, as does any unlisted pair such as "poll" with "submit".
        /// </summary>
        public ResponseTypeFormatter.ResponseTypes ResponseType
        {
            get
            {
                if (qualifier == "error" && function == "submit")
                    return ResponseTypeFormatter.ResponseTypes.SubmissionError;
                else if (qualifier == "error" && function == "delete")
                    return ResponseTypeFormatter.ResponseTypes.SubmissionErrorDelete;
                else if (qualifier == "acknowledgement" && function == "submit")
                    return ResponseTypeFormatter.ResponseTypes.SubmissionAcknowledgement;
                else if (qualifier == "response" && function == "submit")
                    return ResponseTypeFormatter.ResponseTypes.SubmissionResponse;
                else if (qualifier == "response" && function == "delete")
                    return ResponseTypeFormatter.ResponseTypes.DeleteResponse;
                else if (qualifier == "acknowledgement" && function == "delete")
                    return ResponseTypeFormatter.ResponseTypes.DeleteAcknowledgement;
                else if (qualifier == "response" && function == "list")
                    return ResponseTypeFormatter.ResponseTypes.DataResponse;
                else
                    return ResponseTypeFormatter.ResponseTypes.None;
            }
        }

        public string Qualifier
        {
            get { return qualifier; }
        }

        public string MessageClass
        {
            get { return messageClass; }
        }

        public string Function
        {
            get { return function; }
        }

        public string ResponseEndPoint
        {
            get { return responseEndPoint; }
        }

        public int PollInterval
        {
            get { return pollInterval; }
        }

        public DateTime GatewayTimestamp
        {
            get { return gatewayTimestamp; }
        }

        public string ErrorRaisedBy
        {
            get { return errorRaisedBy; }
        }

        public string ErrorNumber
        {
            get { return errorNumber; }
        }

        public ErrorTypeFormatter.ErrorTypes ErrorType
        {
            get { return errorType; }
        }

        public string ErrorText
        {
            get { return errorText; }
        }

        public ErrorResponse ErrorBody
        {
            get { return errorBody; }
        }

        public string CorrelationID
        {
            get { return correlationID; }
        }

        public string AdviceOfDelivery
        {
            get { return adviceOfDelivery; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Parsing runs here, so bad input fails construction. Text that is not XML throws
        /// XmlException from the first load. Text that becomes unloadable after namespace removal
        /// throws ApplicationException.
        /// </summary>
        public Response(string httpResponse)
        {
            this.httpResponse = httpResponse;
            ProcessHttpResponse();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Known gateway error numbers map to fixed Czech texts. An unknown or empty number returns
        /// String.Empty, which the caller treats as "use the reply's own Text element".
        /// </summary>
        private string GetErrorDescription(string errorID)
        {
            switch (errorID)
            {
                case "1000":
                    return "Odesílání zprávy selhalo kvůli vnitřní systémové chybě.";
                case "1001":
                    return "Zaslaná XML zpráva buď neobsahuje všechny položky vyžadované jejím typem a nebo nejde o správně strukturovaný XML dokument.";
                case "1002":
                    return "Autentizace se nezdařila. Použitý digitální podpis není známý.";
                case "1020":
                    return "Zaslaný dokument obsahuje element CorrelationID, který je rezervován pro systém. Toto pole musí zůstat prázdné.";
                case "1028":
                    return "Odeslaná zpráva obsahuje neplatný obsah elementu Class.";
                case "1029":
                    return "Odeslaná zpráva obsahuje neplatný obsah elementu Function.";
                case "1033":
                    return "Odeslaná zpráva obsahuje neplatný obsah elementu CorrelationID.";
                case "1035":
                    return "Odeslaná zpráva obsahuje neplatný obsah elementu CorrelationID.";
                case "1038":
                    return "Odeslaná zpráva obsahuje neplatný obsah elementu StartDate a/nebo StartTime.";
                case "1039":
                    return "Odeslaná zpráva obsahuje neplatný obsah jednoho z elementů StartDate, StartTime, EndDate nebo EndTime.";
                case "1040":
                    return "Odeslaná zpráva obsahuje nekonzistentní data.";
                case "1043":
                    return "Přijatý HTTP komentář není platný.";
                case "1046":
                    return "Autentizace se nezdařila. Poskytnuté přihlašovací údaje nebyly požadovanou službou akceptovány.";
                case "2000":
                    return "Brána nemůže najít záznam s poskytnutým identifikačním číslem (CorrelationID). Zpráva mohla být již vymazána a nebo je identifikační číslo chybné. Poduk jste nedostali odpověď odešlete původní zprávu ještě jednou.";
                case "2001":
                    return "Zpráva měla chybnou velikost.";
                case "2002":
                    return "Zpráva měla chybnou velikost.";
                case "2003":
                    return "Služba spojená s danou zprávou je dočasně nepřístupná.";
                case "2005":
                    return "Brána neobdržela potvrzení přijetí zprávy od příslušného úřadu v povoleném časovém intervalu. Zprávu můžete poslat znovu a nebo kontaktujte přímo daný úřad, aby jste zjistili, zda byla vaše zpráva přijata.";
                case "3000":
                    return "Zpracování zprávy selhalo. Prosím odešlete zprávu ještě jednou.";
                case "3001":
                    return "Zpracování zprávy selhalo díky chybám ve vložené datové větě.";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Decryption, namespace removal and field extraction must run in this order. Each step
        /// reads the previous step's output field.
        /// </summary>
        private void ProcessHttpResponse()
        {
            // Nejdrive probehne desifrovani celeho xml,
            // pote vsechny namespaces v nem budou ignorovany.
            decryptedHttpResponse = DesifrujXmlString(httpResponse);
            govTalkResponse = PvsHelper.RemoveNamespaceDefinitions(decryptedHttpResponse);
            PublishErrorMessageInformations();
        }

        /// <summary>
        /// PreserveWhitespace keeps whitespace nodes, so OuterXml returns the document's text
        /// layout unchanged apart from decryption. LoadXml sits outside the try, so malformed input
        /// is not caught here.
        /// </summary>
        private string DesifrujXmlString(string xmlString)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.LoadXml(xmlString);

            // Only the decryption step is guarded. Its failure is logged and recorded in
            // ErrorDecrypt, and the original text is returned so the reply can still be read.
            try
            {
                xmlDoc = XmlDocumentCrypter.DecryptDocument(xmlDoc);
            }
            catch (Exception ex)
            {
                string ProblemDesrypt = "Při dešifrování Ecr zprávy byla vyvolána následující výjimka: " + ex.Message;
                LogManager.Error(ProblemDesrypt + ex.ToString());

                errorDecrypt = ProblemDesrypt;
                return xmlString;
            }
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Each field is read with a separate XPath and keeps its default when the node is absent.
        /// SelectSingleNode takes only the first match, so with several Error elements only the
        /// first is used.
        /// </summary>
        private void PublishErrorMessageInformations()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(govTalkResponse);
            }
            catch (System.Exception ex)
            {
                // The wrapped exception carries the full namespace-stripped text, so the failing
                // reply can be seen in its message.
                throw new ApplicationException(String.Format("Chyba při načítání odpovědi: {0}{1}", Environment.NewLine, govTalkResponse), ex);
            }
            XmlNode node = null;

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Header/MessageDetails/Qualifier");
            if (node != null)
                qualifier = node.InnerText;

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Header/MessageDetails/Class");
            if (node != null)
                messageClass = node.InnerText;

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Header/MessageDetails/Function");
            if (node != null)
                function = node.InnerText;

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Header/MessageDetails/ResponseEndPoint");
            if (node != null)
            {
                responseEndPoint = node.InnerText;

                // Convert.ToInt32 throws on a non-numeric attribute, and that exception is not
                // caught, so it escapes the constructor.
                if (node.Attributes["PollInterval"] != null)
                    pollInterval = Convert.ToInt32(node.Attributes["PollInterval"].InnerText);
            }

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Header/MessageDetails/GatewayTimestamp");
            if (node != null)
            {
                try
                {
                    // A timestamp that cannot be parsed is replaced by the current local time
                    // rather than left at DateTime.MinValue.
                    gatewayTimestamp = TimeZone.CurrentTimeZone.ToLocalTime(Convert.ToDateTime(node.InnerText));
                }
                catch
                {
                    gatewayTimestamp = DateTime.Now;
                }
            }

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Header/MessageDetails/CorrelationID");
            // InnerXml keeps escaping, so an ID containing & would come back as &amp;.
            if (node != null)
                correlationID = node.InnerXml;

            // The error branch runs only on an exact, lower-case "error" qualifier.
            if (qualifier == "error")
            {
                LogManager.Error("Obdržena chybová zpráva: " + Environment.NewLine + xmlDoc.OuterXml);

                node = xmlDoc.SelectSingleNode("/GovTalkMessage/GovTalkDetails/GovTalkErrors/Error/RaisedBy");
                if (node != null)
                {
                    // The comparison ignores case. "Gateway" becomes "PVS" and "DEPARTMENT"
                    // becomes "Příjemce", and any other value is kept as sent.
                    if (node.InnerText.ToLower() == "gateway") errorRaisedBy = "PVS";
                    else if (node.InnerText.ToLower() == "department") errorRaisedBy = "Příjemce";
                    else errorRaisedBy = node.InnerText;
                }

                node = xmlDoc.SelectSingleNode(ErrorNumberXPath);
                if (node != null)
                {
                    errorNumber= node.InnerText;
                }

                // Error number "1002" yields the fixed authentication message. Number "9999", or
                // no number at all, yields an empty string, so the Text element below is used
                // instead.
                errorText = GetErrorDescription(errorNumber);
                if (errorText == string.Empty)
                {
                    node = xmlDoc.SelectSingleNode("/GovTalkMessage/GovTalkDetails/GovTalkErrors/Error/Text");
                    if (node != null)
                    {
                        errorText = node.InnerText;
                    }
                }

                node = xmlDoc.SelectSingleNode("/GovTalkMessage/GovTalkDetails/GovTalkErrors/Error/Type");
                if (node != null)
                {
                    // The comparison ignores case. An empty type maps to None, and an unrecognized
                    // one such as "warning" maps to Undefined. If the element is missing,
                    // errorType keeps its None default.
                    switch (node.InnerText.ToLower())
                    {
                        case "":
                            errorType = ErrorTypeFormatter.ErrorTypes.None;
                            break;
                        case "fatal":
                            errorType = ErrorTypeFormatter.ErrorTypes.Fatal;
                            break;
                        case "recoverable":
                            errorType = ErrorTypeFormatter.ErrorTypes.Recoverable;
                            break;
                        case "business":
                            errorType = ErrorTypeFormatter.ErrorTypes.Business;
                            break;
                        default:
                            errorType = ErrorTypeFormatter.ErrorTypes.Undefined;
                            break;
                    }
                }

                // These start as empty strings, so in the error branch ErrorBody never holds nulls
                // even when the Body has no ErrorResponse.
                String errorBody_RaisedBy = "";
                String errorBody_Number = "";
                String errorBody_Text = "";

                node = xmlDoc.SelectSingleNode("/GovTalkMessage/Body/ErrorResponse/Application/Error/Number");
                if (node != null)
                    errorBody_Number = node.InnerText;

                node = xmlDoc.SelectSingleNode("/GovTalkMessage/Body/ErrorResponse/Application/Error/RaisedBy");
                if (node != null)
                    errorBody_RaisedBy = node.InnerText;

                node = xmlDoc.SelectSingleNode("/GovTalkMessage/Body/ErrorResponse/Application/Error/Text");
                if (node != null)
                    errorBody_Text = node.InnerText;

                errorBody = new ErrorResponse(errorBody_RaisedBy, errorBody_Number, errorBody_Text);

                // The Body is captured in both branches, so Body holds the raw inner XML whether
                // or not the reply is an error.
                node = xmlDoc.SelectSingleNode("/GovTalkMessage/Body");
                if (node != null)
                    m_Body = node.InnerXml;
            }
            else
            {
                node = xmlDoc.SelectSingleNode("/GovTalkMessage/Body");
                if (node != null)
                    m_Body = node.InnerXml;
            }

            node = xmlDoc.SelectSingleNode("/GovTalkMessage/Body/OkResponse/Application/Signature");
            if (node != null)
            {
                adviceOfDelivery = "";
            }
        }

        #endregion

        /// <summary>
        /// Immutable once constructed. A default instance has null fields, and its ToString handles
        /// them through IsNullOrEmpty.
        /// </summary>
        public struct ErrorResponse
        {
            private string raisedBy;
            private string number;
            private string text;

            #region Properties

            public string RaisedBy => raisedBy;
            public string Number => number;
            public string Text => text;

            #endregion

            public ErrorResponse(string raisedBy, string number, string text)
            {
                this.raisedBy = raisedBy;
                this.number = number;
                this.text = text;
            }

            /// <summary>
            /// Joins the parts that are present. Number "1001", Text "Bad" and RaisedBy "X" give
            /// "#1001 Bad (X)". Only RaisedBy "X" gives "X" without parentheses, and all three
            /// empty give an empty string.
            /// </summary>
            public override string ToString()
            {
                var builder = new System.Text.StringBuilder();

                if (!String.IsNullOrEmpty(Number))
                {
                    builder.AppendFormat("#{0}", Number);
                }

                if (!String.IsNullOrEmpty(Text))
                {
                    if (builder.Length > 0)
                    {
                        // Called with a plain format string holding no placeholders, so it appends
                        // one space.
                        builder.AppendFormat(" ");
                    }
                    builder.Append(Text);
                }

                if (!String.IsNullOrEmpty(RaisedBy))
                {
                    if (builder.Length > 0)
                    {
                        builder.AppendFormat(" ({0})", RaisedBy);
                    }
                    else
                    {
                        builder.Append(RaisedBy);
                    }
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Public and static so code outside this class can query the same error-number location
        /// used when parsing.
        /// </summary>
        public static string ErrorNumberXPath => "/GovTalkMessage/GovTalkDetails/GovTalkErrors/Error/Number";
    }
}
