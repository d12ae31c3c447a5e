/*
 * Reads a SOAP fault from a message body into three strings. CreateIfExists checks only the body's
 * first child and treats it as a fault when its name ends in "Fault", so prefixed names such as
 * "soap:Fault" also match. Otherwise it returns null.
 */
using NLog;
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using SoapMessageLib;
using System.Xml.Serialization;

namespace VzpPrivateWs
{
    /// <summary>
    /// Soap fault
    /// </summary>
    public class SOAPFault
    {
        public String FaultCode
        {
            get { return faultCode; }
            set { this.faultCode = value; }
        }
        public String FaultString
        {
            get { return faultString; }
            set { this.faultString = value; }
        }
        public String Detail
        {
            get { return detail; }
            set { this.detail = value; }
        }
        private String faultCode;
        private String faultString;
        private String detail;

        public static SOAPFault CreateIfExists(XmlNode body)
        {
            // body must not be null. An empty body has no children and returns null.
            if (body.HasChildNodes && body.FirstChild.Name.EndsWith("Fault"))
            {
                SOAPFault result = new SOAPFault();

                foreach (XmlNode child in body.FirstChild)
                {
                    // Child names are matched exactly and without prefix. Other children are
                    // skipped, missing ones stay null, and InnerText flattens any markup inside
                    // detail to plain text.
                    switch (child.Name)
                    {
                        case "faultcode":
                            result.FaultCode = child.InnerText;
                            break;
                        case "faultstring":
                            result.FaultString = child.InnerText;
                            break;
                        case "detail":
                            result.Detail = child.InnerText;
                            break;
                    }
                }

                return result;
            }
            return null;
        }
    }
}
