/*
 * Gives every module of this licence a separate bit of an unsigned 32-bit value, so a set of
 * modules is stored as one combined number and membership is checked with a bitwise AND; Unknown
 * (0) stands for an empty set.
 */
using System;

namespace BrireDex.Business.Utility.Licensing
{
    /// <summary>
    /// Moduly licence produktu BrireDex4 (bezpečnostní kód PARL2018): každý modul je jeden bit licenčních dat.
    /// </summary>
    [Flags]
    public enum BrireDex4Module : uint
    {
        /// <summary>
        /// Žádný modul.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Bit 0, value 1; a mask holding this member and BALICEK_Pro (bit 6, value 64) equals 65.
        /// </summary>
        SECURITY_ACTIVATION = 1u << 0,
        PVZP_B2B_Vzp = 1u << 1,
        PZP_Portal_ZP = 1u << 2,
        PZP_MV_ZP = 1u << 3,
        BALICEK_Zakladny = 1u << 4,
        BALICEK_Standard = 1u << 5,
        BALICEK_Pro = 1u << 6,
        CSSZ_OSVC_2017 = 1u << 7,
        CSSZ_OSVC_2018 = 1u << 8,
        CSSZ_OSVC_2020 = 1u << 9,
        CSSZ_NEMPRI17 = 1u << 10,
        CSSZ_NEMPRI18 = 1u << 11,
        CSSZ_NEMPRI20 = 1u << 12,
        CSSZ_HZUPN20 = 1u << 13,
        CSSZ_HZUPN20V11 = 1u << 14,
        CSSZ_ZZVDPN20 = 1u << 15,
        CSSZ_DZDPN20 = 1u << 16,
        CSSZ_DZDPN20V2 = 1u << 17,
        CSSZ_PVPOJ19 = 1u << 18,
        CSSZ_PVPOJ20 = 1u << 19,
        CSSZ_PVPOJ21 = 1u << 20,
        MF_DPFDP5_2019 = 1u << 21,
        MF_DPPDP8_2019 = 1u << 22,
        MF_DPPDP8_2021 = 1u << 23,
        MF_DPPDP9 = 1u << 24,
        MF_DSLDP2 = 1u << 25,
        MF_DPSZD1 = 1u << 26,
        /// <summary>
        /// Highest bit used, bit 27 (value 134217728); bits 28 to 31 stay unassigned.
        /// </summary>
        MF_DPFOPR = 1u << 27,
    }
}
