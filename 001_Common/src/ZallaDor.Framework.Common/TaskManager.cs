/*
 * Runs callbacks one at a time, in the order they were queued, on a single background thread.
 * EnqueueTask starts that thread the first time it is called and then adds the callback and its
 * state to a blocking queue. ProcessQueue takes items from that queue one by one.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace ZallaDor.Framework.Common
{
    /// <summary>
    /// Fronta práce na pozadí: úlohy běží jedna po druhé v pořadí zařazení, v jednom vlákně na pozadí.
    /// </summary>
    public static class TaskManager
    {
        #region Deklarace

        private static readonly BlockingCollection<KeyValuePair<WaitCallback, object>> s_queue =
            new BlockingCollection<KeyValuePair<WaitCallback, object>>();
        private static readonly object s_lock = new object();
        private static Thread s_worker;

        #endregion Deklarace

        /// <summary>
        /// Zařadí úlohu do fronty.
        /// </summary>
        /// <param name="callback">Úloha.</param>
        /// <param name="state">Data předaná úloze.</param>
        public static void EnqueueTask(WaitCallback callback, object state)
        {
            // The lock makes the null check and the thread creation one step, so two callers
            // queuing their first task at the same moment still start only one worker.
            lock (s_lock)
            {
                if (s_worker == null)
                {
                    // A background thread does not keep the process alive, so tasks still in the
                    // queue when the process exits are not run.
                    s_worker = new Thread(ProcessQueue) { IsBackground = true, Name = "ZallaDor.TaskManager" };
                    s_worker.Start();
                }
            }

            s_queue.Add(new KeyValuePair<WaitCallback, object>(callback, state));
        }

        private static void ProcessQueue()
        {
            // Nothing marks the queue complete, so this loop blocks waiting for new tasks for the
            // life of the process.
            foreach (var task in s_queue.GetConsumingEnumerable())
            {
                try
                {
                    task.Key(task.Value);
                }
                catch (Exception ex)
                {
                    // Catching here keeps the worker alive, so later tasks still run after one of
                    // them throws.
                    LogManager.Error("ZallaDor.Framework.Common.TaskManager: úloha skončila výjimkou.", ex);
                }
            }
        }
    }
}
