/*
 * Pairs a message type id with a channel type id.
 */
namespace BrireDex.Business.Model.Data
{
    public class ChannelMapping
    {
        public int MessageTypeId { get; set; }
        public int ChannelTypeId { get; set; }
    }
}
