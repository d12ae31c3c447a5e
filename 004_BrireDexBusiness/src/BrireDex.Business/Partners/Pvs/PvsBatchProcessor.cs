/*
 * Runs one pass over a partner's pending messages. Process takes the messages it is given, or
 * loads them, and splits them by MessageState into four snapshot lists ordered by Received. It
 * then hands every message to the injected MessageProcessorManager, phase by phase. When a run
 * starts, events report progress in this order: ProcessBegin, then StateChanged once per phase,
 * then MessageUpdate and MessageChanged per message (with PollTime while waiting), and ProcessEnd
 * last. ProcessAsync queues the same work on TaskManager and closes AppContext's data context
 * afterwards. Interrupt sets a flag that is checked between steps, and DoMessageToEnd makes a
 * message be polled and reprocessed until it leaves the polling states.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Properties;
using BrireDex.Business.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BrireDex.Business.Partners.Pvs
{
    public class PvsBatchProcessor
    {
        /// <summary>
        /// When true, a message that is still in SubmissionPoll (for any partner but Mf) or in
        /// SubmissionResponse after processing is waited on until its poll time. It is then
        /// processed again instead of moving on to the next message.
        /// </summary>
        private bool doMessageToEnd;

        public bool DoMessageToEnd
        {
            get { return doMessageToEnd; }
            set { doMessageToEnd = value; }
        }

       
        #region Events
        #region StateChangedDelegate

        /// <summary>
        /// Represents the method that will handle the StateChanged event.
        /// </summary>
        public delegate void StateChangedDelegate(object sender, StateChangedEventArgs e);

        /// <summary>
        /// Event that occurs when some messages change state.
        /// </summary>
        public event StateChangedDelegate StateChanged;

        /// <summary>
        /// Raises the StateChanged event.
        /// </summary>
        protected void OnStateChanged(MessageState oldState, MessageState newState, int newStateCount)
        {
            // Raised once per phase, before that phase's messages are handled, with the number of
            // messages in that phase.
            if (StateChanged != null)
            {
                StateChanged.Invoke(this, new StateChangedEventArgs(oldState, newState, newStateCount));
            }
        }
        #endregion

        #region MessageChangedDelegate

        /// <summary>
        /// Represents the method that will handle the MessageChanged event.
        /// </summary>
        public delegate void MessageChangedDelegate(object sender, MessageChangedEventArgs e);

        public delegate void MessageEndedDelegate(object sender, MessageChangedEventArgs e);

        /// <summary>
        /// Event that occurs when some message has changed.
        /// </summary>
        public event MessageChangedDelegate MessageChanged;

        /// <summary>
        /// Raises the MessageChanged event.
        /// </summary>
        protected void OnMessageChanged(MessageInfo message)
        {
            // MessageChanged fires once a message is finished for this run, that is, after its
            // last processing pass when no further poll wait follows.
            if (MessageChanged != null)
            {
                MessageChanged.Invoke(this, new MessageChangedEventArgs(message));
            }
        }
        #endregion

        #region MessageChangedDelegate

        /// <summary>
        /// Event that occurs when some message has changed.
        /// </summary>
        public event MessageChangedDelegate MessageUpdate;

        /// <summary>
        /// Raises the MessageUpdated event.
        /// </summary>
        protected void OnMessageUpdated(MessageInfo message)
        {
            // MessageUpdate fires before every call to the manager, so with DoMessageToEnd a
            // single message can raise it several times.
            if (MessageUpdate != null)
            {
                MessageUpdate.Invoke(this, new MessageChangedEventArgs(message));
            }
        }
        #endregion

        #region PollTimeDelegate

        /// <summary>
        /// Represents the method that will handle the PollTime event.
        /// </summary>
        public delegate void PollTimeDelegate(object sender, MessageChangedEventArgs e);

        /// <summary>
        /// Event that occurs while a message waits for its poll time.
        /// </summary>
        public event MessageChangedDelegate PollTime;

        /// <summary>
        /// Raises the PollTime event.
        /// </summary>
        protected void OnPollTime(MessageInfo message)
        {
            // Raised about once a second while a message waits for its PollTime.
            if (PollTime != null)
            {
                PollTime.Invoke(this, new MessageChangedEventArgs(message));
            }
        }
        #endregion

        #region ProcessBeginDelegate

        /// <summary>
        /// Represents the method that will handle the ProcessBegin event.
        /// </summary>
        public delegate void ProcessBeginDelegate(object sender, ProcessBeginEventArgs e);

        /// <summary>
        /// Event that occurs when batch processing has begun.
        /// </summary>
        public event ProcessBeginDelegate ProcessBegin;

        /// <summary>
        /// Raises the ProcessBegin event.
        /// </summary>
        protected void OnProcessBegin(IList<MessageInfo> messages)
        {
            // Fires even for a null or empty list, because Process checks the list only after
            // raising it.
            if (ProcessBegin != null)
            {
                var e = new ProcessBeginEventArgs(messages);
                ProcessBegin.Invoke(this, e);
            }
        }
        #endregion

        #region ProcessEndDelegate

        /// <summary>
        /// Represents the method that will handle the ProcessEnd event.
        /// </summary>
        public delegate void ProcessEndDelegate(object sender, ProcessEndEventArgs e);

        /// <summary>
        /// Event that occurs when batch processing has ended.
        /// </summary>
        public event ProcessEndDelegate ProcessEnd;

        /// <summary>
        /// Raises the ProcessEnd event.
        /// </summary>
        protected void OnProcessEnd()
        {
            if (ProcessEnd != null)
            {
                // Carries the interrupt flag as it stands when the run ends, so handlers can tell
                // an interrupted run from a completed one.
                var e = new ProcessEndEventArgs(m_interrupted);
                ProcessEnd.Invoke(this, e);
            }
        }
        #endregion
        #endregion

        #region Properties
        #region Processing

        /// <summary>
        /// True while Process is running. A call made during that time throws instead of waiting on
        /// m_lock.
        /// </summary>
        private bool m_processing;
        #endregion

        #region Interrupted

        /// <summary>
        /// Set by Interrupt and read by Process, by both ProcessMessageList overloads and by the
        /// poll wait. Because it is private, it stops work only between steps, not inside a manager
        /// call.
        /// </summary>
        private bool m_interrupted;
        #endregion

        #region MessageProcessorManager

        /// <summary>
        /// Does the per-message work. This class decides the order, the repetition and the waiting
        /// around it.
        /// </summary>
        private MessageProcessorManager m_messageProcessorManager;
        #endregion
        #endregion

        #region Variables
        /// <summary>
        /// Serializes the body of Process.
        /// </summary>
        private object m_lock = new object();
        #endregion

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public PvsBatchProcessor(MessageProcessorManager messageProcessorManager)
        {
            m_messageProcessorManager = messageProcessorManager;
        }

        #region ProcessAsync

        /// <summary>
        /// Calls Process method asynchronnously.
        /// </summary>
        public void ProcessAsync(Partner partner, object messages)
        {
            // ProcessAsyncInt reads back the keys Partner and, when given, Messages. Messages must
            // then be an IList<MessageInfo>, since it is cast to that type.
            var state = new StateObject();
            state.Add("Partner", partner);
            if (messages != null)
            {
                state.Add("Messages", messages);
            }

            LogManager.DebugFormat("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.ProcessAsync(partner={0})",
                                   partner);

            // Returns at once. The run happens on whatever thread TaskManager uses, and its
            // progress arrives through the events.
            TaskManager.EnqueueTask(ProcessAsyncInt, state);
        }

        /// <summary>
        /// Processes messages from the given partner.
        /// </summary>
        private void ProcessAsyncInt(object state)
        {
            Partner partner = (Partner)((StateObject)state)["Partner"];

            try
            {
                // Each passed message is reloaded by Id through the current data context, so the
                // worker processes the entities from that context rather than the caller's
                // objects. Without Messages the list is null, and Process queries the database
                // itself.
                Process(partner, ((StateObject)state).ContainsKey("Messages") ? ((IList<MessageInfo>)((StateObject)state)["Messages"]).Select(it => AppContext.DataContext.MessageInfos.Find(it.Id)).ToList() : null);
            }
            finally
            {
                // Closes the data context even when Process throws, including the NzsException
                // raised for an overlapping run.
                AppContext.CloseDataContext();
            }
        }

        private static IList<MessageInfo> LoadMessagesToProcess(Partner partner)
        {
            LogManager.DebugFormat("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.LoadMessagesToProcess(partner={0})", partner);
            // These are the same four states Process splits into phases. A message in any other
            // state is not picked up.
            const int intMessageReadyToSend = (int)MessageState.ReadyToSend;
            const int intMessageSubmissionPoll = (int)MessageState.SubmissionPoll;
            const int intMessageSubmissionResponse = (int)MessageState.SubmissionResponse;
            const int intMessageSubmissionRecoverableError = (int)MessageState.SubmissionRecoverableError;
            var intPartner = (int)partner;
            var messages = AppContext.DataContext.MessageInfos.Where(it =>
                                                                     it.PartnerId == intPartner &&
                                                                     (it.MessageStateId == intMessageReadyToSend ||
                                                                      it.MessageStateId == intMessageSubmissionPoll ||
                                                                      it.MessageStateId == intMessageSubmissionResponse ||
                                                                      it.MessageStateId == intMessageSubmissionRecoverableError) &&
                                                                     !it.IsDeleted);

            // Materialized after the user-rights filter, so the later splits in Process run in
            // memory over one fixed list.
            return DataHelper.FilterMessagesByUserRights(messages).ToList();
        }
        #endregion

        #region Process

        /// <summary>
        /// Processes messages from the given partner.
        /// </summary>
        public void Process(Partner partner, IList<MessageInfo> listMessages)
        {
            LogManager.DebugFormat("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.Process(partner={0})", partner);

            // Instat is refused before any flag or event changes, so callers see neither
            // ProcessBegin nor ProcessEnd.
            if (partner == Partner.Instat)
            {
                LogManager.InfoFormat("Pro daného partnera ({0}) není od 1.1.2012 již možnost odesílat.", partner);
                return;
            }

            // An interrupted processor returns here silently, also without raising any events.
            if (m_interrupted)
                return;

            // Checked before the lock is taken. A call made while a run is active fails with
            // NzsException instead of queuing behind it.
            if (m_processing) throw new NzsException(ResourcePartners.Pvs_BatchProcessingAlreadyInProgress);

            try
            {
                lock (m_lock)
                {
                    m_processing = true;

                    IList<MessageInfo> listAllMessages, listBatchMessages1, listBatchMessages2, listBatchMessages3, listBatchMessages4;

                    // A supplied list is used as is, without the partner, state, deletion or
                    // rights filtering that LoadMessagesToProcess applies. Messages in other
                    // states are simply left out of all four phases.
                    if (listMessages != null)
                        listAllMessages = listMessages;
                    else
                        listAllMessages = LoadMessagesToProcess(partner);

                    OnProcessBegin(listAllMessages);

                    // Returning here still runs the finally block, so m_processing is reset and
                    // ProcessEnd fires.
                    if (listAllMessages == null || listAllMessages.Count == 0 || m_interrupted)
                        return;

                    const int intReadyToSend = (int)MessageState.ReadyToSend;
                    // All four lists are built before any processing. A message moved from
                    // ReadyToSend to SubmissionPoll in phase one is therefore not picked up again
                    // by phase two of the same run.
                    listBatchMessages1 = (from it in listAllMessages
                                          where it.MessageStateId == intReadyToSend
                                          orderby it.Received
                                          select it).ToList();

                    const int intSubmissionPoll = (int)MessageState.SubmissionPoll;
                    listBatchMessages2 = (from it in listAllMessages
                                          where it.MessageStateId == intSubmissionPoll
                                          orderby it.Received
                                          select it).ToList();

                    const int intSubmissionResponse = (int)MessageState.SubmissionResponse;
                    listBatchMessages3 = (from it in listAllMessages
                                          where it.MessageStateId == intSubmissionResponse
                                          orderby it.Received
                                          select it).ToList();

                    const int intSubmissionRecoverableError = (int)MessageState.SubmissionRecoverableError;
                    listBatchMessages4 = (from it in listAllMessages
                                          where it.MessageStateId == intSubmissionRecoverableError
                                          orderby it.Received
                                          select it).ToList();

                    // Each phase reports the previous phase's state, its own state and its count.
                    // For example, 3 ReadyToSend messages and 1 SubmissionResponse message give
                    // StateChanged (Unknown, ReadyToSend, 3), (ReadyToSend, SubmissionPoll, 0),
                    // (SubmissionPoll, SubmissionResponse, 1) and (SubmissionResponse,
                    // SubmissionRecoverableError, 0).
                    ProcessMessageList(listBatchMessages1, MessageState.Unknown, MessageState.ReadyToSend);
                    ProcessMessageList(listBatchMessages2, MessageState.ReadyToSend, MessageState.SubmissionPoll);
                    ProcessMessageList(listBatchMessages3, MessageState.SubmissionPoll, MessageState.SubmissionResponse);
                    ProcessMessageList(listBatchMessages4, MessageState.SubmissionResponse, MessageState.SubmissionRecoverableError);
                }
            }
            finally
            {
                // The flag is reset and ProcessEnd is raised even when loading or an event handler
                // throws, so a later Process call is not blocked.
                m_processing = false;

                OnProcessEnd();
            }
        }

        private void ProcessMessageList(IList<MessageInfo> messageList, MessageState oldState, MessageState newState)
        {
            LogManager.DebugFormat("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.ProcessMessageListByState(oldState={0}, newState={1})", oldState, newState);
            try
            {
                if (m_interrupted) return;

                // Lists built by Process are never null, but a null list would still be reported
                // as a phase with 0 messages.
                if (messageList == null)
                {
                    OnStateChanged(oldState, newState, 0);
                    return;
                }
                else
                {
                    OnStateChanged(oldState, newState, messageList.Count());
                }

                // The count is reported before any message of the phase is handled, so handlers
                // can size progress displays up front.
                ProcessMessageList(messageList);
            }
            catch (Exception exc)
            {
                // Exceptions are logged and swallowed here. A failure ends only the rest of the
                // current phase, and Process continues with the next phase.
                LogManager.Error("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.ProcessMessageListByState", exc);
            }
        }

        private void ProcessMessageList(IEnumerable<MessageInfo> messages)
        {
            LogManager.Debug("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.ProcessMessageList(messages)");

            // Each message is handled fully, including any poll waits, before the next one starts.
            foreach (var message in messages)
            {
                var stayInLoop = true;
                while (stayInLoop)
                {
                    // Reset on each pass. Only the DoMessageToEnd branch below can ask for another
                    // pass over the same message.
                    stayInLoop = false;
                    // Leaving here raises no MessageChanged for the current message.
                    if (m_interrupted) return;

                    OnMessageUpdated(message);

                    // The manager may change MessageStateId and PvsMessageInfo; the checks below
                    // read them after this call.
                    m_messageProcessorManager.Process(message);
                    if (doMessageToEnd)
                    {
                        // Checked on the state after processing. SubmissionPoll counts only for
                        // partners other than Mf, while SubmissionResponse counts for all
                        // partners.
                        if ((message.MessageStateId == (int)MessageState.SubmissionPoll &&
                             message.Partner != Partner.Mf) ||
                            message.MessageStateId == (int)MessageState.SubmissionResponse)
                        {
                            // Without PvsMessageInfo there is no poll time to wait for, so the
                            // message counts as done.
                            stayInLoop = message.PvsMessageInfo != null;

                            // A missing PollTime becomes DateTime.MinValue, so the message is
                            // reprocessed at once. Otherwise the loop waits in one-second steps; a
                            // poll time 5 seconds ahead gives about five PollTime events.
                            // Interrupt ends the wait early.
                            while (stayInLoop && DateTime.Now < message.PvsMessageInfo.PollTime.GetValueOrDefault() &&
                                   !m_interrupted)
                            {
                                OnPollTime(message);

                                Thread.Sleep(1000);
                            }
                        }
                    }
                    // Raised only when no further pass follows. After a wait ended by Interrupt,
                    // the loop re-enters and returns at the flag check without raising it.
                    if (!stayInLoop)
                        OnMessageChanged(message);
                }
            }
        }
        #endregion


        #region Interrupt

        /// <summary>
        /// Interupts batch processing.
        /// </summary>
        public void Interrupt()
        {
            LogManager.Debug("BrireDex.Business.Partners.Pvs.PvsBatchProcessor.Interrupt()");
            // Only sets the flag. Work stops at the next check, and a manager call already running
            // completes first.
            m_interrupted = true;
        }
        #endregion


        #region StateChangedEventArgs

        /// <summary>
        /// Provides data for StateChanged event.
        /// </summary>
        public class StateChangedEventArgs : EventArgs
        {
            #region Properties
            #region OldState

            /// <summary>
            /// Returns old state.
            /// </summary>
            public MessageState OldState { get; private set; }
            #endregion

            #region NewState

            /// <summary>
            /// Returns new state.
            /// </summary>
            public MessageState NewState { get; private set; }
            #endregion

            #region NewStateCount

            /// <summary>
            /// Returns count of messages with new state.
            /// </summary>
            public Int32 NewStateCount { get; private set; }
            #endregion
            #endregion

            #region Fields
            /// <summary>
            /// Represents empty arguments.
            /// </summary>
            public static readonly StateChangedEventArgs Empty = new StateChangedEventArgs(MessageState.Unknown, MessageState.Unknown, -1);
            #endregion

            #region Constructor
            /// <param name="oldState">Old message state.</param>
            /// <param name="newState">New message state.</param>
            /// <param name="newStateCount">Count of messages with new state.</param>
            internal StateChangedEventArgs(MessageState oldState, MessageState newState, int newStateCount)
            {
                OldState = oldState;
                NewState = newState;
                NewStateCount = newStateCount;
            }
            #endregion
        }
        #endregion

        #region MessageChangedEventArgs

        /// <summary>
        /// Provides data for MessageChanged event.
        /// </summary>
        public class MessageChangedEventArgs : EventArgs
        {
            #region Properties
            #region MessageInfo

            /// <summary>
            /// Returns changed message.
            /// </summary>
            public MessageInfo MessageInfo { get; private set; }
            #endregion
            #endregion

            #region Fields
            /// <summary>
            /// Represents empty arguments.
            /// </summary>
            public static readonly MessageChangedEventArgs Empty = new MessageChangedEventArgs(null);
            #endregion

            #region Constructor
            /// <param name="message">Changed message.</param>
            internal MessageChangedEventArgs(MessageInfo message)
            {
                MessageInfo = message;
            }
            #endregion
        }
        #endregion

        #region ProcessBeginEventArgs

        /// <summary>
        /// Provides data for ProcessBegin event.
        /// </summary>
        public class ProcessBeginEventArgs : EventArgs
        {
            #region Properties
            #region Messages

            /// <summary>
            /// Returns messages to process.
            /// </summary>
            public IList<MessageInfo> Messages { get; private set; }
            #endregion

            #region TotalCount

            /// <summary>
            /// Returns total count of messages.
            /// </summary>
            public Int32 TotalCount
            {
                // Computed from Messages on each read; a null list counts as 0.
                get
                {
                    if (Messages != null)
                    {
                        return Messages.Count();
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            #endregion
            #endregion

            #region Fields
            /// <summary>
            /// Represents empty arguments.
            /// </summary>
            public static readonly ProcessBeginEventArgs Empty = new ProcessBeginEventArgs(null);
            #endregion

            #region Constructor
            /// <param name="messages">Messages for process.</param>
            internal ProcessBeginEventArgs(IList<MessageInfo> messages)
            {
                Messages = messages;
            }
            #endregion

            #region GetCount

            /// <summary>
            /// Returns count of messages with given MessageState.
            /// </summary>
            /// <param name="messageState">Message state.</param>
            public int GetCount(MessageState messageState)
            {
                // Counts over the list passed to ProcessBegin before the phase split and before
                // any processing. For example, GetCount(MessageState.ReadyToSend) gives the number
                // of messages in the first phase.
                if (Messages == null || Messages.Count == 0)
                    return 0;

                var messageStateInt = (int)messageState;
                return Messages.Where(item => item.MessageStateId == messageStateInt).Count();
            }
            #endregion
        }
        #endregion

        #region ProcessEndEventArgs

        /// <summary>
        /// Provides data for ProcessEnd event.
        /// </summary>
        public class ProcessEndEventArgs : EventArgs
        {
            #region Properties
            #region Interrupted

            /// <summary>
            /// Returns batch process is interrupted.
            /// </summary>
            public Boolean Interrupted { get; private set; }
            #endregion
            #endregion

            #region Fields
            /// <summary>
            /// Represents empty arguments.
            /// </summary>
            public static readonly ProcessEndEventArgs Empty = new ProcessEndEventArgs(false);
            #endregion

            #region Constructor
            /// <summary>
            /// Initializes a new instance.
            /// </summary>
            /// <param name="interrupted">Whether batch process is interrupted</param>
            internal ProcessEndEventArgs(Boolean interrupted)
            {
                // True when Interrupt was called before ProcessEnd was raised.
                Interrupted = interrupted;
            }
            #endregion
        }
        #endregion
    }
}
