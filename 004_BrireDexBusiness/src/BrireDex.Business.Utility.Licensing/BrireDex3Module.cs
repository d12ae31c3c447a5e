/*
 * Gives every module of this licence its own bit in a 32-bit unsigned mask, so any set of modules
 * fits in one number, joined with bitwise OR and tested with bitwise AND; Unknown is 0 and sets no
 * bit.
 */
using System;

namespace BrireDex.Business.Utility.Licensing
{
    /// <summary>
    /// Moduly licence produktu BrireDex3 (bezpečnostní kód PARL2016): každý modul je jeden bit licenčních dat.
    /// </summary>
    [Flags]
    public enum BrireDex3Module : uint
    {
        /// <summary>
        /// Žádný modul.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Bits start at 0 with this member, which has the value 1; combining it with MF_DPHKH1
        /// (bit 4, value 16) gives 1 | 16 = 17.
        /// </summary>
        CSSZ_OSVC_2015 = 1u << 0,
        CSSZ_OSVC_2016 = 1u << 1,
        CSSZ_PVPOJ16 = 1u << 2,
        CSSZ_NEMPRI16 = 1u << 3,
        MF_DPHKH1 = 1u << 4,
        MF_FATHLA = 1u << 5,
        MF_IRSPH1 = 1u << 6,
        MF_DNEDP4_2015 = 1u << 7,
        MF_DPPDP7_2015 = 1u << 8,
        MF_PDSHL1_2015 = 1u << 9,
        MF_PDSNA1_2015 = 1u << 10,
        MF_DPSVD2_2015 = 1u << 11,
        MF_DPZVD6_2015 = 1u << 12,
        MF_DSLDP1_2015 = 1u << 13,
        MF_PDSVD1_2015 = 1u << 14,
        MF_DPFDP5 = 1u << 15,
        MF_DPFZC1 = 1u << 16,
        MF_DPPDP8 = 1u << 17,
        MF_DPHKH1_2017 = 1u << 18,
        MF_DPSVD2_2017 = 1u << 19,
        MF_DPSHL1 = 1u << 20,
        VZP_OPZ_2016 = 1u << 21,
        VZP_OZEZ_2016 = 1u << 22,
        VZP_PPZ_2016 = 1u << 23,
        VZP_UOZ_2016 = 1u << 24,
        VZP_VYZ_2016 = 1u << 25,
        ZPMVCR_HOZ = 1u << 26,
        /// <summary>
        /// This is the highest bit used, bit 27 (value 134217728); no member uses bits 28 to 31.
        /// </summary>
        ZPMVCR_PPZ = 1u << 27,
    }
}
