using System;

namespace BrireDex.Business.Utility.Licensing
{
    /// <summary>
    /// Moduly licence produktu PortLink (bezpečnostní kód P2O0R0T9): každý modul je jeden bit licenčních dat.
    /// </summary>
    [Flags]
    public enum PortLinkModule : uint
    {
        /// <summary>
        /// Žádný modul.
        /// </summary>
        Unknown = 0,
        CSSZ_ELDP09 = 1u << 0,
        CSSZ_OSVC_2009 = 1u << 1,
        CSSZ_ONZ = 1u << 2,
        CSSZ_POSTP09 = 1u << 3,
        CSSZ_PVPOJ10 = 1u << 4,
        CSSZ_NEMPRI10 = 1u << 5,
        MF_DS_EDP_DAD = 1u << 6,
        MF_DS_EDP_RHL = 1u << 7,
        MF_DS_EDP_DPZVD5 = 1u << 8,
        MF_DS_EDP_DPHZVD = 1u << 9,
        MF_DS_EDP_DPHS = 1u << 10,
        MF_DS_EDP_DPH09 = 1u << 11,
        MF_DS_EDP_DPPDP6 = 1u << 12,
        MF_DS_EDP_DPZDB1 = 1u << 13,
        MF_DS_EDP_DPZMB1 = 1u << 14,
        MF_DS_EDP_DSL = 1u << 15,
        MF_DS_EDP_DNE = 1u << 16,
        MF_DS_EDP_DPSVD1 = 1u << 17,
        CS_INSTAT = 1u << 18,
    }
}
