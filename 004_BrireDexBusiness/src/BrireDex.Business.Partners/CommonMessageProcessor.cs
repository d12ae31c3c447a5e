using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Utility;
using BrireDex.Business.Ws;

namespace BrireDex.Business.Partners
{
    /// <summary>
    /// Společný postup zpracování zpráv partnera: výběr zpráv, kontrola licence (bez licence modulu končí zpráva
    /// ve stavu <see cref="MessageState.NoLicence"/>), sestavení požadavku (podpis dat zajistí uživatelské rozhraní),
    /// odeslání, zpracování odpovědi a uložení stavu zprávy.
    /// </summary>
    public abstract class CommonMessageProcessor
    {
        #region Events

        /// <summary>
        /// Procesor potřebuje podepsat data zprávy (obsluhuje uživatelské rozhraní).
        /// </summary>
        public event MessageProcessorEventArgs.MessageNeedSignDelegate MessageNeedSign;

        /// <summary>
        /// Procesor má hlášení pro uživatele.
        /// </summary>
        public event MessageProcessorEventArgs.UserMessageDelegate UserMessage;

        /// <summary>
        /// Procesor zprávu zpracoval a uložil.
        /// </summary>
        public event MessageProcessorEventArgs.MessageProcessedDelegate MessageProcessed;

        #endregion

        #region Steps of processing

        /// <summary>
        /// Název procesoru (do protokolu).
        /// </summary>
        protected abstract string Name { get; }

        /// <summary>
        /// Zda procesor zprávu v jejím stavu zpracuje.
        /// </summary>
        protected abstract bool CanProcessMessage(MessageInfo messageInfo);

        /// <summary>
        /// Zpráva pro hromadné dotažení čekajících odpovědí, nebo null, když partner takovou operaci nemá.
        /// </summary>
        protected abstract MessageInfo CreateGetAllWaiting();

        /// <summary>
        /// Zpracuje odpověď na hromadné dotažení (odpověď je v <see cref="MessageInfo.Response"/>).
        /// </summary>
        protected abstract void ProcessGetAllWaiting(MessageInfo messageInfo);

        /// <summary>
        /// Zprávy, které čekají na zpracování (pravidelný běh).
        /// </summary>
        protected abstract IEnumerable<MessageInfo> GetMessagesToProcess();

        /// <summary>
        /// Adresa služby pro zprávu v jejím stavu.
        /// </summary>
        protected abstract string GetServiceUrl(MessageInfo messageInfo);

        /// <summary>
        /// Sestaví požadavek; <paramref name="confirmSendMessage"/> je false, když se nemá nic odeslat.
        /// </summary>
        protected abstract string PrepareServiceRequest(Partner partner, MessageInfo message, out bool confirmSendMessage);

        /// <summary>
        /// Odešle požadavek a vrátí odpověď.
        /// </summary>
        protected abstract string SendMessage(string message, string url);

        /// <summary>
        /// Zpracuje odpověď: nastaví stav zprávy a uloží odpověď.
        /// </summary>
        protected abstract void ProcessServiceResponse(MessageInfo message, string request, string response);

        #endregion

        #region Process

        /// <summary>
        /// Zpracuje všechny zprávy, které na procesor čekají (pravidelný běh). Chyba jedné zprávy běh nepřeruší.
        /// </summary>
        public void Process()
        {
            // A null result means the partner has no bulk fetch. The licence check uses that
            // message's own partner and type, and failing it skips only this step, not the
            // per-message loop below.
            MessageInfo waiting = CreateGetAllWaiting();
            if (waiting != null && LicenseManager.IsModuleLicensed(waiting.Partner, waiting.MessageType))
            {
                // A failure of the bulk fetch is only logged, and the run goes on with the
                // individual messages.
                try
                {
                    bool confirmSendMessage;
                    string url = GetServiceUrl(waiting);
                    string request = PrepareServiceRequest(waiting.Partner, waiting, out confirmSendMessage);
                    if (confirmSendMessage)
                    {
                        waiting.Response = SendMessage(request, url);
                        ProcessGetAllWaiting(waiting);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Error(string.Format("{0}: Chyba při dotažení čekajících odpovědí", Name), ex);
                }
            }

            // The query is copied to a list first, because each Process call changes message
            // states and saves the context while the loop runs.
            foreach (MessageInfo messageInfo in GetMessagesToProcess().ToList())
            {
                try
                {
                    Process(messageInfo);
                }
                catch (Exception ex)
                {
                    LogManager.Error(string.Format("{0}: Chyba při ukládání zprávy {1}", Name, messageInfo.Id), ex);
                    // All messages share one data context, so leftovers of a failed message are
                    // discarded here. Otherwise the next message's SaveChanges would write them
                    // too.
                    DataHelper.DiscardPendingChanges();
                }
            }
        }

        /// <summary>
        /// Zpracuje zprávu, když ji procesor v jejím stavu zpracovává, a uloží ji.
        /// </summary>
        /// <returns>Zda procesor zprávu převzal.</returns>
        public bool Process(MessageInfo messageInfo)
        {
            // Returning false lets the manager offer the message to the next processor. Nothing is
            // saved and no event is raised.
            if (!CanProcessMessage(messageInfo))
            {
                return false;
            }

            // The state is captured before any step can change it, so SaveMessage can tell whether
            // a history entry is needed.
            MessageState oldState = messageInfo.MessageState;
            try
            {
                if (!LicenseManager.IsModuleLicensed(messageInfo.Partner, messageInfo.MessageType))
                {
                    // Nothing is sent. The state change is still saved and recorded in history by
                    // SaveMessage.
                    messageInfo.MessageState = MessageState.NoLicence;
                }
                else
                {
                    bool confirmSendMessage;
                    string url = GetServiceUrl(messageInfo);
                    string request = PrepareServiceRequest(messageInfo.Partner, messageInfo, out confirmSendMessage);
                    // When nothing is to be sent, the message is still saved and MessageProcessed
                    // is still raised.
                    if (confirmSendMessage)
                    {
                        string response = SendMessage(request, url);
                        ProcessServiceResponse(messageInfo, request, response);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Error(string.Format("{0}: Chyba při zpracování zprávy {1}", Name, messageInfo.Id), ex);
                // An exception from any step ends as InternalException with the exception text,
                // and the message is still saved below.
                messageInfo.MessageState = MessageState.InternalException;
                messageInfo.SetMessageStateText(ex.Message);
            }

            // Saving sits outside the try, so an exception from SaveChanges goes to the caller. In
            // the periodic run, that caller logs it and discards pending changes.
            SaveMessage(messageInfo, oldState);
            MessageProcessed?.Invoke(this, messageInfo);
            return true;
        }

        #endregion

        #region Helpers for processors

        /// <summary>
        /// Požádá uživatelské rozhraní o podpis dat; bez obsluhy nebo při odmítnutí vrací null.
        /// </summary>
        protected object GetDataSign(object data, MessageInfo messageInfo)
        {
            // The local copy keeps an unsubscribe between the null check and the call from causing
            // a null call.
            var handler = MessageNeedSign;
            return handler == null ? null : handler(this, data, messageInfo);
        }

        /// <summary>
        /// Pošle uživateli hlášení.
        /// </summary>
        protected void SendUserMessage(UserMessageSeverity severity, string title, string message)
        {
            var handler = UserMessage;
            if (handler != null)
            {
                handler(this, new MessageProcessorEventArgs(severity, title, message));
            }
        }

        /// <summary>
        /// Odešle text metodou POST (proxy podle nastavení připojení) a vrátí text odpovědi, i chybové odpovědi serveru.
        /// </summary>
        protected static string SendHttpRequest(string url, string message, Encoding encoding)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            // The charset names the same encoding used for the bytes below, so the server decodes
            // the body as it was sent.
            request.ContentType = "text/xml; charset=" + encoding.WebName;
            request.SetProxyToRequest();

            byte[] data = encoding.GetBytes(message);
            // ContentLength counts bytes, not characters. In UTF-8 the text "č" is 1 character but
            // 2 bytes.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    return ReadResponse(response, encoding);
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (WebResponse response = ex.Response)
                {
                    return ReadResponse(response, encoding);
                }
            }
        }

        #endregion

        #region Private methods

        private static string ReadResponse(WebResponse response, Encoding encoding)
        {
            // The response is decoded with the request's encoding, whatever charset the response
            // headers give.
            using (var reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Zapíše změnu stavu do historie zprávy (pokud ji procesor nezapsal sám) a uloží změny.
        /// </summary>
        private static void SaveMessage(MessageInfo messageInfo, MessageState oldState)
        {
            DataEntities context = AppContext.DataContext;
            int stateId = messageInfo.MessageStateId;
            // This looks for a history detail already added or modified for this message with its
            // current state. A processor that recorded the change itself then gets no duplicate.
            bool recorded = context.ChangeTracker.Entries<MessageInfoDetail>()
                .Any(item => (item.State == EntityState.Added || item.State == EntityState.Modified)
                    && item.Entity.MessageInfo == messageInfo && item.Entity.MessageStateId == stateId);

            // An unchanged state adds no history entry.
            if (messageInfo.MessageState != oldState && !recorded)
            {
                messageInfo.AddMessageDetail();
            }

            context.SaveChanges();
        }

        #endregion
    }
}
