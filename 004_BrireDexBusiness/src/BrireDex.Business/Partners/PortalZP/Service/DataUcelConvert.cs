/*
 * Converts in both directions between message types and DataUcel values for the PortalZP service.
 * Both overloads share one name and differ only in parameter type, so the argument type selects
 * the direction.
 */
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Properties;

namespace BrireDex.Business.Partners.PortalZP.Service
{
    internal static class DataUcelConvert
    {
        /// <summary>
        /// HOZ and PPPZ each come from two message types, a ZP_ one and a VZPPoint_ one. Unknown
        /// and every unlisted type throw NzsException carrying the offending value.
        /// </summary>
        public static DataUcel GetDataUcel(MessageType messageType)
        {
            switch (messageType)
            {
                case MessageType.Unknown:
                    throw new NzsException(Resources.EXC_ProgramErrorUnknownCase, "messageType", messageType);
                case MessageType.ZP_HOZ:
                case MessageType.VZPPoint_HOZ:
                    return DataUcel.HOZ;
                case MessageType.ZP_VYU:
                    return DataUcel.VYU;
                case MessageType.ZP_PPPZ:
                case MessageType.VZPPoint_PPPZ:
                    return DataUcel.PPPZ;
                default:
                    throw new NzsException(Resources.EXC_ProgramErrorUnknownCase, "messageType", messageType);
            }
        }

        /// <summary>
        /// The reverse mapping always picks the ZP_ type, so VZPPoint_HOZ converts to HOZ and back
        /// to ZP_HOZ. Unmapped values return Unknown instead of throwing.
        /// </summary>
        public static MessageType GetDataUcel(DataUcel dataUcel)
        {
            switch (dataUcel)
            {
                case DataUcel.VYU:
                    return MessageType.ZP_VYU;
                case DataUcel.HOZ:
                    return MessageType.ZP_HOZ;
                case DataUcel.PPPZ:
                    return MessageType.ZP_PPPZ;
                default:
                    return MessageType.Unknown;
            }
        }
    }
}
