/*
 * Runs VZP B2B file messages in two phases over the CommonMessageProcessor hooks. To send,
 * GetMessagesToProcess picks ReadyToSend messages. PrepareServiceRequest returns the body, and
 * SendMessage posts it with OdesliZpravu. ProcessServiceResponse then stores the assigned response
 * id as ExternalId and moves the message to WaitingForResponse. To poll, CreateGetAllWaiting makes
 * an unsaved WaitingForResponse message whenever something waits, and the same hooks turn it into
 * a GetAvizo call. ProcessGetAllWaiting then fetches, stores and confirms each listed response
 * that matches a waiting message. The "url" passed between the hooks is really an operation name,
 * and SendMessage uses it to pick the call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using VzpB2b_WSSAdapter;
using VzpPrivateWs;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using ResponseTypes = BrireDex.Business.Partners.Pvs.ResponseTypeFormatter.ResponseTypes;

namespace BrireDex.Business.Partners.Vzp
{
    /// <summary>
    /// Zpracování zpráv VZP B2B (souborové služby WSS): odeslání požadavku, vyzvednutí odpovědi VZP podle avíza,
    /// uložení dokumentů odpovědi do složky příloh a potvrzení převzetí odpovědi.
    /// </summary>
    public class VzpB2bMessageProcessor : CommonMessageProcessor
    {
        #region Locals

        /// <summary>
        /// Operace klienta VZPIF (adresu služby skládá klient podle prostředí).
        /// </summary>
        private const string OperaceOdeslaniZprav = "WSSOdeslaniZprav";
        /// <summary>
        /// SendMessage treats any value other than OperaceOdeslaniZprav as the avizo call, so this
        /// value only has to differ from it.
        /// </summary>
        private const string OperaceAvizo = "WSSAvizo";

        /// <summary>
        /// Stav vyřízení odpovědi VZP, kdy byl požadavek zpracován.
        /// </summary>
        private const string StavZpracovano = "1";

        #endregion

        #region CommonMessageProcessor implementation

        protected override string Name
        {
            get { return "VzpB2bMessageProcessor"; }
        }

        protected override bool CanProcessMessage(MessageInfo messageInfo)
        {
            // Only ReadyToSend qualifies here; New or NoLicence messages are not taken, unlike in
            // the VZP Point processor.
            return messageInfo.Partner == Partner.B2B_Vzp && messageInfo.MessageState == MessageState.ReadyToSend && messageInfo.CanBeProcessed;
        }

        /// <summary>
        /// Dotaz na avízo, když nějaká odeslaná zpráva čeká na odpověď VZP.
        /// </summary>
        protected override MessageInfo CreateGetAllWaiting()
        {
            // The returned message is not saved. Its WaitingForResponse state makes GetServiceUrl
            // return OperaceAvizo and PrepareServiceRequest return an empty request.
            return GetWaitingMessages().Any() ? new MessageInfo { Partner = Partner.B2B_Vzp, MessageState = MessageState.WaitingForResponse } : null;
        }

        /// <summary>
        /// Vyzvedne odpovědi z avíza, které patří čekajícím zprávám (s odstupem z nastavení), zpracuje je a potvrdí převzetí.
        /// </summary>
        protected override void ProcessGetAllWaiting(MessageInfo messageInfo)
        {
            // Expects messageInfo.Response to hold the AvizoOdpovedTyp XML that SendMessage
            // produced by serializing the GetAvizo result.
            var avizo = (AvizoOdpovedTyp)Deserialize(messageInfo.Response, typeof(AvizoOdpovedTyp));
            VZPIF client = VzpB2bService.CreateClient();
            bool first = true;
            // A null id list becomes an empty loop, so an empty avizo changes nothing.
            foreach (string idOdpovedi in avizo.idOdpovedi ?? new string[0])
            {
                // Ids with no matching waiting message are skipped without being fetched or
                // confirmed.
                MessageInfo message = GetWaitingMessages().FirstOrDefault(item => item.ExternalId == idOdpovedi);
                if (message == null)
                {
                    continue;
                }

                // The pause falls only between two fetches, and skipped ids do not count. Example:
                // for ids A, B, C where B has no waiting message, A is fetched, B is skipped, and
                // there is one pause (default 2000 ms) before C.
                if (!first)
                {
                    Thread.Sleep(VzpB2bSettings.TimeIntervalBetweenMessages);
                }
                first = false;

                ZpravaZVZP zprava = client.ZiskejZpravu(idOdpovedi);
                // A response without content leaves the message in WaitingForResponse and is not
                // confirmed.
                if (zprava.Obsah == null)
                {
                    continue;
                }

                ProcessAnswer(message, zprava.Obsah);
                message.AddMessageDetail();
                // The changes are saved before receipt is confirmed to VZP, so a failed save
                // throws before the confirmation is sent.
                AppContext.DataContext.SaveChanges();
                client.PotvrzeniPrijetiZpravy(idOdpovedi);
            }
        }

        protected override IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            int partner = (int)Partner.B2B_Vzp;
            int readyToSend = (int)MessageState.ReadyToSend;
            return AppContext.DataContext.MessageInfos.Where(it => it.PartnerId == partner && it.MessageStateId == readyToSend && !it.IsDeleted);
        }

        protected override string GetServiceUrl(MessageInfo messageInfo)
        {
            // Returns an operation name, not an address; SendMessage compares it with
            // OperaceOdeslaniZprav to choose the call.
            return messageInfo.MessageState == MessageState.ReadyToSend ? OperaceOdeslaniZprav : OperaceAvizo;
        }

        protected override string PrepareServiceRequest(Partner partner, MessageInfo message, out bool confirmSendMessage)
        {
            confirmSendMessage = true;
            // The poll message gets an empty request because GetAvizo takes no input.
            return message.MessageState == MessageState.ReadyToSend ? message.Body : string.Empty;
        }

        /// <summary>
        /// Odešle požadavek (XML zprávy), nebo se zeptá na avízo; vrací odpověď služby jako XML.
        /// </summary>
        protected override string SendMessage(string message, string url)
        {
            VZPIF client = VzpB2bService.CreateClient();
            if (url == OperaceOdeslaniZprav)
            {
                var document = new XmlDocument();
                document.LoadXml(message);
                // LoadXml throws on a body that is not well-formed XML. The result is serialized
                // so it can later be read back with XmlSerializer by Deserialize.
                return DataHelper.Serialize(client.OdesliZpravu(document));
            }
            return DataHelper.Serialize(client.GetAvizo());
        }

        /// <summary>
        /// Odpověď na odeslání: zpráva čeká na odpověď VZP pod přiděleným identifikátorem odpovědi.
        /// </summary>
        protected override void ProcessServiceResponse(MessageInfo message, string request, string response)
        {
            var odpoved = (OdeslaniZpravOdpovedTyp)Deserialize(response, typeof(OdeslaniZpravOdpovedTyp));
            // Only the first OdpovedTyp entry is used; a missing or empty list leads to the
            // exception below.
            OdpovedTyp prijeti = odpoved.odpoved == null ? null : odpoved.odpoved.FirstOrDefault();
            if (prijeti == null || string.IsNullOrEmpty(prijeti.idOdpovedi))
            {
                // Thrown before anything on the message is changed, so the message stays
                // ReadyToSend.
                throw new ApplicationException("VZP nepřidělila požadavku identifikátor odpovědi.");
            }

            message.Response = response;
            message.ExternalId = prijeti.idOdpovedi;
            AddResponse(message, response, ResponseTypes.SubmissionAcknowledgement).PvsMessageInfo.CorrelationID = prijeti.idOdpovedi;
            // This state puts the message into GetWaitingMessages, so the next CreateGetAllWaiting
            // starts an avizo poll.
            message.MessageState = MessageState.WaitingForResponse;
        }

        #endregion

        #region Private methods

        private static IQueryable<MessageInfo> GetWaitingMessages()
        {
            int partner = (int)Partner.B2B_Vzp;
            int waiting = (int)MessageState.WaitingForResponse;
            return AppContext.DataContext.MessageInfos.Where(it => it.PartnerId == partner && it.MessageStateId == waiting && !it.IsDeleted);
        }

        /// <summary>
        /// Odpověď VZP: zpracovaný požadavek uloží dokumenty odpovědi do složky příloh jako {Id zprávy}_{název}
        /// (pak je podání přijato, jinak je přijata odpověď); jiný stav vyřízení je chyba.
        /// </summary>
        private static void ProcessAnswer(MessageInfo message, string obsah)
        {
            // Namespace declarations are removed so the unqualified names used below, such as
            // stavVyrizeniPozadavku, dokument and obsah, match.
            XElement odpoved = XElement.Parse(DataHelper.RemoveNamespaceDefinitions(obsah));
            message.Response = obsah;
            // A missing status element casts to null and also counts as failure.
            if ((string)odpoved.Element("stavVyrizeniPozadavku") != StavZpracovano)
            {
                message.MessageState = MessageState.SendingFailed;
                AddResponse(message, obsah, ResponseTypes.OdpovedVzpErr);
                return;
            }

            // Only documents that have content are written. The list is materialized once for both
            // the loop and the Count below.
            List<XElement> dokumenty = odpoved.Descendants("dokument").Where(item => item.Element("obsah") != null).ToList();
            foreach (XElement dokument in dokumenty)
            {
                // Called per document, so no folder is created for a response without documents;
                // it does nothing if the folder exists.
                Directory.CreateDirectory(VzpB2bSettings.FolderAttachments);
                // If the message Id prints as 42, a document named vysledek.pdf is decoded from
                // Base64 and written as 42_vysledek.pdf; a file of the same name is overwritten.
                File.WriteAllBytes(Path.Combine(VzpB2bSettings.FolderAttachments, string.Format("{0}_{1}", message.Id, (string)dokument.Element("nazev"))),
                    Convert.FromBase64String((string)dokument.Element("obsah")));
            }

            // One or more saved documents gives SubmissionSucceeded; zero gives ResponseSucceeded.
            message.MessageState = dokumenty.Count > 0 ? MessageState.SubmissionSucceeded : MessageState.ResponseSucceeded;
            AddResponse(message, obsah, ResponseTypes.SubmissionResponse);
        }

        /// <summary>
        /// Zapíše odpověď do historie odpovědí zprávy (PvsMessageInfoDetail, jak je ukazuje detail zprávy VZP).
        /// </summary>
        private static PvsMessageInfoDetail AddResponse(MessageInfo message, string response, ResponseTypes responseType)
        {
            // The detail is only added to the context. ProcessGetAllWaiting saves it with
            // SaveChanges after ProcessAnswer.
            var detail = new PvsMessageInfoDetail
            {
                Id = DataHelper.GetNewIdentifier(),
                PvsMessageInfo = PvsMessageInfo.EnsurePvsMessgeInfo(message),
                ResultResponse = response,
                ResponseType = (int)responseType
            };
            AppContext.DataContext.PvsMessageInfoDetails.Add(detail);
            return detail;
        }

        private static object Deserialize(string xml, Type type)
        {
            using (var reader = new StringReader(xml))
            {
                // A new XmlSerializer is built for the given type on every call.
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        #endregion
    }
}
