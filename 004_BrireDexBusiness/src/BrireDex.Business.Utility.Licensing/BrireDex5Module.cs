using System;

namespace BrireDex.Business.Utility.Licensing
{
    /// <summary>
    /// Moduly licence produktu BrireDex5 (bezpečnostní kód PARL2022): každý modul je jeden bit licenčních dat.
    /// </summary>
    [Flags]
    public enum BrireDex5Module : uint
    {
        /// <summary>
        /// Žádný modul.
        /// </summary>
        Unknown = 0,
        CSSZ_OSVC_2021 = 1u << 0,
        CSSZ_OSVC_2023 = 1u << 1,
        CSSZ_ONZ_2022 = 1u << 2,
        CSSZ_ONZ_2022V12 = 1u << 3,
        CSSZ_ONZ_2022V13 = 1u << 4,
        MF_DNEDP5 = 1u << 5,
        CSSZ_VPO = 1u << 6,
        CSSZ_VPOV11 = 1u << 7,
        CSSZ_VPDPP_2024 = 1u << 8,
        CSSZ_PVPOJ23 = 1u << 9,
        CSSZ_PVPOJ23V11 = 1u << 10,
        CSSZ_PVPOJ25 = 1u << 11,
        CSSZ_OZUSPOJ23 = 1u << 12,
        CSSZ_NEMPRI25 = 1u << 13,
        CSSZ_DZNP25 = 1u << 14,
        CSSZ_ZZVDPN25 = 1u << 15,
        CSSZ_PSZZ24 = 1u << 16,
        MPSV_JMHZ25 = 1u << 17,
    }
}
