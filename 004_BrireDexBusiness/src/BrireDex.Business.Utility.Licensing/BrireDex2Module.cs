using System;

namespace BrireDex.Business.Utility.Licensing
{
    /// <summary>
    /// Moduly licence produktu BrireDex2 (bezpečnostní kód PARL2012): každý modul je jeden bit licenčních dat.
    /// </summary>
    [Flags]
    public enum BrireDex2Module : uint
    {
        /// <summary>
        /// Žádný modul.
        /// </summary>
        Unknown = 0,
        CSSZ_USRCERT = 1u << 0,
        CSSZ_PVPOJ13 = 1u << 1,
        CSSZ_PVPOJ15 = 1u << 2,
        CSSZ_OSVC_2012 = 1u << 3,
        CSSZ_OSVC_2013 = 1u << 4,
        CSSZ_OSVC_2014 = 1u << 5,
        CSSZ_NEMPRI15 = 1u << 6,
        MF_PDSHL1 = 1u << 7,
        MF_PDSNA1 = 1u << 8,
        MF_PDSVD1 = 1u << 9,
        MF_CRSRPS = 1u << 10,
        MF_CRSRSS = 1u << 11,
        MF_DNEDP4_2014 = 1u << 12,
        MF_DPPDP7_2014 = 1u << 13,
        MF_PDSHL1_20141 = 1u << 14,
        MF_PDSNA1_2014 = 1u << 15,
        MF_DPSVD2_2014 = 1u << 16,
        MF_DPZVD6_2014 = 1u << 17,
    }
}
