/*
 * Message groups as integers, split by prefix into CSSZ, MPSV, MF and MS blocks. The values run
 * without gaps from 1 to 27 across all blocks. Unknown is 0, the default for an unset field.
 */
namespace BrireDex.Business.Model
{
    public enum MessageGroupType
    {
        Unknown = 0,

        // CSSZ
        CSSZ_GROUP_ELDP = 1,
        CSSZ_GROUP_NEMPRI = 2,
        CSSZ_GROUP_HZUPN = 3,
        CSSZ_GROUP_ZZVDPN = 4,
        CSSZ_GROUP_ONZ = 5,
        CSSZ_GROUP_PVPOJ = 6,
        CSSZ_GROUP_POS = 7,
        CSSZ_GROUP_OSVC = 8,
        CSSZ_GROUP_USERCERT = 9,
        CSSZ_GROUP_DZDPN = 10,
        CSSZ_GROUP_DZDPNV2 = 11,
        CSSZ_GROUP_DZNP = 12,
        CSSZ_GROUP_VPO = 13,
        CSSZ_GROUP_VPDPP = 14,
        CSSZ_GROUP_PSZZ = 15,

        // MPSV
        MPSV_GROUP_ALL = 16,
        MPSV_GROUP_JMHZ = 17,
        MPSV_GROUP_DZMH = 18,
        MPSV_GROUP_REGZELDOPL = 19,
        MPSV_GROUP_REGZEC = 20,

        // MF
        MF_GROUP_DPH = 21,
        MF_GROUP_DPR = 22,

        // MS
        MS_GROUP_DSL = 23,
        MS_GROUP_DNE = 24,
        MS_GROUP_DAD = 25,
        MS_GROUP_IRS = 26,
        MS_GROUP_FAT = 27
    }
}
