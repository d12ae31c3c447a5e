/*
 * Sends files to Portal ZP insurers over HTTP and reads their replies by filling in the common
 * message processor's hooks. PrepareServiceRequest builds a Komunikace with CreateKomunikace, gets
 * the Data part signed through GetDataSign and serialises the whole envelope. SendMessage posts
 * that text in code page 852. ProcessServiceResponse passes the reply to ReadResponse, which
 * stores the insurer's file as the message response and sets the state. No protocol state is kept
 * between calls, so each message is one request and one reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.PortalZP.Service;

namespace BrireDex.Business.Partners.PortalZP
{
    /// <summary>
    /// Odesílání souborů pojišťovnám Portálu ZP: soubor zprávy v datech komunikace (Komunikace/Data/Soubor),
    /// data podepsaná uživatelem (Podpis), odpověď pojišťovny (Data/Soubor) se uloží ke zprávě.
    /// </summary>
    public class PortalZPMessageProcessor : CommonMessageProcessor
    {
        #region CommonMessageProcessor implementation

        protected override string Name
        {
            get { return "PortalZPMessageProcessor"; }
        }

        protected override bool CanProcessMessage(MessageInfo messageInfo)
        {
            // Messages of any partner outside the Portal ZP list are refused, whatever their
            // state.
            if (!Consts.Data.PortalZpPartners.Contains(messageInfo.Partner))
            {
                return false;
            }

            // New, ReadyToSend and NoLicence messages are accepted, and only when the message
            // itself allows processing.
            return (messageInfo.MessageState == MessageState.New ||
                    messageInfo.MessageState == MessageState.ReadyToSend ||
                    messageInfo.MessageState == MessageState.NoLicence) && messageInfo.CanBeProcessed;
        }

        protected override MessageInfo CreateGetAllWaiting()
        {
            // No collective waiting-reply message is created, so ProcessGetAllWaiting below is
            // empty.
            return null;
        }

        protected override void ProcessGetAllWaiting(MessageInfo messageInfo)
        {
        }

        protected override IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            int[] partners = Consts.Data.PortalZpPartnersInt;
            int readyToSend = (int)MessageState.ReadyToSend;

            // Only ReadyToSend, non-deleted messages of Portal ZP partners are listed, matched by
            // integer ids; New and NoLicence messages pass CanProcessMessage but are not picked up
            // here.
            return AppContext.DataContext.MessageInfos.Where(it => partners.Contains(it.PartnerId) && it.MessageStateId == readyToSend && !it.IsDeleted);
        }

        protected override string GetServiceUrl(MessageInfo messageInfo)
        {
            return new PortalZPSettings(messageInfo.Partner).Url;
        }

        protected override string PrepareServiceRequest(Partner partner, MessageInfo message, out bool confirmSendMessage)
        {
            // The message id in upper case is the login's unique info.
            Komunikace komunikace = CreateKomunikace(message, message.Id.ToString().ToUpper());
            // Only the Data part is signed; a null or non-string result from GetDataSign leaves
            // the signature empty.
            komunikace.Podpis.Text = GetDataSign(komunikace.Data, message) as string;

            // An empty signature reports the request as not to be sent, but its text is still
            // returned.
            confirmSendMessage = !string.IsNullOrEmpty(komunikace.Podpis.Text);
            return komunikace.ToString();
        }

        protected override string SendMessage(string message, string url)
        {
            // The request is posted in code page 852, the same encoding used for the Base64 file
            // content.
            return SendHttpRequest(url, message, PortalZPHelper.PortalZpEncoding);
        }

        protected override void ProcessServiceResponse(MessageInfo message, string request, string response)
        {
            ReadResponse(message, response);
        }

        #endregion

        /// <summary>
        /// Požadavek se souborem zprávy (BASE64 v kódové stránce 852) a přihlášením <paramref name="unikatniInfo"/>; podpis doplní volající.
        /// </summary>
        internal static Komunikace CreateKomunikace(MessageInfo message, string unikatniInfo)
        {
            var komunikace = new Komunikace();
            komunikace.Data.Typ = DataTyp.POZADAVEK;
            komunikace.Data.Ucel = DataUcelConvert.GetDataUcel(message.MessageType);
            komunikace.Data.Prihlaseni = new Prihlaseni { UnikatniInfo = unikatniInfo };
            // The file name drops everything up to the last backslash or slash, so
            // C:\out\DAVKA.txt gives DAVKA.txt. The body is turned into code page 852 bytes and
            // then Base64, while OriginalText keeps the plain body.
            komunikace.Data.Soubory.Add(new Soubor
            {
                Jmeno = PortalZPHelper.ZiskejNazevSouboru(message.Name),
                Format = SouborFormat.BASE64,
                OriginalText = message.Body,
                Text = Convert.ToBase64String(PortalZPHelper.PortalZpEncoding.GetBytes(message.Body)),
            });
            return komunikace;
        }

        /// <summary>
        /// Odpověď se souborem: zpráva je zpracována a odpovědí je text souboru; odpověď bez souboru je chyba služby s jejím textem.
        /// </summary>
        internal static void ReadResponse(MessageInfo message, string response)
        {
            // The raw reply is stored first, so it stays on the message even if the parsing below
            // throws or no file is found.
            message.Response = response;

            XDocument reply;
            using (XmlReader reader = XmlReader.Create(new StringReader(response), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
            {
                reply = XDocument.Load(reader);
            }

            // Only the first Soubor under a Data child of the root counts; any further files are
            // ignored.
            XElement soubor = reply.Root.Elements("Data").Elements("Soubor").FirstOrDefault();
            if (soubor == null)
            {
                message.MessageState = MessageState.ServiceError;
                // Without a file, the whole root text, trimmed, becomes the state text.
                message.SetMessageStateText(reply.Root.Value.Trim());
                return;
            }

            // A missing Format attribute reads as null and ends in the default branch's exception,
            // leaving the state unchanged.
            switch ((string)soubor.Attribute("Format"))
            {
                case "TEXT":
                    message.Response = soubor.Value;
                    break;
                case "BASE64":
                    // Base64 content is decoded back through code page 852, mirroring how
                    // CreateKomunikace encoded the outgoing file.
                    message.Response = PortalZPHelper.PortalZpEncoding.GetString(Convert.FromBase64String(soubor.Value));
                    break;
                default:
                    throw new NzsExceptionUnknownCase("Format", (string)soubor.Attribute("Format"));
            }

            message.MessageState = MessageState.Processed;
        }

        /// <summary>
        /// Podepíše text dat komunikace certifikátem uživatele (oddělený podpis CMS v Base64).
        /// </summary>
        public static string SignData(string data, X509Certificate2 certificate)
        {
            // EndCertOnly puts only the signer's certificate into the signature, not its chain.
            return Encryption.SignMessage(data, PortalZPHelper.PortalZpEncoding, certificate, X509IncludeOption.EndCertOnly, true);
        }
    }
}
