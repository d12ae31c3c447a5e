/*
 * Decides which delivery channels a message type may use and which channel it used last. It reads
 * the ChannelTypes, ChannelMappings and ChannelUsings sets of a DataEntities context and keeps
 * results in two static caches per message type that live for the whole process.
 * GetAllowedChannelsEx fills the allowed-channel cache, GetLastChannelUsed reads and fills the
 * last-used cache, and SetLastChannelUsed updates both the context and that cache. GetChannelToUse
 * sits on top of these and falls back to the PVS channel when nothing is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model.Data
{
    public class ChannelType
    {
        #region keshovani

        /// <summary>
        /// Allowed channels per message type, filled only by calls that ask for the default
        /// fallback; entries are never removed, so mapping rows changed in the database after the
        /// first lookup are not seen by this process.
        /// </summary>
        private static IDictionary<MessageType, IList<ChannelType>> s_messageTypeCache =
            new Dictionary<MessageType, IList<ChannelType>>();

        /// <summary>
        /// Last-used channel per message type, filled by GetLastChannelUsed and overwritten by
        /// SetLastChannelUsed, Unknown included.
        /// </summary>
        private static IDictionary<MessageType, ChannelTypeIdentifier> s_messageUsingCache =
            new Dictionary<MessageType, ChannelTypeIdentifier>();

        #endregion

        private static readonly ChannelTypeIdentifier s_defaultChannelType = ChannelTypeIdentifier.PVS;

        #region QPropes

        public int ID { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string DefaultUrl { get; set; }
        #endregion


        public static IList<ChannelTypeIdentifier> GetAllowedChannels(DataEntities context, MessageType messageType)
        {
            return GetAllowedChannels(context, messageType, true);
        }

        private static IList<ChannelTypeIdentifier> GetAllowedChannels(DataEntities context, MessageType messageType,
            bool atLeastDefaultChannel)
        {
            return GetAllowedChannelsEx(context, messageType, atLeastDefaultChannel).Select(item => item.ID).Cast<ChannelTypeIdentifier>().ToList();
        }

        public static IList<ChannelType> GetAllowedChannelsEx(DataEntities context, MessageType messageType,
            bool atLeastDefaultChannel)
        {
            // The cache is read, and later written, only when the default fallback is requested,
            // so a call with atLeastDefaultChannel false always queries the database and may
            // return an empty list; cached callers all receive the same list instance.
            if (atLeastDefaultChannel && s_messageTypeCache.ContainsKey(messageType))
            {
                return s_messageTypeCache[messageType];
            }

            var messageTypeID = (int) messageType;
            var allChannels = context.ChannelTypes.ToList();
            // Distinct channel IDs mapped to the message type, in ascending order, joined in
            // memory with all ChannelTypes so that IDs without a ChannelTypes row drop out.
            // Example: mappings with IDs 3, 1, 3 give the channels for 1 and then 3.
            var channels =
                context.ChannelMappings
                    .Where(item => item.MessageTypeId == messageTypeID)
                    .OrderBy(item => item.ChannelTypeId)
                    .Select(item => item.ChannelTypeId)
                    .Distinct()
                    .ToList()
                    .Join(allChannels,
                        m => m,
                        ch => ch.ID,
                        (m, ch) => ch
                    ).ToList();
            if (channels == null && atLeastDefaultChannel)
            {
                channels = new List<ChannelType>(1);
            }

            // When there is no mapping at all, the list gets the PVS channel entry as its single
            // item.
            if (channels.Count() == 0 && atLeastDefaultChannel)
            {
                var defaultChannelTypeId = (int) s_defaultChannelType;
                channels.Add(allChannels.Where(item => item.ID == defaultChannelTypeId).FirstOrDefault());
            }
            if (atLeastDefaultChannel) s_messageTypeCache[messageType] = channels;
            return channels;
        }

        public static ChannelTypeIdentifier GetLastChannelUsed(DataEntities context, MessageType messageType)
        {
            if (s_messageUsingCache.ContainsKey(messageType))
            {
                return s_messageUsingCache[messageType];
            }

            var messageTypeID = (int) messageType;
            // Takes the smallest ChannelTypeId among the ChannelUsings rows for the message type;
            // with no row, FirstOrDefault yields 0, which means nothing is recorded.
            var channelId = context.ChannelUsings.Where(item => item.MessageTypeId == messageTypeID)
                .Select(item => item.ChannelTypeId).OrderBy(item => item).FirstOrDefault();
            ChannelTypeIdentifier channelType;
            if (channelId == 0)
            {
                // This fallback runs without the PVS default, so an unmapped message type ends as
                // Unknown rather than PVS; otherwise the lowest mapped channel ID wins.
                IList<ChannelTypeIdentifier> allowedChannels = GetAllowedChannels(context, messageType, false);
                if (allowedChannels != null && allowedChannels.Count > 0)
                {
                    channelType = allowedChannels[0];
                }
                else
                {
                    channelType = ChannelTypeIdentifier.Unknown;
                }
            }
            else
            {
                channelType = (ChannelTypeIdentifier) channelId;
            }
            // The result is cached even when it is Unknown, so later calls skip the database until
            // SetLastChannelUsed overwrites it.
            s_messageUsingCache[messageType] = channelType;
            return channelType;
        }

        public static void SetLastChannelUsed(DataEntities context, MessageType messageType,
            ChannelTypeIdentifier channelType)
        {
            var messageTypeID = (int) messageType;
            var channelTypeID = (int) channelType;

            // Updates the first row for the message type or adds a new one, but only marks the
            // context; the change reaches the database when the caller saves. Unknown never
            // creates a row, yet it still replaces the cached value.
            var cu = context.ChannelUsings.Where(item => item.MessageTypeId == messageTypeID).FirstOrDefault();
            if (cu == null)
            {
                if (channelType != ChannelTypeIdentifier.Unknown)
                {
                    cu = new ChannelUsing {MessageTypeId = messageTypeID, ChannelTypeId = channelTypeID};
                    context.ChannelUsings.Add(cu);
                }
            }
            else
            {
                cu.ChannelTypeId = channelTypeID;
            }
            s_messageUsingCache[messageType] = channelType;
        }

        public static ChannelTypeIdentifier GetChannelToUse(DataEntities context, MessageType messageType)
        {
            var channelType = GetLastChannelUsed(context, messageType);
            // Unknown means neither a recorded usage nor a mapping exists; the PVS default is
            // returned but not stored.
            if (channelType == ChannelTypeIdentifier.Unknown)
            {
                return s_defaultChannelType;
            }

            return channelType;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Row pairing a message type ID with the channel type ID recorded as last used for it.
    /// </summary>
    public class ChannelUsing
    {
        #region QPropes

        /// <summary>
        /// Typ zpravy
        /// </summary>
        public int MessageTypeId { get; set; }
        /// <summary>
        /// Typ kanalu
        /// </summary>
        public int ChannelTypeId { get; set; }
        #endregion

    }
}
