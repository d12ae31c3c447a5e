/*
 * History entry recording a message state and its text at a given time, with the state exposed as
 * an enum over the stored integer.
 */
using System;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model.Data
{
    public class MessageInfoDetail
    {
        #region QProperties 
        public System.Guid Id { get; set; }
        public int MessageStateId { get; set; }
        public string MessageStateText { get; set; }
        public System.DateTime ChangeDate { get; set; }

        public virtual MessageInfo MessageInfo { get; set; }
        #endregion

        #region Properties not from database

        public MessageState MessageState
        {
            get { return (MessageState)MessageStateId; }
            set { MessageStateId = (int)value; }
        }

        #endregion Properties not from database

        /// <summary>
        /// Cuts the text to its first 400 characters without adding dots, unlike
        /// MessageInfo.SetMessageStateText.
        /// </summary>
        public void SetMessageStateText(string value)
        {
            MessageStateText = StringHelper.Left(value, 400);
        }
    }
}
