using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ZallaDor.Common;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Partners.Instat
{
    public class EcrEnvelope
    {
        /// <summary>
        /// Vytvoření interní části ECR 2.0 obálky v XML
        /// </summary>
        /// <param name="mrn"></param>
        /// <param name="lrn"></param>
        /// <param name="idSubjektu"></param>
        /// <param name="guidScenare"></param>
        /// <param name="zpravaTyp">Typ zprávy (např. INSTAT)</param>
        /// <returns></returns>
        public static string GetECREnvelope20(string identifikatorInterni, string mrn, string lrn, string idSubjektu, string guidScenare, string zpravaTyp, string domena, string smimeMessage)
        {
            // identifikatorInterni is used only for this log line. It does not appear in the
            // envelope.
            LogManager.Info(string.Format("Příprava ECR 2.0 obálky pro zprávu Intrastat - ID obálky: {0}", identifikatorInterni));
            // Placeholders: {0} is a fresh GUID, so every call yields a distinct envelope. {2} is
            // always empty. {3} carries lrn as HlavniID. {5} adds GuidScenare only when it is
            // non-blank. Values are inserted without XML escaping, so a quote or '<' in any
            // argument makes LoadXml below throw.
            string ecrObalka = string.Format(@"<EcrObalka xmlns=""http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0"">
  <Hlavicka GuidObalky=""{0}"" VerzeObalky=""2.0"" Domena=""{8}""/>
  <Zprava Typ=""{1}""{2}{3}/>
  <Ucastnici>
    <Ucastnik Role=""deklarant"" Identifikator=""{4}""{5} DatumCas=""{6}"" AplikaceID=""BrireDex"" AplikaceVerze=""{7}""/>
  </Ucastnici>" + string.Format(@"      <SmimeZprava>{1}</SmimeZprava>{0}", System.Environment.NewLine, smimeMessage) + @"</EcrObalka>", Guid.NewGuid().ToString(), zpravaTyp, string.Empty, string.Format(@" HlavniID=""{0}""", lrn),
           idSubjektu, (guidScenare != null && guidScenare.Trim().Length > 0 ? string.Format(@" GuidScenare=""{0}""", guidScenare) : string.Empty),
           DateTime.Now.ToString("s") + DateTime.Now.ToString("zzz"), // poznámka: pokud by časová zóna byla jiná než GMT+1, je nutné to upravit. 
           Assembly.GetExecutingAssembly().GetName().Version.ToString(), // verze aplikace, která je uložena v ASSEMBLY "Verze souboru"
           domena);

            // Parsing and re-serialising checks well-formedness and drops the indentation
            // whitespace of the template, because PreserveWhitespace is off.
            XmlDocument result = new XmlDocument();
            result.LoadXml(ecrObalka);
            return result.OuterXml;
        }
        /// <summary>
        /// Vytvoření interní části ECR 2.0 obálky v XML
        /// </summary>
        /// <param name="mrn"></param>
        /// <param name="lrn"></param>
        /// <param name="idSubjektu"></param>
        /// <param name="guidScenare"></param>
        /// <param name="zpravaTyp">Typ zprávy (např. INSTAT)</param>
        /// <returns></returns>
        public static string GetECREnvelope20Zipped(string identifikatorInterni, string mrn, string lrn, string idSubjektu, string guidScenare, string zpravaTyp, string domena, string zippedData)
        {
            LogManager.Info(string.Format("Příprava ECR 2.0 obálky pro zprávu Intrastat - ID obálky: {0}", identifikatorInterni));
            // Same layout as GetECREnvelope20, but the payload goes into BinarniZprava/Data
            // instead of SmimeZprava. zippedData must already be text that is valid inside an XML
            // element, such as base64.
            string ecrObalka = string.Format(@"<EcrObalka xmlns=""http://www.cs.mfcr.cz/schemas/EcrObalka/V_2.0"">
  <Hlavicka GuidObalky=""{0}"" VerzeObalky=""2.0"" Domena=""{8}""/>
  <Zprava Typ=""{1}""{2}{3}/>
  <Ucastnici>
    <Ucastnik Role=""deklarant"" Identifikator=""{4}""{5} DatumCas=""{6}"" AplikaceID=""BrireDex"" AplikaceVerze=""{7}""/>
  </Ucastnici>" + @"
  <BinarniZprava>
    <Data>" + zippedData + @"</Data>
  </BinarniZprava>" + @"</EcrObalka>",
            Guid.NewGuid().ToString(), zpravaTyp, string.Empty, string.Format(@" HlavniID=""{0}""", lrn),
           idSubjektu, (guidScenare != null && guidScenare.Trim().Length > 0 ? string.Format(@" GuidScenare=""{0}""", guidScenare) : string.Empty),
           DateTime.Now.ToString("s") + DateTime.Now.ToString("zzz"), // poznámka: pokud by časová zóna byla jiná než GMT+1, je nutné to upravit. 
           Assembly.GetExecutingAssembly().GetName().Version.ToString(), // verze aplikace, která je uložena v ASSEMBLY "Verze souboru"
           domena);

            XmlDocument result = new XmlDocument();
            result.LoadXml(ecrObalka);
            return result.OuterXml;
        }

        /// <summary>
        /// Zprava texty se podepisuje navrzenym certifikatem a obalka, do ktere je text zabalen
        /// </summary>
        /// <param name="zpráva"></param>
        /// <param name="obálka"></param>
        /// <param name="podpisovýCertifikát"></param>
        /// <returns></returns>
        public static bool SignMessageInECREnvelope20(ref string zpráva, string obálka, string podpisovýCertifikát)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // On success, zpráva is replaced through the ref parameter.
                ECR20Helpers.PodepisBase64(ref zpráva, obálka, podpisovýCertifikát);
                Cursor.Current = Cursors.Default;
            }
            catch (ApplicationException e)
            {
                Cursor.Current = Cursors.Default;
                LogManager.Info(String.Format("{0}", e.ToString()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates an ECR envelope v1.5
        /// </summary>
        /// <param name="subjectID"></param>
        /// <param name="envelopeID"></param>
        /// <param name="smimeMessage"></param>
        /// <returns></returns>
        public static string CreateECR1(string subjectID, string envelopeID, string smimeMessage)
        {
            // Trailing line breaks are removed so the closing SmimeZprava tag follows the message
            // directly.
            smimeMessage = smimeMessage.TrimEnd(new char[] { '\n', '\r' });
            string guidScenare = System.Guid.NewGuid().ToString().ToUpper();
            string aktualnicasTisk = DateTime.Now.ToString("s");

            System.Text.StringBuilder xmlMessageBuilder = new System.Text.StringBuilder();
            // This envelope is returned as built text. Unlike the 2.0 variants, it is never
            // parsed, so nothing here checks well-formedness.
            xmlMessageBuilder.Append(@"    <EcrObalka xmlns=""http://www.cs.mfcr.cz/schemas/EcrObalka/V_1.5"">" + System.Environment.NewLine);
            xmlMessageBuilder.Append(string.Format(@"      <Zprava Typ=""INSTAT"" Verze=""1.0"" GuidZpravy=""{1}"" Crn=""{2}"" Domena=""INTRASTAT""/>{0}", System.Environment.NewLine, guidScenare, envelopeID));
            xmlMessageBuilder.Append(@"        <Ucastnici>" + System.Environment.NewLine);
            xmlMessageBuilder.Append(string.Format(@"          <Deklarant IdSubjektu=""{1}"" DatumCas=""{2}"" AplikaceId=""BrireDex"" AplikaceVerze=""{4}""/>{0}", System.Environment.NewLine, subjectID, aktualnicasTisk, System.Environment.NewLine, Assembly.GetExecutingAssembly().GetName().Version.ToString()));
            xmlMessageBuilder.Append(@"        </Ucastnici>" + System.Environment.NewLine);
            xmlMessageBuilder.Append(string.Format(@"      <SmimeZprava>{1}</SmimeZprava>{0}", System.Environment.NewLine, smimeMessage));
            xmlMessageBuilder.Append(@"    </EcrObalka>" + System.Environment.NewLine);

            return xmlMessageBuilder.ToString();
        }

        /// <summary>
        /// Creates an ECR envelope v2.0
        /// </summary>
        /// <param name="subjectID"></param>
        /// <param name="envelopeID"></param>
        /// <param name="smimeMessage"></param>
        /// <returns></returns>
        public static string CreateECR2(string subjectID, string envelopeID, string smimeMessage)
        {
            smimeMessage = smimeMessage.TrimEnd(new char[] { '\n', '\r' });
            string guidScenare = System.Guid.NewGuid().ToString().ToUpper();
            // envelopeID serves both as the logged internal ID and as HlavniID. mrn is passed
            // empty.
            return GetECREnvelope20(envelopeID, "", envelopeID, subjectID, guidScenare, "INSTAT", "INTRASTAT", smimeMessage);
        }

        /// <summary>
        /// Create encrypted original message in the ECR envelope v2.0
        /// </summary>
        /// <param name="subjectID"></param>
        /// <param name="envelopeID"></param>
        /// <param name="zippedDataInBase64"></param>
        /// <param name="message"></param>
        /// <param name="needSignCallBack"></param>
        /// <returns></returns>
        public static string CreateECR2Zipped(string subjectID, string envelopeID, string zippedDataInBase64, MessageInfo message, MessageProcessorEventArgs.MessageNeedSignDelegate needSignCallBack)
        {
            string guidScenare = System.Guid.NewGuid().ToString().ToUpper();
            string ecrObalka = GetECREnvelope20Zipped(envelopeID, "", envelopeID, subjectID, guidScenare, "INSTAT", "INTRASTAT", zippedDataInBase64);

            if (needSignCallBack != null)
            {
                string signedEcr2 = (string)needSignCallBack("CreateECR2Zipped", ecrObalka, message);
                // An empty or null reply from the callback means no signed envelope, and the
                // method returns an empty string.
                if (string.IsNullOrEmpty(signedEcr2))
                {
                    return string.Empty;
                }
                // Whitespace is preserved so the signed text is loaded unchanged before
                // encryption.
                XmlDocument validEcrObalka = new XmlDocument() { PreserveWhitespace = true };
                validEcrObalka.LoadXml(signedEcr2);
                // Only the Data element is encrypted, using the Intrastat encryption certificate.
                // The signed envelope around it stays readable.
                return XmlDocumentCrypter.EncryptDocument(validEcrObalka, "Data", InstatSettings.EncryptCertificate.X509Certificate).OuterXml;
            }
            // Without a signing callback, the envelope built above is discarded and an empty
            // string is returned.
            return string.Empty;
        }

    }
}
