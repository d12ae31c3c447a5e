/*
 * A PvsMessageProcessor variant that selects PVS partners' messages in four working states and
 * limits how often each message may be processed again. The base class drives the cycle through
 * the overridden GetMessagesToProcess and CanProcessMessage. This class adds a per-instance record
 * of each message's run count and next allowed time. The Obsolete attribute is marked as an error,
 * so any code that references the class fails to compile.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using BrireDex.Business.Properties;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Partners.Pvs
{
    [Obsolete("This class is obsolete, use PvsBatchProcessor class instead", true)]
    public class PvsMessageProcessor2 : PvsMessageProcessor
    {
        /// <summary>
        /// Keyed by message Id and kept for the lifetime of the instance. An entry is added on a
        /// message's first check and updated on each allowed run.
        /// </summary>
        private IDictionary<Guid, MessageRunInfo> m_processedMessages = new Dictionary<Guid, MessageRunInfo>();

        protected override string Name
        {
            get { return "PvsMessageProcessor2"; }
        }

        protected override IEnumerable<MessageInfo> GetMessagesToProcess()
        {
            // Compared with PvsBatchProcessor's selection, Processing takes the place of
            // ReadyToSend, and every partner in Consts.Data.PvsPartnersInt is covered.
            const int intMessageProcessing = (int)MessageState.Processing;
            const int intMessageSubmissionPoll = (int)MessageState.SubmissionPoll;
            const int intMessageSubmissionResponse = (int)MessageState.SubmissionResponse;
            const int intMessageSubmissionRecoverableError = (int)MessageState.SubmissionRecoverableError;

            // na přenos jen odpovědí s nimiž je potřeba interagovat
            var messages = (from it in AppContext.DataContext.MessageInfos
                            where Consts.Data.PvsPartnersInt.Contains(it.PartnerId) &&
                                  (it.MessageStateId == intMessageProcessing || it.MessageStateId == intMessageSubmissionResponse ||
                                  it.MessageStateId == intMessageSubmissionPoll || it.MessageStateId == intMessageSubmissionRecoverableError) &&
                         !it.IsDeleted
                            select it);

            // Returned as an unmaterialized query, so it runs when the base class enumerates it.
            return DataHelper.FilterMessagesByUserRights(messages);
        }

        protected override void NotifyUserPollTime()
        {
            // Does nothing, so this processor sends no poll-time notification.
            return;
        }
        
        protected override bool CanProcessMessage(MessageInfo messageInfo)
        {
            // The base checks come first. The throttle below runs, and records a run, only for
            // messages the base accepts.
            if (!base.CanProcessMessage(messageInfo)) return false;

            return CanBeProcessedSubmissed(messageInfo);
        }
        
        private class MessageRunInfo
        {
            public DateTime NextRun { get; set; }

            public int Runs { get; set; }
        }
        
        private bool CanBeProcessedSubmissed(MessageInfo messageInfo)
        {
            var currentDate = DateTime.UtcNow;

            // první chronologický běh
            if (!m_processedMessages.ContainsKey(messageInfo.Id))
            {
                LogManager.DebugFormat("{0} - First run (Message Id: {1}), can be processed",
                                       typeof(PvsMessageProcessor2), messageInfo.Id);

                // The first check for a message always passes and sets the next allowed time one
                // minute later.
                m_processedMessages.Add(
                    messageInfo.Id,
                    new MessageRunInfo { NextRun = currentDate.AddMinutes(1), Runs = 1 });
                return true;
            }

            // další běh, kontrola zda je možno spustit
            var msgInfo = m_processedMessages[messageInfo.Id];
            // The next slot is measured from the time of this check, not from the planned slot, so
            // late checks push the whole schedule back.
            if (msgInfo.NextRun <= currentDate)
            {
                var runs = msgInfo.Runs;
                var nextRun = msgInfo.NextRun;

                // Runs counts the allowed runs so far. The 2nd to 13th allowed runs (Runs 1 to 12)
                // each set the next slot 5 minutes out. From the 14th run on (Runs 13 or more),
                // the gap grows to an hour.
                if (msgInfo.Runs > 12)
                {
                    msgInfo.NextRun = currentDate.AddHours(1);
                }
                else
                {
                    msgInfo.NextRun = currentDate.AddMinutes(5);
                }
                msgInfo.Runs++;

                LogManager.DebugFormat(
                    "{0} - Next run (Message Id: {1}, run planed at {2}, runs: {3}, new runs: {4}, next run planed to {5})",
                    typeof(PvsMessageProcessor2), messageInfo.Id, nextRun, runs, msgInfo.Runs, msgInfo.NextRun);

                return true;
            }

            LogManager.DebugFormat(
                    "{0} - Message cannot be run (Message Id: {1}, run planed at {2}, runs: {3})",
                    typeof(PvsMessageProcessor2), messageInfo.Id, msgInfo.NextRun, msgInfo.Runs);

            // A check before NextRun is refused and leaves the record unchanged.
            return false;
        }
    }
}
