using System;
using System.Collections.Generic;
using System.Threading;

using ZallaDor.Framework.Common;

using BrireDex.Business.Model;

namespace BrireDex.Business.Utility
{
    /// <summary>
    /// Správce hlídačů zpráv: hlídač složky pro každý portál, jehož nastavení složky uvádí (VZP B2B, ZP MV ČR,
    /// VZP Point, Portál ZP). Automatické složky kontroluje v periodě WatchTimeout; nové zprávy ukládá.
    /// </summary>
    public class MessageWatcher
    {
        #region Locals

        /// <summary>
        /// Only portals listed here get a FolderWatcher. For any other portal, ProcessManualInput
        /// finds no watcher and returns empty event args.
        /// </summary>
        private static readonly Portal[] s_portals = { Portal.VzpB2B, Portal.PortalZP, Portal.ZPMVCR, Portal.VzpPoint };

        private readonly object m_lock = new object();
        private IDictionary<Portal, IMessageWatcher> m_watchers;
        private Timer m_timer;
        private int m_period;

        #endregion

        #region Events

        /// <summary>
        /// Hlídač uložil nové zprávy (vlákno kontroly složek, u ručního načtení vlákno volajícího).
        /// </summary>
        public event MessageWatcherEventArgs.NewMessagesDelegate NewMessages;

        #endregion

        #region Public methods

        /// <summary>
        /// Načte nastavení hlídačů a spustí kontrolu automatických složek (perioda 0 ji vypne).
        /// </summary>
        public void Start()
        {
            lock (m_lock)
            {
                // Start can be called again to reapply the settings. Stopping first stops the old
                // timer before the watchers are replaced. The lock is re-entrant, so the nested
                // lock in Stop does not block.
                Stop();
                m_watchers = CreateWatchers();
                // WatchTimeout is in seconds, so 30 gives 30000 ms. A value of zero or below means
                // no timer. Above 2147483 seconds the product overflows int.
                m_period = AppContext.Current.AppSettings.WatchTimeout * 1000;
                if (m_period > 0)
                {
                    // This is a one-shot timer because the period is Infinite. OnTimer re-arms it
                    // only after a full pass, so two passes never overlap.
                    m_timer = new Timer(OnTimer, null, m_period, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// Zastaví kontrolu automatických složek.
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

        /// <summary>
        /// Udělá zprávu z ručně vybraného souboru portálu a uloží ji.
        /// </summary>
        /// <returns>Uložené zprávy; prázdné, nejde-li obsah souboru určit.</returns>
        public MessageWatcherEventArgs ProcessManualInput(Portal portal, string path)
        {
            IMessageWatcher watcher;
            lock (m_lock)
            {
                // Manual input also works without Start. It builds the watchers but no timer.
                if (m_watchers == null)
                {
                    m_watchers = CreateWatchers();
                }
                m_watchers.TryGetValue(portal, out watcher);
            }

            if (watcher == null)
            {
                return new MessageWatcherEventArgs();
            }

            // Runs outside the lock, so a long file does not block Start, Stop or a timer pass.
            MessageWatcherEventArgs result = watcher.ProcessManualInput(path);
            // Messages are saved and announced only when there are any. The result is returned
            // either way.
            if (result.Messages.Count > 0)
            {
                OnNewMessages(watcher, result);
            }
            return result;
        }

        #endregion

        #region Private methods

        private IDictionary<Portal, IMessageWatcher> CreateWatchers()
        {
            var watchers = new Dictionary<Portal, IMessageWatcher>();
            foreach (Portal portal in s_portals)
            {
                IMessageWatcher watcher = new FolderWatcher(portal);
                watcher.NewMesasge += OnNewMessages;
                watcher.UnknownMessage += OnUnknownMessage;
                watchers.Add(portal, watcher);
            }
            return watchers;
        }

        /// <summary>
        /// Kontrola automatických složek (vlákno časovače); další kontrola se naplánuje po skončení této.
        /// </summary>
        private void OnTimer(object state)
        {
            try
            {
                IDictionary<Portal, IMessageWatcher> watchers;
                lock (m_lock)
                {
                    // Takes a snapshot under the lock because Start may swap the dictionary while
                    // a pass runs. This pass finishes on the old watchers.
                    watchers = m_watchers;
                }

                foreach (IMessageWatcher watcher in watchers.Values)
                {
                    // Each watcher has its own try, so one failing portal does not skip the rest.
                    try
                    {
                        watcher.Process(DateTime.Now);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Error("BrireDex.Business.Utility.MessageWatcher.OnTimer", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("BrireDex.Business.Utility.MessageWatcher.OnTimer", ex);
            }
            finally
            {
                // The data context is per thread. Disposing it here means each pass on the timer
                // thread starts with a fresh context.
                AppContext.CloseDataContext();
                lock (m_lock)
                {
                    // After Stop the timer is null, so nothing is rescheduled. Checking it under
                    // the same lock closes the race with Stop.
                    m_timer?.Change(m_period, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// Uloží nové zprávy a předá je hlídači k archivaci a odstranění zdrojových souborů.
        /// </summary>
        private void OnNewMessages(object sender, MessageWatcherEventArgs e)
        {
            // Saving comes before PostProcessMessages. If SaveChanges throws, the source files are
            // not archived or removed. It runs on the caller's thread and uses that thread's
            // context.
            AppContext.DataContext.SaveChanges();
            ((IMessageWatcher)sender).PostProcessMessages(this, e);
            NewMessages?.Invoke(this, e);
            LogManager.InfoFormat("BrireDex.Business.Utility.MessageWatcher: {0}, nové zprávy: {1}", ((IMessageWatcher)sender).InternalName, e.Messages.Count);
        }

        private void OnUnknownMessage(object sender, MessageWatcherEventArgs e)
        {
            foreach (var message in e.Messages)
            {
                // Files with unknown content are only logged, never saved.
                LogManager.WarnFormat("BrireDex.Business.Utility.MessageWatcher: {0}, obsah souboru '{1}' nelze určit.", ((IMessageWatcher)sender).InternalName, message.Name);
            }
        }

        #endregion
    }
}
