/*
 * Drives ČSSZ and Intrastat messages through the PVS GovTalk gateway as a state machine keyed by
 * the message state. s_processStates picks the next protocol step: submit, poll for the result, or
 * delete the gateway's copy. PrepareServiceRequest builds that step's GovTalk request and
 * GetServiceUrl chooses where it goes. ProcessServiceResponse stores each reply as a
 * PvsMessageInfoDetail and moves the message to its next state. PvsMessageInfo carries the
 * correlation id, reply endpoint, poll time, poll count and finished flag between calls, and each
 * step relies on values an earlier reply stored there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using ZallaDor.Common;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Security;
using ZallaDor.Framework.Common.Zip;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.Cssz;
using BrireDex.Business.Partners.Instat;
using BrireDex.Business.Properties;
using BrireDex.Business.Utility;
using ETypes = BrireDex.Business.Partners.Cssz.CsszMessageEnvelope.ETypes;
using Envelope = BrireDex.Business.Partners.Pvs.GovTalkSubmissionRequestEnvelope;

namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// Zprávy ČSSZ a Intrastatu bránou PVS (GovTalk): podání (podepsaná a zašifrovaná obálka ČSSZ, nebo ECR, v obálce GovTalk),
    /// dotazy na výsledek zpracování a uzavření protokolu. Stav protokolu je v PvsMessageInfo, odpovědi brány
    /// v PvsMessageInfoDetail.
    /// </summary>
    public class PvsMessageProcessor : CommonMessageProcessor
    {
        #region Locals

        /// <summary>
        /// Krok protokolu, který následuje po stavu zprávy.
        /// </summary>
        private static readonly Dictionary<MessageState, MessageProcessState> s_processStates = new Dictionary<MessageState, MessageProcessState>
        {
            { MessageState.ReadyToSend, MessageProcessState.SubmissionRequest },
            { MessageState.SubmissionRecoverableError, MessageProcessState.SubmissionRequest },
            { MessageState.NoLicence, MessageProcessState.SubmissionRequest },
            { MessageState.SubmissionPoll, MessageProcessState.SubmissionPoll },
            { MessageState.SubmissionPollingError, MessageProcessState.SubmissionPoll },
            { MessageState.SubmissionResponse, MessageProcessState.DeleteRequest },
            { MessageState.SubmissionBusinessError, MessageProcessState.DeleteRequest },
            { MessageState.DeleteAcknowledgementSubmissionResponse, MessageProcessState.DeleteRequest },
            { MessageState.DeleteAcknowledgementBusinessError, MessageProcessState.DeleteRequest },
        };

        /// <summary>
        /// Typ obálky ČSSZ podle typu zprávy.
        /// </summary>
        private static readonly Dictionary<MessageType, ETypes> s_csszTypes = new Dictionary<MessageType, ETypes>
        {
            { MessageType.CSSZ_ELDP09, ETypes.Eldp09 }, { MessageType.CSSZ_POS09, ETypes.Postp09 },
            { MessageType.CSSZ_OSVC, ETypes.Osvc_pre }, { MessageType.CSSZ_OSVC_2009, ETypes.Osvc_pre },
            { MessageType.CSSZ_OSVC_2011, ETypes.Osvc11 }, { MessageType.CSSZ_OSVC_2012, ETypes.Osvc12 }, { MessageType.CSSZ_OSVC_2013, ETypes.Osvc13 },
            { MessageType.CSSZ_OSVC_2014, ETypes.Osvc14 }, { MessageType.CSSZ_OSVC_2015, ETypes.Osvc15 }, { MessageType.CSSZ_OSVC_2016, ETypes.Osvc16 },
            { MessageType.CSSZ_OSVC_2017, ETypes.Osvc17 }, { MessageType.CSSZ_OSVC_2018, ETypes.Osvc18 }, { MessageType.CSSZ_OSVC_2020, ETypes.Osvc20 },
            { MessageType.CSSZ_OSVC_2021, ETypes.Osvc21 }, { MessageType.CSSZ_OSVC_2023, ETypes.Osvc23 },
            { MessageType.CSSZ_ONZ, ETypes.Onz }, { MessageType.CSSZ_ONZ_2022, ETypes.Onz22 }, { MessageType.CSSZ_ONZ_2022V12, ETypes.Onz22V12 },
            { MessageType.CSSZ_ONZ_2022V13, ETypes.Onz22V12 },
            { MessageType.CSSZ_PVPOJ10, ETypes.Pvpoj10 }, { MessageType.CSSZ_PVPOJ11, ETypes.Pvpoj11 }, { MessageType.CSSZ_PVPOJ12, ETypes.Pvpoj12 },
            { MessageType.CSSZ_PVPOJ13, ETypes.Pvpoj13 }, { MessageType.CSSZ_PVPOJ15, ETypes.Pvpoj15 },
            { MessageType.CSSZ_PVPOJ16, ETypes.Pvpoj16 }, { MessageType.CSSZ_PVPOJ19, ETypes.Pvpoj19 }, { MessageType.CSSZ_PVPOJ20, ETypes.Pvpoj20 },
            { MessageType.CSSZ_PVPOJ21, ETypes.Pvpoj21 }, { MessageType.CSSZ_PVPOJ23, ETypes.Pvpoj23 }, { MessageType.CSSZ_PVPOJ23V11, ETypes.Pvpoj23V11 },
            { MessageType.CSSZ_PVPOJ25, ETypes.Pvpoj25 }, { MessageType.CSSZ_OZUSPOJ23, ETypes.OZUSPOJ23 },
            { MessageType.CSSZ_NEMPRI10, ETypes.Nempri10 }, { MessageType.CSSZ_NEMPRI15, ETypes.Nempri15 }, { MessageType.CSSZ_NEMPRI16, ETypes.Nempri16 },
            { MessageType.CSSZ_NEMPRI17, ETypes.Nempri17 }, { MessageType.CSSZ_NEMPRI18, ETypes.Nempri18 }, { MessageType.CSSZ_NEMPRI20, ETypes.Nempri20 },
            { MessageType.CSSZ_NEMPRI25, ETypes.Nempri25 },
            { MessageType.CSSZ_ZZVDPN20, ETypes.Zzvdpn20 }, { MessageType.CSSZ_ZZVDPN25, ETypes.Zzvdpn25 },
            { MessageType.CSSZ_DZDPN20, ETypes.Dzdpn20 }, { MessageType.CSSZ_DZDPN20V2, ETypes.Dzdpn20V2 }, { MessageType.CSSZ_DZNP25, ETypes.Dznp25 },
            { MessageType.CSSZ_SZZVPP, ETypes.SZZVPP }, { MessageType.CSSZ_SZZ_OSVC_VPP, ETypes.SZZ_OSVC_VPP }, { MessageType.CSSZ_ZOSVCP, ETypes.ZOSVCP },
            { MessageType.CSSZ_SZZVPPV11, ETypes.SZZVPPV11 }, { MessageType.CSSZ_SZZ_OSVC_VPPV11, ETypes.SZZ_OSVC_VPPV11 }, { MessageType.CSSZ_ZOSVCPV11, ETypes.ZOSVCPV11 },
            { MessageType.CSSZ_VPDPP_2024, ETypes.VPDPP24 }, { MessageType.CSSZ_PSZZ24, ETypes.Pszz24 },
            { MessageType.MPSV_JMHZ25, ETypes.Jmhz25 }, { MessageType.MPSV_DZMH25, ETypes.Dzmh25 },
            { MessageType.MPSV_REGZEC, ETypes.Regzec25 }, { MessageType.MPSV_REGZELDOPL, ETypes.RegzelDopl25 },
        };

        /// <summary>
        /// Třída zprávy GovTalk podle začátku názvu typu zprávy.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] s_messageClasses =
        {
            new KeyValuePair<string, string>("CSSZ_ELDP", Envelope.CSSZ_ELDP09_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_POS", Envelope.CSSZ_POSTP09_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_OSVC", Envelope.CSSZ_OSVC_PRE_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_ONZ", Envelope.CSSZ_ONZ_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_PVPOJ", Envelope.CSSZ_PVPOJ_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_OZUSPOJ", Envelope.CSSZ_OZUSPOJ_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_NEMPRI", Envelope.CSSZ_NEMPRI_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_ZZVDPN", Envelope.CSSZ_ZZVDPN_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_DZDPN", Envelope.CSSZ_DZDPN_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_DZNP", Envelope.CSSZ_DZNP_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_SZZ", Envelope.CSSZ_VPO_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_ZOSVCP", Envelope.CSSZ_VPO_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_VPDPP", Envelope.CSSZ_VPDPP_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CSSZ_PSZZ", Envelope.CSSZ_PSZZ24_MESSAGE_CLASS),
            new KeyValuePair<string, string>("MPSV_JMHZ", Envelope.MPSV_JMHZ25_MESSAGE_CLASS),
            new KeyValuePair<string, string>("MPSV_DZMH", Envelope.MPSV_DZMH25_MESSAGE_CLASS),
            new KeyValuePair<string, string>("MPSV_REGZELDOPL", Envelope.MPSV_REGZELDOPL_MESSAGE_CLASS),
            new KeyValuePair<string, string>("MPSV_REGZEC", Envelope.MPSV_REGZEC_MESSAGE_CLASS),
            new KeyValuePair<string, string>("CS_INSTAT", Envelope.CS_INSTAT_MESSAGE_CLASS),
        };

        #endregion

        #region CommonMessageProcessor implementation

        protected override string Name
        {
            get { return "PvsMessageProcessor"; }
        }

        protected override bool CanProcessMessage(MessageInfo messageInfo)
        {
            // Only Cssz and Instat messages whose state has a protocol step are taken. States
            // missing from s_processStates, such as SubmissionFatalError,
            // SubmissionPollLimitReachedError or the delete results, end processing.
            return (messageInfo.Partner == Partner.Cssz || messageInfo.Partner == Partner.Instat) && s_processStates.ContainsKey(messageInfo.MessageState);
        }

        protected override MessageInfo CreateGetAllWaiting()
        {
            // brána PVS se dotazuje na každé podání zvlášť
            return null;
        }

        protected override void ProcessGetAllWaiting(MessageInfo messageInfo)
        {
        }

        protected override IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            int[] partnerIds = { (int)Partner.Cssz, (int)Partner.Instat };
            // The state filter is derived from the keys of s_processStates, so adding a state
            // there also makes such messages selectable here.
            int[] stateIds = s_processStates.Keys.Select(item => (int)item).ToArray();

            return DataHelper.FilterMessagesByUserRights(AppContext.DataContext.MessageInfos
                .Where(it => partnerIds.Contains(it.PartnerId) && stateIds.Contains(it.MessageStateId) && !it.IsDeleted));
        }

        protected override string GetServiceUrl(MessageInfo messageInfo)
        {
            // The lookup relies on CanProcessMessage having accepted the state; an unmapped state
            // throws KeyNotFoundException.
            if (s_processStates[messageInfo.MessageState] == MessageProcessState.SubmissionRequest)
            {
                // podání jde kanálem zvoleným pro typ zprávy (PVS, VREP 1, VREP 2)
                int channelId = (int)ChannelType.GetChannelToUse(AppContext.DataContext, messageInfo.MessageType);
                // First throws if no channel type has the chosen id.
                return AppContext.DataContext.ChannelTypes.First(item => item.ID == channelId).Url;
            }

            // dotazy a uzavření protokolu jdou na adresu, kterou brána vrátila
            return PvsMessageInfo.EnsurePvsMessgeInfo(messageInfo).EndPoint;
        }

        protected override string PrepareServiceRequest(Partner partner, MessageInfo message, out bool confirmSendMessage)
        {
            // This is set to false first, so every early return below reports that nothing is to
            // be sent.
            confirmSendMessage = false;

            PvsMessageInfo pvsMessageInfo = PvsMessageInfo.EnsurePvsMessgeInfo(message);
            // The message class is resolved for every step, so an unknown message type fails here
            // before any request is built.
            string messageClass = GetMessageClass(message.MessageType);
            MessageProcessState processState = s_processStates[message.MessageState];
            string request;

            switch (processState)
            {
                case MessageProcessState.SubmissionRequest:
                    request = CreateSubmissionRequest(message, pvsMessageInfo, messageClass);
                    break;

                case MessageProcessState.SubmissionPoll:
                    // A missing PollTime counts as the minimum date, so the first poll is never
                    // held back. Later polls wait until the time derived from the last reply's
                    // poll interval.
                    if (DateTime.Now < pvsMessageInfo.PollTime.GetValueOrDefault())
                    {
                        NotifyUserPollTime();
                        return null;
                    }

                    // The counter rises before the check. With a PollLimit of 5, the fifth poll is
                    // still sent, and the sixth call moves the message to
                    // SubmissionPollLimitReachedError, which has no further step.
                    pvsMessageInfo.PollCount = pvsMessageInfo.PollCount.GetValueOrDefault() + 1;
                    if (pvsMessageInfo.PollCount > PvsSettings.PollLimit)
                    {
                        message.MessageState = MessageState.SubmissionPollLimitReachedError;
                        pvsMessageInfo.Finished = (int)FinishedStatesFormatter.FinishedStates.FinishedWithErrors;
                        return null;
                    }

                    // Polls and deletes need the correlation id stored from an earlier gateway
                    // reply.
                    request = new GovTalkSubmissionPollEnvelope(pvsMessageInfo.CorrelationID, messageClass).SubmissionPoll;
                    break;

                default:
                    // Every other mapped state goes to the delete step, which closes the protocol
                    // at the gateway.
                    request = new GovTalkDeleteRequestEnvelope(pvsMessageInfo.CorrelationID, messageClass).DeleteRequest;
                    break;
            }

            // The step is recorded even when request is null, as when a submission got no
            // signature.
            pvsMessageInfo.ProtocolState = (int)processState;
            confirmSendMessage = request != null;
            return request;
        }

        protected override string SendMessage(string message, string url)
        {
            // All gateway traffic is sent as UTF-8 without a byte-order mark.
            return SendHttpRequest(url, message, PvsHelper.PvsCsszEncodingUTF8);
        }

        protected override void ProcessServiceResponse(MessageInfo messageInfo, string request, string response)
        {
            PvsMessageInfo pvsMessageInfo = PvsMessageInfo.EnsurePvsMessgeInfo(messageInfo);
            // The raw text is parsed once into a Response, whose fields drive everything below.
            var reply = new Response(response);
            // Whether the submission ended in a business error is read from the state before the
            // switch changes it, and it steers the delete path. SubmissionBusinessError leads to
            // DeleteAcknowledgementBusinessError, then to DeleteResponseSuccessBusinessError with
            // FinishedWithErrors.
            bool businessError = messageInfo.MessageState == MessageState.SubmissionBusinessError
                || messageInfo.MessageState == MessageState.DeleteAcknowledgementBusinessError;

            // Every reply is stored with its request before any state change. A reply qualified as
            // error is typed AnyErrorResponse; others keep the gateway's response type.
            AppContext.DataContext.PvsMessageInfoDetails.Add(new PvsMessageInfoDetail
            {
                Id = DataHelper.GetNewIdentifier(),
                PvsMessageInfo = pvsMessageInfo,
                ResultRequest = request,
                ResultResponse = response,
                ResponseType = (int)(reply.Qualifier == "error" ? ResponseTypeFormatter.ResponseTypes.AnyErrorResponse : reply.ResponseType),
            });

            // The correlation id and endpoint are overwritten only when present, so replies
            // without them keep the values from earlier replies.
            if (!string.IsNullOrEmpty(reply.CorrelationID))
            {
                pvsMessageInfo.CorrelationID = reply.CorrelationID;
                messageInfo.ExternalId = reply.CorrelationID;
            }
            if (!string.IsNullOrEmpty(reply.ResponseEndPoint))
            {
                pvsMessageInfo.EndPoint = reply.ResponseEndPoint;
            }
            // A negative poll interval is clamped to 0: -5 allows polling at once, while 30 sets
            // PollTime 30 seconds ahead.
            pvsMessageInfo.PollTime = DateTime.Now.AddSeconds(Math.Max(reply.PollInterval, 0));
            pvsMessageInfo.LastStateChangeDate = DateTime.Now;

            switch (reply.ResponseType)
            {
                case ResponseTypeFormatter.ResponseTypes.SubmissionAcknowledgement:
                    // The submission was accepted, so the message moves on to polling for the
                    // result.
                    messageInfo.MessageState = MessageState.SubmissionPoll;
                    break;

                case ResponseTypeFormatter.ResponseTypes.SubmissionResponse:
                    messageInfo.MessageState = MessageState.SubmissionResponse;
                    // The reply body becomes the message response. For DZDPN and DZNP queries, the
                    // encrypted body is also decrypted into a DataDecrypted detail. Because force
                    // is false, a decryption error there is only logged and an existing decrypted
                    // detail is kept.
                    messageInfo.Response = reply.Body;
                    if (messageInfo.MessageType == MessageType.CSSZ_DZDPN20 || messageInfo.MessageType == MessageType.CSSZ_DZDPN20V2 || messageInfo.MessageType == MessageType.CSSZ_DZNP25)
                    {
                        PvsHelper.ProcessDZDPN20Response(messageInfo, request, ref reply, false);
                    }
                    break;

                case ResponseTypeFormatter.ResponseTypes.SubmissionError:
                    SetSubmissionError(messageInfo, pvsMessageInfo, reply);
                    break;

                case ResponseTypeFormatter.ResponseTypes.DeleteAcknowledgement:
                    // The deletion is acknowledged, but the state still maps to DeleteRequest, so
                    // a delete request is sent again until a delete response arrives.
                    messageInfo.MessageState = businessError ? MessageState.DeleteAcknowledgementBusinessError : MessageState.DeleteAcknowledgementSubmissionResponse;
                    break;

                case ResponseTypeFormatter.ResponseTypes.DeleteResponse:
                    // The final delete reply ends the protocol, marked Finished or
                    // FinishedWithErrors according to the earlier business error.
                    messageInfo.MessageState = businessError ? MessageState.DeleteResponseSuccessBusinessError : MessageState.DeleteResponseSuccess;
                    pvsMessageInfo.Finished = (int)(businessError ? FinishedStatesFormatter.FinishedStates.FinishedWithErrors : FinishedStatesFormatter.FinishedStates.Finished);
                    break;

                case ResponseTypeFormatter.ResponseTypes.SubmissionErrorDelete:
                    messageInfo.MessageState = businessError ? MessageState.DeleteSubmissionBussinesError : MessageState.DeleteSubmissionResponseError;
                    // The gateway refused the deletion. The error number and text are kept, and
                    // the new state has no further step.
                    pvsMessageInfo.ErrorCode = reply.ErrorNumber;
                    messageInfo.SetMessageStateText(reply.ErrorText);
                    break;

                default:
                    // Any other reply type stops processing with a service error naming the
                    // qualifier and function.
                    messageInfo.MessageState = MessageState.ServiceError;
                    messageInfo.SetMessageStateText(string.Format("Neočekávaná odpověď brány PVS ({0}, {1}).", reply.Qualifier, reply.Function));
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Upozorní uživatele, že čas dalšího dotazu na stav podání ještě nenastal.
        /// </summary>
        protected virtual void NotifyUserPollTime()
        {
            // Called when a poll is requested before PollTime; the request is then skipped without
            // changing the message.
            SendUserMessage(UserMessageSeverity.Warning, ResourcePartners.Pvs_UserMessage_CannotProcess, ResourcePartners.Pvs_UserMessage_CannotProcess_Description);
        }

        /// <summary>
        /// Podepíše data zprávy certifikátem uživatele: ČSSZ oddělený podpis CMS (Base64), Intrastat podpis XML obálky ECR;
        /// zprávy MF se podávají přes EPO.
        /// </summary>
        /// <exception cref="System.Security.Cryptography.CryptographicException">Certifikát nelze k podpisu použít.</exception>
        public static string SignData(string data, X509Certificate2 certificate, Partner partner)
        {
            // Each partner gets a different format. ČSSZ gets a detached CMS signature of the
            // UTF-8 bytes, MF is handed to EPOMessageProcessor, and Intrastat returns the signed
            // ECR XML as text. Any other partner throws.
            switch (partner)
            {
                case Partner.Cssz:
                    return Encryption.SignMessage(data, PvsHelper.PvsCsszEncodingUTF8, certificate, X509IncludeOption.EndCertOnly, true);
                case Partner.Mf:
                    return EPOMessageProcessor.SignData(data, certificate, partner);
                case Partner.Instat:
                    return ECR20Helpers.PodepisIntrastatBlackBoxem(data, certificate).OuterXml;
                default:
                    throw new NzsExceptionUnknownCase("partner", partner.ToString());
            }
        }

        #region Private methods

        /// <summary>
        /// Podání: obálka ČSSZ s klíčem VS, nebo obálka ECR Intrastatu s klíčem ID subjektu, se vloží do obálky GovTalk
        /// (přihlášení k bráně jménem a heslem, nebo certifikátem). Bez podpisu vrací null.
        /// </summary>
        private string CreateSubmissionRequest(MessageInfo message, PvsMessageInfo pvsMessageInfo, string messageClass)
        {
            string envelope, key;
            // Intrastat data are zipped, Base64-encoded and wrapped in an ECR envelope under the
            // upper-case message id, with a callback that obtains the user's signature through
            // GetDataSign. The gateway key is the CS identifier mapped from the company ICO.
            if (message.Partner == Partner.Instat)
            {
                // data zabalená do ZIP (Base64) v obálce ECR, kterou podepíše uživatel; zašifruje se certifikátem Intrastatu
                key = PvsCsMapping.TranslateCS(AppContext.DataContext, pvsMessageInfo.CompanyICO);
                envelope = EcrEnvelope.CreateECR2Zipped(key, message.Id.ToString().ToUpper(), Convert.ToBase64String(ZIPUtils.ZipToByteArray(message.Body)),
                    message, (sender, data, messageInfo) => GetDataSign(data, messageInfo));
            }
            else
            {
                // For ČSSZ, the key is the company's mapped VS and the envelope comes from
                // CreateCsszEnvelope.
                key = PvsVsMappings.TranslateVS(AppContext.DataContext, pvsMessageInfo.CompanyVS);
                envelope = CreateCsszEnvelope(message);
            }
            // An empty envelope means no signature was obtained; returning null makes
            // PrepareServiceRequest report nothing to send.
            if (string.IsNullOrEmpty(envelope))
            {
                return null;
            }

            var govTalkEnvelope = new GovTalkSubmissionRequestEnvelope(envelope, key, messageClass);
            // A login certificate is added only when the sign type is Certificate.
            if (PvsSettings.SignType == PvsSettings.PvsSignType.Certificate)
            {
                govTalkEnvelope.AddLoginCertificate(PvsSettings.SignCertificate.X509Certificate);
            }

            // Every new submission, including a retry after a recoverable error, restarts the poll
            // count and marks the protocol unfinished.
            pvsMessageInfo.PollCount = 0;
            pvsMessageInfo.Finished = (int)FinishedStatesFormatter.FinishedStates.Unfinished;
            return govTalkEnvelope.SubmissionRequest;
        }

        /// <summary>
        /// Obálka ČSSZ: data podepíše uživatel a zašifrují se certifikátem ČSSZ. Bez podpisu vrací null.
        /// </summary>
        private string CreateCsszEnvelope(MessageInfo message)
        {
            ETypes eType;
            // Unknown types throw before the user is asked to sign.
            if (!s_csszTypes.TryGetValue(message.MessageType, out eType))
            {
                throw new NzsExceptionUnknownCase("messageType", message.MessageType.ToString());
            }

            var signature = GetDataSign(message.Body, message) as string;
            if (string.IsNullOrEmpty(signature))
            {
                return null;
            }

            // The same plain UTF-8 body is signed and separately encrypted for the ČSSZ
            // certificate. The envelope carries the signature and the Base64 of the encoded CMS.
            var recipient = new EnvelopedCms(new ContentInfo(PvsHelper.PvsCsszEncodingUTF8.GetBytes(message.Body)));
            recipient.Encrypt(new CmsRecipient(CsszSettings.EncryptCertificate.X509Certificate));

            return new CsszMessageEnvelope(signature, Convert.ToBase64String(recipient.Encode()), eType).ToString();
        }

        private static string GetMessageClass(MessageType messageType)
        {
            string name = messageType.ToString();
            // The first matching prefix wins. For example, CSSZ_NEMPRI25 matches CSSZ_NEMPRI, and
            // CSSZ_SZZ covers both CSSZ_SZZVPP and CSSZ_SZZ_OSVC_VPP. Types with no listed prefix
            // throw.
            foreach (KeyValuePair<string, string> item in s_messageClasses)
            {
                if (name.StartsWith(item.Key))
                {
                    return item.Value;
                }
            }

            throw new NzsExceptionUnknownCase("messageType", name);
        }

        /// <summary>
        /// Chyba podání podle typu chyby brány: zotavitelná se podá znovu, chyba v datech uzavře protokol, ostatní jsou závažné.
        /// </summary>
        private static void SetSubmissionError(MessageInfo messageInfo, PvsMessageInfo pvsMessageInfo, Response reply)
        {
            // Recoverable errors map back to SubmissionRequest and are submitted again, and
            // business errors go on to the delete step. Any other error type is fatal, has no
            // further step and finishes with errors.
            switch (reply.ErrorType)
            {
                case ErrorTypeFormatter.ErrorTypes.Recoverable:
                    messageInfo.MessageState = MessageState.SubmissionRecoverableError;
                    break;
                case ErrorTypeFormatter.ErrorTypes.Business:
                    messageInfo.MessageState = MessageState.SubmissionBusinessError;
                    break;
                default:
                    messageInfo.MessageState = MessageState.SubmissionFatalError;
                    pvsMessageInfo.Finished = (int)FinishedStatesFormatter.FinishedStates.FinishedWithErrors;
                    break;
            }

            pvsMessageInfo.ErrorCode = reply.ErrorNumber;
            // The text and body are joined by a space and trimmed, so text "E1" with an empty body
            // gives "E1".
            messageInfo.SetMessageStateText(string.Format("{0} {1}", reply.ErrorText, reply.ErrorBody).Trim());
        }

        #endregion
    }
}
