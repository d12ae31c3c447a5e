/*
 * One stored request and response pair, with its response type, belonging to a VzpMessageInfo
 * record.
 */
using System;

namespace BrireDex.Business.Model.Data
{
    public partial class VzpMessageInfoDetail
    {
        #region QProperties
        public System.Guid Id { get; set; }
        public string ResultRequest { get; set; }
        public string ResultResponse { get; set; }
        public Nullable<int> ResponseType { get; set; }

        public virtual VzpMessageInfo VzpMessageInfo { get; set; }

        #endregion
    }
}
