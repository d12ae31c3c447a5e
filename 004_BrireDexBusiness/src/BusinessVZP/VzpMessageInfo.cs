/*
 * VZP protocol record kept one-to-one with a MessageInfo, shaped like PvsMessageInfo but with a
 * nullable bool Finished and an added PollingNextTime. MessageInfo.Delete removes it explicitly
 * before removing the message.
 */
using System;
using System.Collections.Generic;

namespace BrireDex.Business.Model.Data
{
    public partial class VzpMessageInfo
    {
        #region QProperties

        public System.Guid Id { get; set; }
        public string CompanyVS { get; set; }
        public string CompanyICO { get; set; }
        public string CorrelationID { get; set; }
        public string EndPoint { get; set; }
        public Nullable<int> ProtocolState { get; set; }
        public Nullable<float> PollCount { get; set; }
        public Nullable<System.DateTime> PollTime { get; set; }
        public Nullable<System.DateTime> PollLastChangeTime { get; set; }
        public Nullable<bool> Finished { get; set; }
        public string ErrorCode { get; set; }
        public Nullable<System.DateTime> PollingNextTime { get; set; }

        public virtual MessageInfo MessageInfo { get; set; }
        public virtual ICollection<VzpMessageInfoDetail> VzpMessageInfoDetails { get; set; }
        #endregion
    }
}
