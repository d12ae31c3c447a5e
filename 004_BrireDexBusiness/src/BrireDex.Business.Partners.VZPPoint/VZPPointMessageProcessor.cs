/*
 * Handles messages for Partner.VZPPoint by overriding the CommonMessageProcessor hooks and
 * borrowing the Portal ZP request and response code. GetMessagesToProcess selects stored messages
 * for sending. PrepareServiceRequest builds the Komunikace envelope, signs it and sends it by HTTP
 * POST to VZPPointSettings.Url. The reply is passed to PortalZPMessageProcessor.ReadResponse.
 * There is no polling phase: CreateGetAllWaiting returns null and ProcessGetAllWaiting is empty.
 */
using System.Collections.Generic;
using System.Linq;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.PortalZP;
using BrireDex.Business.Partners.PortalZP.Service;

namespace BrireDex.Business.Partners.VZPPoint
{
    /// <summary>
    /// Odesílání souborů VZP Point stejně jako Portálu ZP: soubor zprávy v datech komunikace (Komunikace/Data/Soubor)
    /// s přihlášením UID organizace, data podepsaná certifikátem z nastavení VZP Point (Podpis), odpověď (Data/Soubor) se uloží ke zprávě.
    /// </summary>
    public class VZPPointMessageProcessor : CommonMessageProcessor
    {
        #region CommonMessageProcessor implementation

        protected override string Name
        {
            get { return "VZPPointMessageProcessor"; }
        }

        protected override bool CanProcessMessage(MessageInfo messageInfo)
        {
            // The partner check comes first, so another partner's message is rejected whatever its
            // state.
            if (messageInfo.Partner != Partner.VZPPoint)
            {
                return false;
            }

            // Accepts New, ReadyToSend and NoLicence states, but only together with
            // CanBeProcessed; GetMessagesToProcess itself returns only ReadyToSend messages.
            return (messageInfo.MessageState == MessageState.New ||
                    messageInfo.MessageState == MessageState.ReadyToSend ||
                    messageInfo.MessageState == MessageState.NoLicence) && messageInfo.CanBeProcessed;
        }

        protected override MessageInfo CreateGetAllWaiting()
        {
            // Returning null means no polling message is created, which matches the empty
            // ProcessGetAllWaiting below.
            return null;
        }

        protected override void ProcessGetAllWaiting(MessageInfo messageInfo)
        {
        }

        protected override IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            int partnerId = (int)Partner.VZPPoint;
            int readyToSend = (int)MessageState.ReadyToSend;

            // Compares the stored integer ids with enum values cast into locals, and leaves out
            // soft-deleted messages.
            return AppContext.DataContext.MessageInfos.Where(it => it.PartnerId == partnerId && it.MessageStateId == readyToSend && !it.IsDeleted);
        }

        protected override string GetServiceUrl(MessageInfo messageInfo)
        {
            return VZPPointSettings.Url;
        }

        /// <summary>
        /// Formulář podpisu větev VZP Point nemá: data podepíše procesor sám certifikátem z nastavení.
        /// </summary>
        protected override string PrepareServiceRequest(Partner partner, MessageInfo message, out bool confirmSendMessage)
        {
            Komunikace komunikace = PortalZPMessageProcessor.CreateKomunikace(message, VZPPointSettings.VzpUid);
            // The signature is computed over the text of komunikace.Data as CreateKomunikace
            // filled it. Data must not change after this line, or the signature no longer matches
            // what is sent.
            komunikace.Podpis.Text = PortalZPMessageProcessor.SignData(komunikace.Data.ToString(), VZPPointSettings.ClientCertificate.X509Certificate);

            confirmSendMessage = true;
            return komunikace.ToString();
        }

        protected override string SendMessage(string message, string url)
        {
            // Uses the same text encoding as Portal ZP, because the request comes from the same
            // Komunikace builder.
            return SendHttpRequest(url, message, PortalZPHelper.PortalZpEncoding);
        }

        protected override void ProcessServiceResponse(MessageInfo message, string request, string response)
        {
            PortalZPMessageProcessor.ReadResponse(message, response);
        }

        #endregion
    }
}
