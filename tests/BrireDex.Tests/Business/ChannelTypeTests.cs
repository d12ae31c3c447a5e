/*
 * Checks how a channel is picked for a message type. A type with no channel mapping has no
 * last-used channel, falls back to PVS, and offers only PVS. A mapped type offers VREP1 and VREP2
 * in that order and starts with VREP1. Once VREP2 is recorded as last used, saved and read again
 * through a new context, it is the stored ChannelUsings row and the channel to use.
 */
using System.Linq;
using AppContext = BrireDex.Business.AppContext;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Data;
using Xunit;

namespace BrireDex.Tests.Business
{
    [Collection("DataDirectory")]
    public class ChannelTypeTests
    {
        [Fact]
        public void MessageTypeWithoutChannelsGetsTheDefaultPvsChannel()
        {
            using (new BusinessDatabase())
            {
                DataEntities context = AppContext.DataContext;

                // Unknown here means that no channel has been recorded for this message type.
                Assert.Equal(ChannelTypeIdentifier.Unknown, ChannelType.GetLastChannelUsed(context, MessageType.MF_DPHDP3));
                Assert.Equal(ChannelTypeIdentifier.PVS, ChannelType.GetChannelToUse(context, MessageType.MF_DPHDP3));
                Assert.Equal(new[] { "PVS" }, ChannelType.GetAllowedChannelsEx(context, MessageType.MF_DPHDP3, true).Select(item => item.Name));
            }
        }

        [Fact]
        public void ChannelChosenForMappedMessageTypeIsKept()
        {
            using (var database = new BusinessDatabase())
            {
                DataEntities context = AppContext.DataContext;
                Assert.Equal(new[] { ChannelTypeIdentifier.VREP1, ChannelTypeIdentifier.VREP2 },
                    ChannelType.GetAllowedChannels(context, MessageType.CSSZ_OSVC_2018));
                // With no recorded use, the first allowed channel, VREP1, is chosen.
                Assert.Equal(ChannelTypeIdentifier.VREP1, ChannelType.GetChannelToUse(context, MessageType.CSSZ_OSVC_2018));

                ChannelType.SetLastChannelUsed(context, MessageType.CSSZ_OSVC_2018, ChannelTypeIdentifier.VREP2);
                context.SaveChanges();
                // A new context makes the following reads go to the database rather than to
                // tracked entities.
                database.NewContext();

                // The stored row keeps the identifiers as ints, hence the casts on both sides.
                Assert.Equal((int)ChannelTypeIdentifier.VREP2, AppContext.DataContext.ChannelUsings.Single(item => item.MessageTypeId == (int)MessageType.CSSZ_OSVC_2018).ChannelTypeId);
                Assert.Equal(ChannelTypeIdentifier.VREP2, ChannelType.GetChannelToUse(AppContext.DataContext, MessageType.CSSZ_OSVC_2018));
            }
        }
    }
}
