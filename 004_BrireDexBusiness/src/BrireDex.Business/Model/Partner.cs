/*
 * Defines the partner kinds as an enum. Every member carries an EnumName attribute with a short
 * display label. Every member except Unknown also carries a longer description.
 */
namespace BrireDex.Business.Model
{
    using ZallaDor.Framework.Common;

    public enum Partner
    {
        /// <summary>
        /// Zero is the default value of an uninitialised Partner field, so it lands on Unknown.
        /// This is the only member given just one label.
        /// </summary>
        [EnumName("[Neznámý typ partnera]")]
        Unknown = 0,

        [EnumName("VZP B2B", "Všeobecná zdravotní pojišťovna (B2B)")]
        B2B_Vzp = 1,

        [EnumName("ČSSZ", "Česká správa sociálního zabezpečení")]
        Cssz = 2,

        [EnumName("MF", "Ministerstvo financí - Daňová správa")]
        Mf = 3,

        [EnumName("Česká průmyslová ZP", "Portál ZP - Česká průmyslová ZP")]
        PortalZP_CPZP = 4,

        [EnumName("Oborová ZP", "Portál ZP - Oborová ZP")]
        PortalZP_OZP = 5,

        [EnumName("Revírní bratrská pokladna", "Portál ZP - Revírní bratrská pokladna")]
        PortalZP_RBP = 6,

        /// <summary>
        /// The numbering skips 7 here, and 10, 12, 13 and 17 further on. Because every value is
        /// explicit, reordering members keeps their numbers, and a new member must take an unused
        /// number rather than the next one in sequence.
        /// </summary>
        [EnumName("Zaměstnanecká pojišťovna Škoda", "Portál ZP - Zaměstnanecká pojišťovna Škoda")]
        PortalZP_ZPS = 8,

        [EnumName("Vojenská ZP", "Portál ZP - Vojenská ZP")]
        PortalZP_VOZP = 9,

        [EnumName("Portál ZP", "Portál ZP - Portál ZP")]
        PortalZP_PZP = 11,

        [EnumName("Instat", "INTRASTAT")]
        Instat = 14,

        [EnumName("Portal ZP", "Portál Zdravotních pojišťoven")]
        PortalZP = 15,

        [EnumName("ZPMVCR", "Zdravotní pojišťovna ministerstva vnitra ČR")]
        ZPMVCR = 16,

        /// <summary>
        /// 18 is the highest value before the region for partners used only by callers in other
        /// parts. That region starts at 100, which leaves 19 to 99 free.
        /// </summary>
        [EnumName("VZP Point", "Všeobecná zdravotní pojišťovna (VZP Point)")]
        VZPPoint = 18,

        #region Partneři bez protějšku (jen ve volajících jiných částí)

        // Aktualizace databáze (BrireDex.Upgrade)
        [EnumName("Development", "Vývojové služby")]
        Development = 100,

        [EnumName("Local Development", "Lokální vývojové služby")]
        LocalDevelopment = 101,

        [EnumName("Test", "Testovací služby")]
        Test = 102,

        [EnumName("VREP", "Služby VREP")]
        VREP = 103,

        [EnumName("GALNEVIA", "Služby GALNEVIA")]
        GALNEVIA = 104,

        [EnumName("DAVKA", "Dávkové služby")]
        DAVKA = 105,

        [EnumName("NZ", "Služby NZ")]
        NZ = 106,

        [EnumName("Služby partnera", "Služby na straně partnera")]
        ServicesOnPartner = 107,

        // Aplikace (BrireDex.Win)
        [EnumName("Ostatní EPO", "Ostatní podání EPO")]
        OstatniEEPO = 110,

        /// <summary>
        /// OstatniEEPO, eForms and SSZ use 110 to 112, a separate block from the 100 to 107
        /// services above.
        /// </summary>
        [EnumName("eForms", "Elektronické formuláře")]
        eForms = 111,

        [EnumName("SSZ", "Podání SSZ")]
        SSZ = 112,

        #endregion
    }
}
