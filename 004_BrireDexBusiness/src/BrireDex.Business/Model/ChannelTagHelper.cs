/*
 * Channel kinds as integers; Unknown is zero, the default value.
 */
using ZallaDor.Framework.Common;

namespace BrireDex.Business.Model
{
    public enum ChannelTypeIdentifier
    {
        Unknown = 0,

        PVS = 1,

        VREP1 = 2,

        VREP2 = 3,
    }
}
