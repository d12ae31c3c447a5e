using System;
using System.Collections.Generic;
using System.Linq;

using BrireDex.Business.Model;

namespace BrireDex.Business
{
    /// <summary>
    /// Konstanty aplikace BrireDex.
    /// </summary>
    public static class Consts
    {
        #region Keys

        /// <summary>
        /// Klíč šifrování hesel v nastavení a hesel uživatelů uložených starší verzí (ta se při přihlášení nahradí hashem).
        /// </summary>
        public static readonly string Key = "BrireDex.2.0-ZallaDor-Key";

        /// <summary>
        /// Klíč šifrování hesel starších verzí (hesla uživatelů zašifrovaná před podpisem sestavení).
        /// </summary>
        public static readonly string KeyWithoutSNK = "BrireDex-ZallaDor-Key";

        /// <summary>
        /// Název licenčního souboru ve složce programu.
        /// </summary>
        public static readonly string LicenseFileName = "BrireDex.lic";

        /// <summary>
        /// Klíč šifrování data ze serveru licencí (DateService).
        /// </summary>
        public static string GetKeyNzs()
        {
            return "ZallaDor-Nzs-DateService";
        }

        #endregion

        /// <summary>
        /// Konstanty databáze (uživatelé, klíče nastavení, skupiny partnerů).
        /// </summary>
        public static class Data
        {
            #region Users

            /// <summary>
            /// Identifikátor systémového účtu (řádek '#system' tabulky Users); nese systémová nastavení.
            /// </summary>
            public static readonly Guid SystemUserId = new Guid("00000000-0000-0000-0000-000000000001");

            /// <summary>
            /// Identifikátor výchozího uživatele (řádek '#briredex' tabulky Users).
            /// </summary>
            public static readonly Guid DefaultUserId = new Guid("00000000-0000-0000-0000-000000000002");

            #endregion

            #region Settings keys

            /// <summary>
            /// Klíč systémového nastavení s verzí databáze.
            /// </summary>
            public static readonly string SettingsKeyDbVersion = "DbVersion";

            /// <summary>
            /// Předpona klíčů nastavení, která si ukládá aplikace sama (např. rozložení oken).
            /// </summary>
            public static readonly string SettingsApplicationKeyPrefix = "Application_";

            #endregion

            #region Partners

            /// <summary>
            /// Partneři, kterým se zprávy posílají bránou PVS (GovTalk).
            /// </summary>
            public static readonly IList<Partner> PvsPartners = new List<Partner>
            {
                Partner.Cssz,
                Partner.Mf,
                Partner.Instat,
            }.AsReadOnly();

            /// <summary>
            /// Čísla partnerů brány PVS (pro dotazy do databáze).
            /// </summary>
            public static readonly int[] PvsPartnersInt = PvsPartners.Select(item => (int)item).ToArray();

            /// <summary>
            /// Partneři Portálu ZP (pojišťovny portálu a jeho testovací partner).
            /// </summary>
            public static readonly IList<Partner> PortalZpPartners = new List<Partner>
            {
                Partner.PortalZP_CPZP,
                Partner.PortalZP_OZP,
                Partner.PortalZP_RBP,
                Partner.PortalZP_ZPS,
                Partner.PortalZP_VOZP,
                Partner.PortalZP_PZP,
                Partner.PortalZP,
                Partner.Test,
            }.AsReadOnly();

            /// <summary>
            /// Čísla partnerů Portálu ZP (pro dotazy do databáze).
            /// </summary>
            public static readonly int[] PortalZpPartnersInt = PortalZpPartners.Select(item => (int)item).ToArray();

            #endregion
        }
    }
}
