/*
 * Enumerates the portals. Each non-zero member is a distinct single bit (1, 2, 4, 8, 16), and
 * Unknown stays zero.
 */
namespace BrireDex.Business.Model
{
    using ZallaDor.Framework.Common;

    public enum Portal
    {
        [EnumName("[Neznámý portál]")]
        Unknown = 0,

        [EnumName("VZP B2B", "B2B brána VZP")]
        VzpB2B = 0x0001,

        [EnumName("PVS", "Portál veřejné správy")]
        Pvs = 0x0002,

        [EnumName("Portál ZP", "Portál zdravotních pojišťoven")]
        PortalZP = 0x0004,

        [EnumName("ZP MV ČR", "Zdravotní pojišťovna ministerstva vnitra ČR")]
        ZPMVCR = 0x0008,

        /// <summary>
        /// A new member would need 0x0020 to keep the bits distinct.
        /// </summary>
        [EnumName("VZP Point", "Alternativní rozhraní VZP Pointu")]
        VzpPoint = 0x0010
    }
}
