/*
 * Holds the PVS protocol data kept one-to-one with a MessageInfo: company identifiers, correlation
 * ID, endpoint, polling counters and times, plus its request and response detail rows.
 * GetPvsMessageInfo loads the linked record on demand. EnsurePvsMessgeInfo builds on it and
 * creates a record when none exists.
 */
using System;
using System.Collections.Generic;
using ZallaDor.Framework.Common;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Model.Data
{
    public class PvsMessageInfo
    {
        #region Constructors

        public PvsMessageInfo()
        {
            PvsMessageInfoDetails = new HashSet<PvsMessageInfoDetail>();
        }

        #endregion Constructors

        #region Properties

        #region QProperties
        public System.Guid Id { get; set; }
        public string CompanyVS { get; set; }
        public string CompanyICO { get; set; }
        public string CorrelationID { get; set; }
        public string EndPoint { get; set; }
        public Nullable<int> ProtocolState { get; set; }
        public Nullable<float> PollCount { get; set; }
        public Nullable<System.DateTime> PollTime { get; set; }
        public Nullable<System.DateTime> LastStateChangeDate { get; set; }
        public Nullable<int> Finished { get; set; }
        public string ErrorCode { get; set; }

        public virtual ICollection<PvsMessageInfoDetail> PvsMessageInfoDetails { get; set; }
        public virtual MessageInfo MessageInfo { get; set; }
        #endregion

        #endregion Properties

        #region Database Functions

        public static PvsMessageInfo GetPvsMessageInfo(MessageInfo messageInfo)
        {
            AssertHelper.AssertIsNotNull(messageInfo);
            // The reference is loaded through AppContext.DataContext only when the navigation is
            // null; the result is null when the message has no PVS record.
            if (messageInfo.PvsMessageInfo == null)
            {
                AppContext.DataContext.Entry(messageInfo).Reference(p => p.PvsMessageInfo).Load();
            }
            return messageInfo.PvsMessageInfo;
        }

        /// <summary>
        /// Ensures object PvsMessageInfo.
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns>If PvsMessageInfo was not found, creates new instance.</returns>
        public static PvsMessageInfo EnsurePvsMessgeInfo(MessageInfo messageInfo)
        {
            PvsMessageInfo pvsMessageInfo = GetPvsMessageInfo(messageInfo);
            // A new record gets a fresh identifier from DataHelper, is linked to the message and
            // added to the context; it is stored only when the caller saves.
            if (pvsMessageInfo == null)
            {
                var dc = AppContext.DataContext;
                pvsMessageInfo = new PvsMessageInfo();
                pvsMessageInfo.Id = DataHelper.GetNewIdentifier();
                pvsMessageInfo.MessageInfo = messageInfo;
                dc.PvsMessageInfos.Add(pvsMessageInfo);
            }
            return pvsMessageInfo;
        }

        #endregion Database Functions
    }
}
