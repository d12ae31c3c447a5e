/*
 * Stores one message with its state, partner, type and source kept as integer columns and exposed
 * as enums. State changes are recorded as MessageInfoDetail rows through AddMessageDetail, and
 * Text turns the state plus MessageStateText into the display string those rows keep. Capability
 * properties decide from the state whether the message can be processed, exported or deleted.
 * Delete either removes the message together with its PVS and VZP records or only flags it,
 * depending on the state. All database access goes through AppContext.DataContext, and nothing
 * here saves changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;
using BrireDex.Business.Utility;
using BrireDex.Business.Partners.PortalZP;
using BrireDex.Business.Properties;

namespace BrireDex.Business.Model.Data
{
    public class MessageInfo
    {
        #region Constructors

        public MessageInfo()
        {
            MessageInfoDetails = new HashSet<MessageInfoDetail>();
        }

        #endregion Constructors

        #region QProperties
        public System.Guid Id { get; set; }
        public string Name { get; set; }
        public string ArchiveName { get; set; }
        public int PartnerId { get; set; }
        public int MessageTypeId { get; set; }
        public int MessageSourceId { get; set; }
        public int MessageStateId { get; set; }
        public string MessageStateText { get; set; }
        public string ExternalId { get; set; }
        public DateTime Received { get; set; }
        public string Response { get; set; }
        public string Body { get; set; }
        public string Hash { get; set; }
        public string CustomData { get; set; }
        public string UserNote { get; set; }
        public bool IsDeleted { get; set; }
        public System.Nullable<System.Guid> OwnerId { get; set; }
        public System.Nullable<bool> IsArchived { get; set; }

        public virtual ICollection<MessageInfoDetail> MessageInfoDetails { get; set; }
        public virtual PvsMessageInfo PvsMessageInfo { get; set; }
        public virtual VzpMessageInfo VzpMessageInfo { get; set; }
        #endregion

        #region Properties not from database

        /// <summary>
        /// These wrappers cast without range checks, so an ID that matches no enum member gives an
        /// unnamed enum value.
        /// </summary>
        public MessageType MessageType
        {
            get { return (MessageType)MessageTypeId; }
            set { MessageTypeId = (int)value; }
        }

        public Partner Partner
        {
            get { return (Partner)PartnerId; }
            set { PartnerId = (int)value; }
        }

        public MessageState MessageState
        {
            get { return (MessageState)MessageStateId; }
            set { MessageStateId = (int)value; }
        }

        public MessageSource MessageSource
        {
            get { return (MessageSource)MessageSourceId; }
            set { MessageSourceId = (int)value; }
        }

        public List<MessageInfoDetail> DetailList
        {
            get
            {
                // Make sure, that data are loaded
                if (!AppContext.DataContext.Entry(this).Collection(r => r.MessageInfoDetails).IsLoaded)
                {
                    AppContext.DataContext.Entry(this).Collection(r => r.MessageInfoDetails).Load();
                }

                // Returns a new list on each call, so changes to that list do not touch the
                // tracked collection.
                return MessageInfoDetails.ToList();
            }
        }

        #endregion Properties not from database

        #region Methods

        public void AddMessageDetail(string info = "")
        {
            // Keeps one detail row per message and state: an existing row for the current state is
            // reused, so repeated calls in the same state overwrite its date and text instead of
            // adding rows.
            var md = AppContext.DataContext.MessageInfoDetails.Where(item => item.MessageInfo.Id == Id && item.MessageStateId == MessageStateId).FirstOrDefault();
            if (md == null)
            {
                md = new MessageInfoDetail() { MessageInfo = this, MessageState = this.MessageState, Id = DataHelper.GetNewIdentifier() };
                AppContext.DataContext.MessageInfoDetails.Add(md);
            }

            md.ChangeDate = DateTime.Now;
            // The stored text is the display Text followed by info, cut to 400 characters by
            // MessageInfoDetail.SetMessageStateText.
            md.SetMessageStateText(Text + info);
        }

        public string MessageName
        {
            get
            {
                // PortalZP partners get their name from PortalZPHelper.ZiskejNazevSouboru; other
                // partners only have the directory stripped, so a Name of C:\in\a.xml gives a.xml.
                if (Consts.Data.PortalZpPartners.Contains(this.Partner))
                {
                    return PortalZPHelper.ZiskejNazevSouboru(this.Name);
                }
                return Path.GetFileName(Name);
            }
        }

        /// <summary>
        /// Get actual message state
        /// </summary>
        public string Text
        {
            get
            {
                // Error-type states append MessageStateText after the localized label, separated
                // by one space; states not listed fall back to the enum member name.
                switch (this.MessageState)
                {
                    case MessageState.Unknown:
                        return Resources.UI_State_Unknown;

                    case MessageState.New:
                        return Resources.UI_State_New;

                    case MessageState.NoLicence:
                        return Resources.UI_State_NoLicence;

                    case MessageState.Processed:
                        return Resources.UI_State_Processed;

                    case MessageState.ServiceError:
                    case MessageState.SubmissionBusinessError:
                    case MessageState.SubmissionFatalError:
                        return StringHelper.Format("{0} {1}", Resources.UI_State_ServiceError, this.MessageStateText);

                    case MessageState.Warning:
                        return StringHelper.Format("{0} {1}", Resources.UI_State_Warning, MessageStateText);

                    case MessageState.InternalException:
                        return StringHelper.Format("{0} {1}", Resources.UI_State_InternalError, MessageStateText);

                    case MessageState.InputError:
                        return StringHelper.Format("{0} {1}", Resources.UI_State_InputError, MessageStateText);

                    case MessageState.Exported:
                        return Resources.UI_State_Exported;

                    default:
                        return this.MessageState.GetEnumName();
                }
            }
        }

        public void SetMessageStateText(string value)
        {
            // Longer values are cut to 397 characters plus three dots, exactly 400 in total; a
            // 450-character text keeps its first 397. Null, empty and values of up to 400
            // characters are stored unchanged.
            if (!string.IsNullOrEmpty(value) && value.Length > 400)
            {
                MessageStateText = StringHelper.Left(value, 397) + "...";
            }
            else
            {
                MessageStateText = value;
            }
        }

        public string PartnerName
        {
            get
            {
                return this.Partner.GetEnumName();
            }
        }

        public string MessageTypeTitle
        {
            get { return MessageType.GetEnumTitle(); }
        }

        public bool CanBeDeleted
        {
            get
            {
                // Only the Processing and SubmissionPoll states block deletion.
                return MessageState != MessageState.Processing && MessageState != MessageState.SubmissionPoll;
            }
        }

        public bool CanBeProcessed
        {
            get
            {
                // Processing qualifies only for PVS partners; every other listed state qualifies
                // for any partner.
                if (MessageState == MessageState.New || MessageState == MessageState.Warning
                                || MessageState == MessageState.ReadyToSend
                                || MessageState == MessageState.SubmissionPoll
                                || MessageState == MessageState.SubmissionPollingError
                                || (MessageState == MessageState.Processing && Consts.Data.PvsPartners.Contains(Partner))
                                || MessageState == MessageState.SubmissionResponse
                                || MessageState == MessageState.WaitingForSend
                                || MessageState == MessageState.NoLicence
                                )
                {
                    return true;
                }
                return false;
            }
        }

        public bool CanBeExported
        {
            get
            {
                // Export is allowed in exactly the same states as processing.
                return CanBeProcessed;
            }
        }

        private void DeleteInternal()
        {
            // Loads the PVS and VZP records into the context before the message is removed, so
            // they are tracked along with it.
            if (this.PvsMessageInfo == null)
            {
                AppContext.DataContext.Entry(this).Reference(e => e.PvsMessageInfo).Load();
            }
            if (this.VzpMessageInfo == null)
            {
                AppContext.DataContext.Entry(this).Reference(e => e.VzpMessageInfo).Load();
            }
            AppContext.DataContext.MessageInfos.Remove(this);
        }

        public void Delete(bool alwaysDelete = false)
        {
            // Forcing Unknown changes the stored state and sends the message down the
            // physical-removal branch.
            if (alwaysDelete)
            {
                this.MessageState = MessageState.Unknown;
            }
            switch (this.MessageState)
            {
                case MessageState.Unknown:
                case MessageState.New:
                case MessageState.ReadyToSend:
                case MessageState.NoLicence:
                case MessageState.ServiceError:
                case MessageState.Warning:
                case MessageState.InternalException:
                case MessageState.InputError:
                case MessageState.SubmissionBusinessError:
                case MessageState.SubmissionFatalError:
                case MessageState.SubmissionPollLimitReachedError:
                case MessageState.SubmissionPollingError:
                    // Hard delete: the VZP record is removed explicitly, then DeleteInternal
                    // removes the message itself.
                    if (this.VzpMessageInfo != null)
                    {
                        AppContext.DataContext.VzpMessageInfos.Remove(this.VzpMessageInfo);
                    }
                    DeleteInternal();
                    break;
                // Processed and every state not listed above, such as Processing, SubmissionPoll
                // or Exported, only set IsDeleted and keep the row.
                case MessageState.Processed:
                default:
                    this.IsDeleted = true;
                    break;
            }
        }

        #endregion Methods
    }
}
