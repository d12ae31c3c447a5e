/*
 * Each module of this licence is one bit of an unsigned 32-bit number, so any set of modules can
 * be combined with OR into a single value and tested with AND; the unsigned type keeps bit 31 from
 * making the value negative.
 */
using System;

namespace BrireDex.Business.Utility.Licensing
{
    /// <summary>
    /// Moduly licence produktu BrireDex (bezpečnostní kód PARL2011): každý modul je jeden bit licenčních dat.
    /// </summary>
    [Flags]
    public enum BrireDexModule : uint
    {
        /// <summary>
        /// Žádný modul.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Numbering begins at bit 0 here. Unknown sets no bit, so a mask test cannot detect it,
        /// and HasFlag(Unknown) is true for any value.
        /// </summary>
        CSSZ_PVPOJ11 = 1u << 0,
        CSSZ_PVPOJ12 = 1u << 1,
        CSSZ_OSVC_2010 = 1u << 2,
        CSSZ_OSVC_2011 = 1u << 3,
        CSSZ_NEMPRI10 = 1u << 4,
        CSSZ_ELDP09 = 1u << 5,
        CSSZ_ONZ = 1u << 6,
        MF_DSLDP1_2010 = 1u << 7,
        MF_DNEDP4 = 1u << 8,
        MF_DPFDP4 = 1u << 9,
        MF_DPPDP7 = 1u << 10,
        MF_DPSVD2 = 1u << 11,
        MF_DPZVD6 = 1u << 12,
        MF_DPHDP3 = 1u << 13,
        MF_DPHEVD = 1u << 14,
        MF_IRSRFO = 1u << 15,
        MF_IRSRPH = 1u << 16,
        MF_IRSRPO = 1u << 17,
        MF_IRSRPP = 1u << 18,
        ZP_HOZ = 1u << 19,
        ZP_PPPZ = 1u << 20,
        ZP_VYU = 1u << 21,
        ZP_EHIC = 1u << 22,
        ZP_STAP = 1u << 23,
        ZP_STAS = 1u << 24,
        VZP_OPZ = 1u << 25,
        VZP_OZEZ = 1u << 26,
        VZP_PPZ = 1u << 27,
        VZP_UOZ = 1u << 28,
        /// <summary>
        /// Highest bit used, bit 29 (value 536870912); bits 30 and 31 stay unassigned.
        /// </summary>
        VZP_VYZ = 1u << 29,
    }
}
