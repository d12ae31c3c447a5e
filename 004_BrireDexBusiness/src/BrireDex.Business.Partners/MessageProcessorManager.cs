using System;
using System.Collections.Generic;
using System.Threading;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Partners.PortalZP;
using BrireDex.Business.Partners.Pvs;
using BrireDex.Business.Partners.Vzp;
using BrireDex.Business.Partners.VZPPoint;
using BrireDex.Business.Partners.ZPMVCR;

namespace BrireDex.Business.Partners
{
    /// <summary>
    /// Procesory zpráv všech partnerů: zpracování jedné zprávy (hned nebo ve frontě <see cref="TaskManager"/>)
    /// a pravidelný běh, který zpracuje všechny čekající zprávy.
    /// </summary>
    public class MessageProcessorManager
    {
        #region Locals

        private readonly IList<CommonMessageProcessor> m_processors;
        private readonly object m_lock = new object();
        private Timer m_timer;
        private int m_running;

        #endregion

        #region Events

        /// <summary>
        /// Procesor potřebuje podepsat data zprávy; obsluha (uživatelské rozhraní) vrací podepsaná data, nebo null.
        /// </summary>
        public event MessageProcessorEventArgs.MessageNeedSignDelegate MessageNeedSign;

        /// <summary>
        /// Procesor má hlášení pro uživatele.
        /// </summary>
        public event MessageProcessorEventArgs.UserMessageDelegate UserMessage;

        /// <summary>
        /// Procesor zprávu zpracoval a uložil (vlákno zpracování).
        /// </summary>
        public event MessageProcessorEventArgs.MessageProcessedDelegate MessageProcessed;

        #endregion

        /// <summary>
        /// Konstruktor; vytvoří procesory partnerů.
        /// </summary>
        public MessageProcessorManager()
        {
            // Order matters. Process hands a message to the first processor that accepts it, and
            // the periodic run visits processors in this order.
            m_processors = new List<CommonMessageProcessor>
            {
                new PvsMessageProcessor(),
                new EPOMessageProcessor(),
                new ZPMVCRMessageProcessor(),
                new PortalZPMessageProcessor(),
                new VzpB2bMessageProcessor(),
                new VZPPointMessageProcessor(),
            };

            foreach (CommonMessageProcessor processor in m_processors)
            {
                // The lambdas read the manager's events only when raised, so handlers subscribed
                // after construction are still reached. Without a subscriber, signing returns
                // null.
                processor.MessageNeedSign += (sender, dataToSign, messageInfo) =>
                    MessageNeedSign == null ? null : MessageNeedSign(sender, dataToSign, messageInfo);
                processor.UserMessage += (sender, e) => UserMessage?.Invoke(sender, e);
                processor.MessageProcessed += (sender, messageInfo) => MessageProcessed?.Invoke(sender, messageInfo);
            }
        }

        #region Process

        /// <summary>
        /// Předá zprávu procesoru, který ji v jejím stavu zpracovává.
        /// </summary>
        public void Process(MessageInfo messageInfo)
        {
            // If no processor accepts the message, it is left as it is, with no log entry.
            foreach (CommonMessageProcessor processor in m_processors)
            {
                if (processor.Process(messageInfo))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Zařadí zpracování zprávy do fronty úloh; úloha si zprávu načte znovu z databáze.
        /// </summary>
        public void ProcessAsync(MessageInfo messageInfo)
        {
            // Only the id is queued. The task loads the message into the data context that it
            // closes when it ends.
            TaskManager.EnqueueTask(ProcessAsyncInt, messageInfo.Id);
        }

        private void ProcessAsyncInt(object state)
        {
            try
            {
                MessageInfo messageInfo = AppContext.DataContext.MessageInfos.Find((Guid)state);
                // A message no longer found, for example deleted in the meantime, is skipped.
                if (messageInfo != null)
                {
                    Process(messageInfo);
                }
            }
            finally
            {
                // The context is closed even when processing throws, so the next task does not
                // reuse it.
                AppContext.CloseDataContext();
            }
        }

        #endregion

        #region Start / Stop

        /// <summary>
        /// Spustí pravidelné zpracování zpráv s periodou nastavení ProcessTimeout.
        /// </summary>
        public void Start()
        {
            lock (m_lock)
            {
                if (m_timer == null)
                {
                    // ProcessTimeout is in seconds: 60 gives 60000 ms. The first run comes after
                    // one period, not at start.
                    int period = AppContext.Current.AppSettings.ProcessTimeout * 1000;
                    m_timer = new Timer(OnTimer, null, period, period);
                }
            }
        }

        /// <summary>
        /// Zastaví pravidelné zpracování zpráv (probíhající běh doběhne).
        /// </summary>
        public void Stop()
        {
            lock (m_lock)
            {
                if (m_timer != null)
                {
                    m_timer.Dispose();
                    m_timer = null;
                }
            }
        }

        private void OnTimer(object state)
        {
            // Only one run exists at a time. Ticks that come while a run is queued or running are
            // dropped, not queued.
            if (Interlocked.CompareExchange(ref m_running, 1, 0) == 0)
            {
                TaskManager.EnqueueTask(ProcessAll, null);
            }
        }

        private void ProcessAll(object state)
        {
            try
            {
                foreach (CommonMessageProcessor processor in m_processors)
                {
                    try
                    {
                        // A failing processor is logged and the rest still run.
                        processor.Process();
                    }
                    catch (Exception ex)
                    {
                        LogManager.Error("BrireDex.Business.Partners.MessageProcessorManager.ProcessAll", ex);
                    }
                }
            }
            finally
            {
                AppContext.CloseDataContext();
                // The flag is reset last and inside finally, so an exception cannot block every
                // later run.
                Interlocked.Exchange(ref m_running, 0);
            }
        }

        #endregion
    }
}
