namespace BrireDex.Business.Model
{
    using ZallaDor.Framework.Common;

    /// <summary>
    /// Message types. The numeric values are cast to int and used as MessageTypeId in
    /// ChannelMappings and ChannelUsings, so a value must never change once stored. Renumbering or
    /// reusing a member breaks the link to existing rows and to the channel caches. Values are
    /// grouped in ranges: 1 to 99 for VZP, 101 and up for the health insurers, 201 and up for CSSZ,
    /// and 301 and up for MF. Some CSSZ members sit inside the MF range: 355 to 357, 364 and 365.
    /// After that come 401 for customs, 501 and up for MPSV, 1000 for GETALLWAITING, and 10000 and
    /// up for types without a counterpart. The numbering has gaps, such as 9 to 13 and 226, and
    /// members are not in numeric order in the source. The first EnumName text is not unique: HOZ
    /// is used by 51, 101 and 125, PPPZ by 52 and 103, and PPZ by 8 and 124. That text therefore
    /// cannot identify a member on its own. GetAllowedChannelsEx and GetLastChannelUsed accept any
    /// member and fall back to defaults when no row exists.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// The value of an unset MessageType field and of a cast from 0.
        /// </summary>
        Unknown = 0,

        #region VZP

        #region ZP Portal

        /// <summary>
        /// Ověření platnosti průkazu pojištěnce
        /// </summary>
        [EnumName("EHIC", "Ověření platnosti průkazu pojištěnce")]
        ZP_EHIC = 1,

        /// <summary>
        /// Zjištění stavu pojištění
        /// </summary>
        [EnumName("STAP", "Zjištění stavu pojištění")]
        ZP_STAP = 2,

        /// <summary>
        /// Zjištění stavu smlouvy
        /// </summary>
        [EnumName("STAS", "Zjištění stavu smlouvy")]
        ZP_STAS = 3,

        #endregion

        #region B2B VZP

        /// <summary>
        /// Údaje o zaměstnavateli
        /// </summary>
        [EnumName("UOZ", "Údaje o zaměstnavateli")]
        VZP_UOZ = 4,

        /// <summary>
        /// Vyúčtování zaměstnavatele
        /// </summary>
        [EnumName("VYZ", "Vyúčtování zaměstnavatele")]
        VZP_VYZ = 5,

        /// <summary>
        /// Oznámení o změnách v evidenci zaměstnavatele
        /// </summary>
        [EnumName("OZEZ", "Oznámení o změnách v evidenci zaměstnavatele")]
        VZP_OZEZ = 6,

        /// <summary>
        /// Oznámení o pojištěncích zaměstnavatele
        /// </summary>
        [EnumName("OPZ", "Oznámení o pojištěncích zaměstnavatele")]
        VZP_OPZ = 7,

        /// <summary>
        /// Přehled o platbě zaměstnavatele
        /// </summary>
        [EnumName("PPZ", "Přehled o platbě zaměstnavatele")]
        VZP_PPZ = 8,

        /// <summary>
        /// Údaje o zaměstnavateli 2016
        /// </summary>
        [EnumName("UOZ_2016", "Údaje o zaměstnavateli 2016")]
        VZP_UOZ_2016 = 14,

        /// <summary>
        /// Vyúčtování zaměstnavatele 2016
        /// </summary>
        [EnumName("VYZ_2016", "Vyúčtování zaměstnavatele 2016")]
        VZP_VYZ_2016 = 15,

        /// <summary>
        /// Oznámení o změnách v evidenci zaměstnavatele 2016
        /// </summary>
        [EnumName("OZEZ_2016", "Oznámení o změnách v evidenci zaměstnavatele 2016")]
        VZP_OZEZ_2016 = 16,

        /// <summary>
        /// Oznámení o pojištěncích zaměstnavatele 2016
        /// </summary>
        [EnumName("OPZ_2016", "Oznámení o pojištěncích zaměstnavatele 2016")]
        VZP_OPZ_2016 = 17,

        /// <summary>
        /// Přehled o platbě zaměstnavatele 2016
        /// </summary>
        [EnumName("PPZ_2016", "Přehled o platbě zaměstnavatele 2016")]
        VZP_PPZ_2016 = 18,
        #endregion

        #region VZP Point

        /// <summary>
        /// Hromadné oznámení zaměstnavatele
        /// </summary>
        [EnumName("HOZ", "Hromadné oznámení zaměstnavatele")]
        VZPPoint_HOZ = 51,

        /// <summary>
        /// Přehled plateb pojistného
        /// </summary>
        [EnumName("PPPZ", "Přehled plateb pojistného")]
        VZPPoint_PPPZ = 52,
        #endregion

        #endregion

        #region Zdravotní pojišťovny

        /// <summary>
        /// Hromadné oznámení zaměstnavatele
        /// </summary>
        [EnumName("HOZ", "Hromadné oznámení zaměstnavatele")]
        ZP_HOZ = 101,

        /// <summary>
        /// Vyúčtování zdravotní péče
        /// </summary>
        [EnumName("VYU", "Vyúčtování zdravotní péče")]
        ZP_VYU = 102,

        /// <summary>
        /// Přehled plateb pojistného
        /// </summary>
        [EnumName("PPPZ", "Přehled plateb pojistného")]
        ZP_PPPZ = 103,

        /// <summary>
        /// Přehled o platbě zaměstnavatele (ZPMVCR)
        /// </summary>
        [EnumName("PPZ", "Přehled o platbě zaměstnavatele")]
        ZPMVCR_PPZ = 124,

        /// <summary>
        /// Hromadné oznámení zaměstnavatele (ZPMVCR)
        /// </summary>
        [EnumName("HOZ", "Hromadné oznámení zaměstnavatele")]
        ZPMVCR_HOZ = 125,

        #endregion

        #region ČSSZ

        /// <summary>
        /// Evidenční list důchodového pojištění 2011, 2012
        /// </summary>
        [EnumName("ELDP09", "Evidenční list důchodového pojištění 2011, 2012")]
        CSSZ_ELDP09 = 201,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ", "Přehled o příjmech a výdajích OSVČ")]
        CSSZ_OSVC = 202,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2009", "Přehled o příjmech a výdajích OSVČ za rok 2009")]
        CSSZ_OSVC_2009 = 203,

        /// <summary>
        /// Oznámení o nástupu do zaměstnání
        /// </summary>
        [EnumName("ONZ", "Oznámení o nástupu do zaměstnání")]
        CSSZ_ONZ = 204,

        /// <summary>
        /// Potvrzení o studiu (o teoretické a praktické přípravě)
        /// </summary>
        [EnumName("POS", "Potvrzení o studiu (o teoretické a praktické přípravě)")]
        CSSZ_POS09 = 205,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2010
        /// </summary>
        [EnumName("PVPOJ10", "Přehled o výši pojistného pro rok 2010")]
        CSSZ_PVPOJ10 = 206,

        /// <summary>
        /// Příloha k žádosti o dávku nemocenského pojištění
        /// </summary>
        [EnumName("NEMPRI", "Příloha k žádosti o dávku nemocenského pojištění")]
        CSSZ_NEMPRI10 = 207,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2011
        /// </summary>
        [EnumName("PVPOJ11", "Přehled o výši pojistného pro rok 2011")]
        CSSZ_PVPOJ11 = 208,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2010", "ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2010")]
        CSSZ_OSVC_2010 = 209,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2011", "Přehled o příjmech a výdajích OSVČ za rok 2011")]
        CSSZ_OSVC_2011 = 210,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2012
        /// </summary>
        [EnumName("PVPOJ12", "Přehled o výši pojistného pro rok 2012")]
        CSSZ_PVPOJ12 = 211,

        /// <summary>
        /// Oznámení kvalifikovaného certifikátu
        /// </summary>
        [EnumName("USRCERT", "Oznámení kvalifikovaného certifikátu")]
        CSSZ_USRCERT = 212,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2012", "Přehled o příjmech a výdajích OSVČ za rok 2012")]
        CSSZ_OSVC_2012 = 213,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2013
        /// </summary>
        [EnumName("PVPOJ13", "Přehled o výši pojistného pro rok 2013")]
        CSSZ_PVPOJ13 = 214,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2013", "Přehled o příjmech a výdajích OSVČ za rok 2013")]
        CSSZ_OSVC_2013 = 215,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2014
        /// </summary>
        [EnumName("PVPOJ14", "Přehled o výši pojistného pro rok 2014")]
        CSSZ_PVPOJ14 = 216,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2014", "Přehled o příjmech a výdajích OSVČ za rok 2014")]
        CSSZ_OSVC_2014 = 217,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2015
        /// </summary>
        [EnumName("PVPOJ15", "Přehled o výši pojistného pro rok 2015")]
        CSSZ_PVPOJ15 = 218,

        /// <summary>
        /// Příloha k žádosti o dávku nemocenského pojištění pro rok 2015
        /// </summary>
        [EnumName("NEMPRI15", "Příloha k žádosti o dávku nemocenského pojištění pro rok 2015")]
        CSSZ_NEMPRI15 = 219,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2015", "Přehled o příjmech a výdajích OSVČ za rok 2015")]
        CSSZ_OSVC_2015 = 220,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2016
        /// </summary>
        [EnumName("PVPOJ16", "Přehled o výši pojistného pro rok 2016")]
        CSSZ_PVPOJ16 = 221,

        /// <summary>
        /// Příloha k žádosti o dávku nemocenského pojištění pro rok 2016
        /// </summary>
        [EnumName("NEMPRI16", "Příloha k žádosti o dávku nemocenského pojištění pro rok 2016")]
        CSSZ_NEMPRI16 = 222,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2016", "Přehled o příjmech a výdajích OSVČ za rok 2016")]
        CSSZ_OSVC_2016 = 223,

        /// <summary>
        /// Příloha k žádosti o dávku nemocenského pojištění pro rok 2017
        /// </summary>
        [EnumName("NEMPRI17", "Příloha k žádosti o dávku nemocenského pojištění pro rok 2017")]
        CSSZ_NEMPRI17 = 224,

        /// <summary>
        /// Příloha k žádosti o dávku nemocenského pojištění pro rok 2018
        /// </summary>
        [EnumName("NEMPRI18", "Příloha k žádosti o dávku nemocenského pojištění pro rok 2018")]
        CSSZ_NEMPRI18 = 225,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2017", "Přehled o příjmech a výdajích OSVČ za rok 2017")]
        CSSZ_OSVC_2017 = 227,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2018", "Přehled o příjmech a výdajích OSVČ za rok 2018")]
        CSSZ_OSVC_2018 = 228,

        /// <summary>
        /// Příloha k žádosti o dávku nemocenského pojištění pro rok 2020
        /// </summary>
        [EnumName("NEMPRI20", "Příloha k žádosti o dávku nemocenského pojištění pro rok 2020")]
        CSSZ_NEMPRI20 = 229,

        /// <summary>
        /// Hlášení zaměstnavatele při ukončení pracovní neschopnosti
        /// </summary>
        [EnumName("HZUPN20", "Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti")]
        CSSZ_HZUPN20 = 230,

        /// <summary>
        /// Žádost o změnu výplaty při dočasné pracovní neschopnosti
        /// </summary>
        [EnumName("ZZVDPN20", "Žádost o změnu výplaty při dočasné pracovní neschopnosti")]
        CSSZ_ZZVDPN20 = 231,

        /// <summary>
        /// Dotaz zaměstnavatele na dočasnou pracovní neschopnost
        /// </summary>
        [EnumName("DZDPN20", "Dotaz zaměstnavatele na dočasnou pracovní neschopnost")]
        CSSZ_DZDPN20 = 232,

        /// <summary>
        /// Dotaz zaměstnavatele na dočasnou pracovní neschopnost
        /// </summary>
        [EnumName("DZDPN20V2", "Dotaz zaměstnavatele na dočasnou pracovní neschopnost V2")]
        CSSZ_DZDPN20V2 = 233,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2020", "Přehled o příjmech a výdajích OSVČ za rok 2020")]
        CSSZ_OSVC_2020 = 234,

        /// <summary>
        /// Hlášení zaměstnavatele při ukončení pracovní neschopnosti v 1.1
        /// </summary>
        [EnumName("HZUPN20V1.1", "Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti v 1.1")]
        CSSZ_HZUPN20V11 = 235,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ
        /// </summary>
        [EnumName("OSVČ rok 2021", "Přehled o příjmech a výdajích OSVČ za rok 2021")]
        CSSZ_OSVC_2021 = 236,

        /// <summary>
        /// ONZ 2022
        /// </summary>
        [EnumName("ONZ 2022", "Oznámení o nástupu do zaměstnání / skončení (2022 v1.0 a v1.1")]
        CSSZ_ONZ_2022 = 237,

        /// <summary>
        /// ŽSZZVPP
        /// </summary>
        [EnumName("SZZVPP", "Žádost o určení použitelných právních předpisů pro zaměstnance")]
        CSSZ_SZZVPP = 238,

        /// <summary>
        /// SZZ_OSVC_VPP
        /// </summary>
        [EnumName("SZZ_OSVC_VPP", "Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ")]
        CSSZ_SZZ_OSVC_VPP = 239,

        /// <summary>
        /// ZOSVCP
        /// </summary>
        [EnumName("ZOSVCP", "Žádost o určení použitelných právních předpisů pro OSVČ")]
        CSSZ_ZOSVCP = 240,

        /// <summary>
        /// ONZ 2022V1.2
        /// </summary>
        [EnumName("ONZ 2022V1.2", "Oznámení o nástupu do zaměstnání / skončení (2022 v1.2)")]
        CSSZ_ONZ_2022V12 = 241,

        /// <summary>
        /// Přehled o příjmech a výdajích pro OSVČ rok 2023
        /// </summary>
        [EnumName("OSVČ rok 2023", "Přehled o příjmech a výdajích OSVČ za rok 2023")]
        CSSZ_OSVC_2023 = 242,

        /// <summary>
        /// PVPOJ23V1.1
        /// </summary>
        [EnumName("PVPOJ 2023V1.1", "Přehled o výši pojistného pro rok 2024")]
        CSSZ_PVPOJ23V11 = 243,

        /// <summary>
        /// SZZVPPV1.1
        /// </summary>
        [EnumName("SZZVPPV1.1", "Žádost o určení použitelných právních předpisů pro zaměstnance")]
        CSSZ_SZZVPPV11 = 244,

        /// <summary>
        /// SZZ_OSVC_VPPV1.1
        /// </summary>
        [EnumName("SZZ_OSVC_VPPV1.1", "Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ")]
        CSSZ_SZZ_OSVC_VPPV11 = 245,

        /// <summary>
        /// ZOSVCPV1.1
        /// </summary>
        [EnumName("ZOSVCPV1.1", "Žádost o určení použitelných právních předpisů pro OSVČ")]
        CSSZ_ZOSVCPV11 = 246,

        /// <summary>
        /// ONZ 2022V1.3
        /// </summary>
        [EnumName("ONZ 2022V1.3", "Oznámení o nástupu do zaměstnání / skončení (2022 v1.3")]
        CSSZ_ONZ_2022V13 = 247,

        /// <summary>
        /// VPDPP 2024
        /// </summary>
        [EnumName("VPDPP 2024", "Výkaz příjmů zúčtovaných zaměstnavatelem zaměstnancům činným na základě dohody o provedení práce")]
        CSSZ_VPDPP_2024 = 248,

        /// <summary>
        /// NEMPRI25
        /// </summary>
        [EnumName("NEMPRI25", "Oznámení zaměstnavatele o žádosti zaměstnance o dávku pro období 2025")]
        CSSZ_NEMPRI25 = 249,

        /// <summary>
        /// DZNP25
        /// </summary>
        [EnumName("CSSZ_DZNP25", "Dotaz Zaměstnavatele o Nemocenském Pojištění")]
        CSSZ_DZNP25 = 250,

        /// <summary>
        /// ZZVDPN25
        /// </summary>
        [EnumName("ZZVDPN25", "Žádost o změnu výplaty dávky nemocenského pojištění")]
        CSSZ_ZZVDPN25 = 251,

        /// <summary>
        /// PVPOJ 2025
        /// </summary>
        [EnumName("PVPOJ 2025", "Přehled o výši pojistného pro rok 2025")]
        CSSZ_PVPOJ25 = 252,

        /// <summary>
        /// PSZZ24
        /// </summary>
        [EnumName("PSZZ24", "ČSSZ Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku" )]
        CSSZ_PSZZ24 = 253,

        #endregion

        #region MF

        /// <summary>
        /// Obecná písemnost
        /// </summary>
        [EnumName("DADPIS", "Obecná písemnost")]
        MF_DADPIS = 301,

        /// <summary>
        /// Onámení o nezdaněných vyplacených částkach fyzickým osobám
        /// </summary>
        [EnumName("RHLOZN", "Oznámení o nezdaněných vyplacených částkách fyzickým osobám")]
        MF_RHLOZN = 302,

        /// <summary>
        /// Vyúčtování z příjmů fyzických osob ze závislé činnosti (2009,2010)
        /// </summary>
        [EnumName("DPZVD5", "Vyúčtování z příjmů fyzických osob ze závislé činnosti - zdaňovací období roku 2009 a pro části zdaňovacího období 2010")]
        MF_DPZVD5 = 303,

        /// <summary>
        /// MF - Žádost o vrácení DPH, Koeficient
        /// </summary>
        [EnumName("DPHZVD", "Žádost o vrácení DPH/Samostatné prohlášení o upřesnění koeficientu")]
        MF_DPHZVD = 304,

        /// <summary>
        /// MF - Souhrnné hlášení VIES
        /// </summary>
        [EnumName("DPHSHV", "Souhrnné hlášení VIES")]
        MF_DPHSHV = 305,

        /// <summary>
        /// MF - Přiznání k dani z přidané hodnoty platné od 1.1.2009
        /// </summary>
        [EnumName("DPHDP2", "Přiznání k dani z přidané hodnoty platné od 1.1.2009")]
        MF_DPHDP2 = 306,

        /// <summary>
        /// MF - Daň z příjmů právnických osob od 2009
        /// </summary>
        [EnumName("DPPDP6", "Daň z příjmů právnických osob - pouze pro zdaň. obd. započatá v r. 2009")]
        MF_DPPDP6 = 307,

        /// <summary>
        /// Žádost podle § 35d odst. 5 zákona o daních z příjmů o poukázání chybějící částky vyplacené plátcem daně poplatníkům na měsíčních daňových bonusech
        /// </summary>
        [EnumName("DPZMB1", "ŽÁDOST podle § 35d odst. 5 zákona o daních z příjmů o poukázání chybějící částky vyplacené plátcem daně poplatníkům na měsíčních daňových bonusech")]
        MF_DPZMB1 = 308,

        /// <summary>
        /// Žádost podle § 35d odst. 9 zákona o daních z příjmů o poukázání chybějící částky vyplacené plátcem daně poplatníkům na doplatku na daňovém bonusu z ročního zúčtování záloh a daňového zvýhodnění
        /// </summary>
        [EnumName("DPZDB1", "ŽÁDOST podle § 35d odst. 9 zákona o daních z příjmů o poukázání chybějící částky vyplacené plátcem daně poplatníkům na doplatku na daňovém bonusu z ročního zúčtování záloh a daňového zvýhodnění")]
        MF_DPZDB1 = 309,

        /// <summary>
        /// MF - Daňové přiznání k dani silniční
        /// </summary>
        [EnumName("DSLDP1", "Daňové přiznání k dani silniční - od roku 2009 včetně")]
        MF_DSLDP1 = 310,

        /// <summary>
        /// MF - Daňové přiznání k dani z nemovitostí
        /// </summary>
        [EnumName("DNEDP3", "Daňové přiznání k dani z nemovitostí - roky 2009 a 2010")]
        MF_DNEDP3 = 311,

        /// <summary>
        /// MF - Vyúčtování daně vybírané srážkou podle zvláštní sazby daně
        /// </summary>
        [EnumName("DPSVD1", "Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roku 2009 a pro části zdaňovacího období 2010")]
        MF_DPSVD1 = 312,

        /// <summary>
        /// MF - Daňové přiznání k dani silniční
        /// </summary>
        [EnumName("DSLDP1_2010", "Daňové přiznání k dani silniční - od roku 2009 včetně II")]
        MF_DSLDP1_2010 = 313,

        /// <summary>
        /// MF - Daňové přiznání k dani z nemovitostí
        /// </summary>
        [EnumName("DNEDP4", "Daňové přiznání k dani z nemovitostí - od roku 2011 včetně")]
        MF_DNEDP4 = 314,

        /// <summary>
        /// MF - Daň z příjmů fyzických osob od roku 2009
        /// </summary>
        [EnumName("DPFDP4", "Daň z příjmů fyzických osob - od roku 2009 včetně")]
        MF_DPFDP4 = 315,

        /// <summary>
        /// MF - Daň z příjmů právnických osob od 2009 - rok 2010
        /// </summary>
        [EnumName("DPPDP7", "Daň z příjmů právnických osob - pouze pro zdaň. obd. započatá v r. 2010")]
        MF_DPPDP7 = 316,

        /// <summary>
        /// MF - Vyúčtování daně vybírané srážkou podle zvláštní sazby daně
        /// </summary>
        [EnumName("DPSVD2", "Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roků 2012, 2011, 2010 a pro části zdaňovacího období 2013/2012/2011/2010")]
        MF_DPSVD2 = 317,

        /// <summary>
        /// MF - Výučtování daně z příjmů fyzických osob ze závislé činnosti
        /// </summary>
        [EnumName("DPZVD6", "Vyúčtování daně z příjmů ze závislé činnosti včetně všech příloh - za zdaňovací období roku 2010 a pro části zdaňovacího období 2013/2012/2011/2010")]
        MF_DPZVD6 = 318,

        /// <summary>
        /// MF - Přiznání k dani z přidané hodnoty platné od 1.1.2011
        /// </summary>
        [EnumName("DPHDP3", "Přiznání k dani z přidané hodnoty platné od 1.1.2011")]
        MF_DPHDP3 = 319,

        /// <summary>
        /// MF - registrace k DPH (plátci i neplátci)
        /// </summary>
        [EnumName("DPHEVD", "Výpis z evidence pro daňové účely podle § 92a zákona o DPH")]
        MF_DPHEVD = 320,

        /// <summary>
        /// MF - Daně s FO i PO
        /// </summary>
        [EnumName("IRSRPH", "MF - Přihláška k registraci k dani z přidané hodnoty")]
        MF_IRSRPH = 321,

        /// <summary>
        /// MF - registrace fyzických osob k daním Pouze FO
        /// </summary>
        [EnumName("IRSRFO", "MF - Přihláška k registraci pro fyzické osoby")]
        MF_IRSRFO = 322,

        /// <summary>
        /// MF - registrace plátcovy pokladny k daním Pouze PO
        /// </summary>
        [EnumName("IRSRPP", "MF - Přihláška k registraci pro plátcovy pokladny")]
        MF_IRSRPP = 323,

        /// <summary>
        /// MF - registrace právnických osob k daním Pouze PO
        /// </summary>
        [EnumName("IRSRPO", "MF - Přihláška k registraci pro právnické osoby")]
        MF_IRSRPO = 324,

        /// <summary>
        /// MF - Považuje se za řádně podaný ve lhůtě splatnosti zálohy na pojistné
        /// </summary>
        [EnumName("PDSHL1", "Hlášení k záloze na pojistné na důchodové spoření")]
        MF_PDSHL1 = 325,

        /// <summary>
        /// MF - Považuje se za řádně podaný ve lhůtě splatnosti zálohy na pojistné
        /// doplňující variantu hlášení k záloze na pojistné.
        /// </summary>
        [EnumName("PDSNA1", "Následné hlášení k záloze na pojistné na důchodové spoření")]
        MF_PDSNA1 = 326,

        /// <summary>
        /// MF - žádost o registraci pojistné smlouvy o pojištění důchodu
        /// </summary>
        [EnumName("CRSRPS", "Žádost o registraci pojistné smlouvy o pojištění důchodu")]
        MF_CRSRPS = 327,

        /// <summary>
        /// MF - žádost o registraci smlouvy o důchodovém spoření
        /// </summary>
        [EnumName("CRSRSS", "Žádost o registraci smlouvy o důchodovém spoření")]
        MF_CRSRSS = 328,

        /// <summary>
        /// MF - vyúčtování komu evidovalo DS přeplatek
        /// </summary>
        [EnumName("PDSVD1", "Vyúčtování pojistného na důchodové spoření")]
        MF_PDSVD1 = 329,

        /// <summary>
        /// MF - daňové přiznání k daním z nem. věcí
        /// </summary>
        [EnumName("DNEDP4_2014", "Přiznání k dani z nemovitých věcí (2014)")]
        MF_DNEDP4_2014 = 330,

        /// <summary>
        /// MF - daňové přiznání k dani z právnických osob
        /// </summary>
        [EnumName("DPPDP7_2014", "Přiznání k dani z příjmů právnických osob (2014)")]
        MF_DPPDP7_2014 = 331,

        /// <summary>
        /// MF - považuje se za řádně podaný ve lhůtě splatn. zálohy na pojişt.
        /// </summary>
        [EnumName("PDSHL1_2014", "Hlášení k záloze na pojistné na důchodové spoření (2014)")]
        MF_PDSHL1_2014 = 332,

        /// <summary>
        /// MF - Považuje se za řádně podaný ve lhůtě splatnosti zálohy na pojistné
        /// doplňující variantu hlášení k záloze na pojistné.
        /// </summary>
        [EnumName("PDSNA1_2014", "Následné hlášení k záloze na pojistné na důchodové spoření (2014)")]
        MF_PDSNA1_2014 = 333,

        /// <summary>
        /// MF - daňové přiznání k dani srážkou
        /// </summary>
        [EnumName("DPSVD2_2014", "Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob (2014)")]
        MF_DPSVD2_2014 = 334,

        /// <summary>
        /// MF - Daň z příjmů fyzických osob ze závislé činnosti (2014)
        /// </summary>
        [EnumName("DPZVD6_2014", "Vyúčtování daně z příjmů fyzických osob ze závislé činnosti (2014)")]
        MF_DPZVD6_2014 = 335,

        /// <summary>
        /// MF - Kontrolní hlášení k dani z přidané hodnoty (2016)
        /// </summary>
        [EnumName("DPHKH1", "Kontrolní hlášení DPH platné od 1.1.2016 (verze 1.2.8)")]
        MF_DPHKH1 = 336,

        /// <summary>
        /// MF - Oznámení o finančních účtech FATCA (2016)
        /// </summary>
        [EnumName("FATHLA", "Oznámení o finančních účtech FATCA (verze 1.1.1)")]
        MF_FATHLA = 337,

        /// <summary>
        /// MF - Přihláška k registraci k dani z přidané hodnoty (2015)
        /// </summary>
        [EnumName("IRSPH1", "Přihláška k registraci k dani z přidané hodnoty platná od 1.1.2015 (verze 1.1.3)")]
        MF_IRSPH1 = 338,

        /// <summary>
        /// MF - daňové přiznání k daním z nem. věcí (verze 5.1.3)
        /// </summary>
        [EnumName("DNEDP4_2015", "Přiznání k dani z nemovitých věcí (verze 5.1.3)")]
        MF_DNEDP4_2015 = 339,

        /// <summary>
        /// MF - daňové přiznání k dani z právnických osob (verze 6.2.4)
        /// </summary>
        [EnumName("DPPDP7_2015", "Přiznání k dani z příjmů právnických osob (verze 6.2.4)")]
        MF_DPPDP7_2015 = 340,

        /// <summary>
        /// MF - považuje se za řádně podaný ve lhůtě splatn. zálohy na pojişt. (verze 2.1.3)
        /// </summary>
        [EnumName("PDSHL1_2015", "Hlášení k záloze na pojistné na důchodové spoření (verze 2.1.3)")]
        MF_PDSHL1_2015 = 341,

        /// <summary>
        /// MF - Považuje se za řádně podaný ve lhůtě splatnosti zálohy na pojistné
        /// doplňující variantu hlášení k záloze na pojistné. (verze 2.1.3)
        /// </summary>
        [EnumName("PDSNA1_2015", "Následné hlášení k záloze na pojistné na důchodové spoření (verze 2.1.3)")]
        MF_PDSNA1_2015 = 342,

        /// <summary>
        /// MF - daňové přiznání k dani srážkou (verze 6.1.2)
        /// </summary>
        [EnumName("DPSVD2_2015", "Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob (verze 6.1.2)")]
        MF_DPSVD2_2015 = 343,

        /// <summary>
        /// MF - Daň z příjmů fyzických osob ze závislé činnosti (verze 6.1.2)
        /// </summary>
        [EnumName("DPZVD6_2015", "Vyúčtování daně z příjmů fyzických osob ze závislé činnosti (verze 6.1.2)")]
        MF_DPZVD6_2015 = 344,

        /// <summary>
        /// MF - Daňové přiznání k dani silniční (verze 4.1.3)
        /// </summary>
        [EnumName("DSLDP1_2015", "Daňové přiznání k dani silniční - od roku 2009 včetně (verze 4.1.3)")]
        MF_DSLDP1_2015 = 345,

        /// <summary>
        /// MF - Vyúčtování pojistného na důchodové spoření (verze 2.1.4)
        /// </summary>
        [EnumName("PDSVD1_2015", "Vyúčtování pojistného na důchodové spoření (verze 2.1.4)")]
        MF_PDSVD1_2015 = 346,

        /// <summary>
        /// MF - Daň z příjmů fyzických osob (verze 4.1.0)
        /// </summary>
        [EnumName("DPFDP5", "Daň z příjmů fyzických osob - od roku 2013 (verze 4.1.0)")]
        MF_DPFDP5 = 347,

        /// <summary>
        /// MF - Daň z příjmů fyzických osob pro poplatníky mající pouze příjmy ze závislé činnosti + daňové nerezidenty ČR (2016)(verze 1.1.1)
        /// </summary>
        [EnumName("DPFZC1", "Daň z příjmů fyzických osob pro poplatníky mající pouze příjmy ze závislé činnosti ze zdrojů na území ČR (včetně daňových nerezidentů ČR) - pro zdaňovací období roku 2016 (verze 1.1.1)")]
        MF_DPFZC1 = 348,

        /// <summary>
        /// MF - Daň z příjmů právnických osob (verze 2.1.1)
        /// </summary>
        [EnumName("DPPDP8", "Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016 a pro části zdaňovacího období roku 2017 (verye 2.1.1)")]
        MF_DPPDP8 = 349,

        /// <summary>
        /// MF - Kontrolní hlášení k dani z přidané hodnoty (2017) (verze 2.1.1)
        /// </summary>
        [EnumName("DPHKH1_2017", "Kontrolní hlášení DPH platné od 1.1.2016 (verze 2.1.1)")]
        MF_DPHKH1_2017 = 350,

        /// <summary>
        /// MF - Vyúčtování daně vybírané srážkou podle zvláštní sazby daně 2017 (verze 8.1.1)
        /// </summary>
        [EnumName("DPSVD2_2017", "Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roků 2016, 2015, 2014, 2013, 2012, 2011, 2010 a pro části zdaňovacího období 2017 (verze 8.1.1)")]
        MF_DPSVD2_2017 = 351,

        /// <summary>
        /// MF - Hlášení plátce daně o dani z příjmů vybírané srážkou + OSVČ VPP (veze 1.1.1)
        /// </summary>
        [EnumName("DPSHL1", "Hlášení plátce daně o dani z příjmů vybírané srážkou (veze 1.1.1)")]
        MF_DPSHL1 = 352,

        /// <summary>
        /// MF - Daň z příjmů fyzických osob (DPFDP5, verze 6.1.1)
        /// </summary>
        [EnumName("DPFDP5_2019", "Daň z příjmů fyzických osob - od roku 2013 (verze 6.1.1)")]
        MF_DPFDP5_2019 = 353,

        /// <summary>
        /// MF - Daň z příjmů právnických osob (DPPDP8, verze 4.1.1)
        /// </summary>
        [EnumName("DPPDP8_2019", "Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016, 2017, 2018 a pro části zdaňovacího období roku 2019 (verze 4.1.1)")]
        MF_DPPDP8_2019 = 354,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2019
        /// </summary>
        [EnumName("PVPOJ19", "Přehled o výši pojistného pro rok 2019")]
        CSSZ_PVPOJ19 = 355,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2020
        /// </summary>
        [EnumName("PVPOJ20", "Přehled o výši pojistného pro rok 2020")]
        CSSZ_PVPOJ20 = 356,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2021
        /// </summary>
        [EnumName("PVPOJ21", "Přehled o výši pojistného pro rok 2021")]
        CSSZ_PVPOJ21 = 357,

        /// <summary>
        /// MF - Daň z příjmů právnických osob (DPPDP8, verze 6.2.1)
        /// </summary>
        [EnumName("DPPDP8_2021", "Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016, 2017, 2018, 2019 a pro části zdaňovacího období roku 2020 (verze 6.2.1)")]
        MF_DPPDP8_2021 = 358,

        /// <summary>
        /// MF - Daň z příjmů právnických osob (DPPDP9, verze 1.1.1)
        /// </summary>
        [EnumName("DPPDP9", "Daň z příjmů právnických osob - za zdaňovací období roku 2021 a pro části zdaňovacího období roku 2022 (verze 1.1.1)")]
        MF_DPPDP9 = 359,

        /// <summary>
        /// MF - Oznámení o vstupu do paušálního režimu DPFOPR ((verze 1.1.1)
        /// </summary>
        [EnumName("DPFOPR", "Oznámení o vstupu do paušálního režimu (verze 1.1.1)")]
        MF_DPFOPR = 360,

        /// <summary>
        /// MF - Hlášení plátce daně o provedení srážky - zajištění daně ze zdanitelných příjmů DPSZD1 ((verze 1.1.1)
        /// </summary>
        [EnumName("DPSZD1", "Hlášení plátce daně o provedení srážky zajištění daně ze zdanitelných příjmů (verze 1.1.1)")]
        MF_DPSZD1 = 361,

        /// <summary>
        /// MF - Daňové přiznání k dani silniční DSLDP2 (verze 1.1.1)
        /// </summary>
        [EnumName("DSLDP2", "Daňové přiznání k dani silniční - od roku 2021 včetně (verze 1.1.1)")]
        MF_DSLDP2 = 362,

        /// <summary>
        /// MF - Daňové přiznání k dani z nem. věcí DNEDP5 (verze 1.1.1)
        /// </summary>
        [EnumName("DNEDP5", "Daňové přiznání k dani z nemovitých věcí (verze 1.1.1)")]
        MF_DNEDP5 = 363,

        /// <summary>
        /// Přehled o výši pojistného pro rok 2023
        /// </summary>
        [EnumName("PVPOJ23", "Přehled o výši pojistného pro rok 2023")]
        CSSZ_PVPOJ23 = 364,

        /// <summary>
        /// Oznámení záměru uplatňovat slevu na pojistném 2023
        /// </summary>
        [EnumName("OZUSPOJ23", "Oznámení záměru uplatňovat slevu na pojistném")]
        CSSZ_OZUSPOJ23 = 365,

        #endregion

        #region Celní správa - Intrastat

        /// <summary>
        /// CS - Intrastat - zadání dat
        /// </summary>
        [EnumName("CS Intrastat", "Celní správa - Intrastat")]
        CS_INSTAT = 401,

        #endregion

        #region MPSV

        #region MPSV Jednotné měsíční hlášení zaměstnavatele

        /// <summary>
        /// MPSV - Jednotné měsíční hlášení zaměstnavatele (JMHZ)
        /// </summary>
        [EnumName("JMHZ", "Jednotné měsíční hlášení zaměstnavatele")]
        MPSV_JMHZ25 = 501,

        /// <summary>
        /// MPSV - Dotaz na status podání JMHZ
        /// </summary>
        [EnumName("DZMH25", "Podání o stavu podání")]
        MPSV_DZMH25 = 502,

        /// <summary>
        /// MPSV - Registrace zaměstnavatele
        /// </summary>
        [EnumName("REGZELDOPL", "Doplnění údajů registrace zaměstnavatele")]
        MPSV_REGZELDOPL = 503,

        /// <summary>
        /// MPSV - Registrace zaměstnance
        /// </summary>
        [EnumName("REGZEC", "Registrace zaměstnance")]
        MPSV_REGZEC = 504,
        #endregion

        #endregion

        /// <summary>
        /// Spustí zpracování všech zpráv
        /// </summary>
        [EnumName("GETALLWAITING", "Spustí zpracování všech zpráv")]
        GETALLWAITING = 1000,

        #region Typy zpráv bez protějšku (jen ve volajících jiných částí)

        #region Náhledy formulářů (BrireDex.Transform - XsltManager)

        /// <summary>
        /// Podání DOPR
        /// </summary>
        [EnumName("DOPR", "Podání DOPR")]
        DOPR = 10000,

        /// <summary>
        /// Podání DPPOZP
        /// </summary>
        [EnumName("DPPOZP", "Podání DPPOZP")]
        DPPOZP = 10001,

        /// <summary>
        /// Podání DOPF
        /// </summary>
        [EnumName("DOPF", "Podání DOPF")]
        DOPF = 10002,

        /// <summary>
        /// Podání DOPS
        /// </summary>
        [EnumName("DOPS", "Podání DOPS")]
        DOPS = 10003,

        /// <summary>
        /// Oznámení zaměstnavatele - proplacení 97 (VZP)
        /// </summary>
        [EnumName("Proplacení 97 VZP", "Oznámení zaměstnavatele - proplacení 97 (VZP)")]
        OznámenízaměstnavateleProplacení97VZP = 10004,

        /// <summary>
        /// Oznámení zaměstnavatele - proplacení 127 (VZP)
        /// </summary>
        [EnumName("Proplacení 127 VZP", "Oznámení zaměstnavatele - proplacení 127 (VZP)")]
        OznámenízaměstnavateleProplacení127VZP = 10005,

        /// <summary>
        /// Dávka VZP
        /// </summary>
        [EnumName("Dávka VZP", "Dávka VZP")]
        DavkaVZP = 10006,

        /// <summary>
        /// Odpověď VZP
        /// </summary>
        [EnumName("Odpověď VZP", "Odpověď VZP")]
        OdpovedVZP = 10007,

        /// <summary>
        /// Stav VZP
        /// </summary>
        [EnumName("Stav VZP", "Stav VZP")]
        StavVZP = 10008,

        #endregion

        #region Aplikace (BrireDex.Win)

        /// <summary>
        /// VZP B2B - podání do TMM
        /// </summary>
        [EnumName("Podání do TMM", "VZP B2B - podání do TMM")]
        VzpB2bPodaniDoTmm = 10100,

        /// <summary>
        /// Komprimované podání EPO
        /// </summary>
        [EnumName("EPO", "Komprimované podání EPO")]
        EpoRequest = 10101,

        /// <summary>
        /// Žádost o vyplacení přídavku
        /// </summary>
        [EnumName("MPSV8", "Žádost o vyplacení přídavku")]
        MPSV8 = 10102,

        /// <summary>
        /// Prohlášení k DoPPP
        /// </summary>
        [EnumName("MPSV9", "Prohlášení k DoPPP")]
        MPSV9 = 10103,

        /// <summary>
        /// Žádost o prohlášení DoPP
        /// </summary>
        [EnumName("MPSV22", "Žádost o prohlášení DoPP")]
        MPSV22 = 10104,

        /// <summary>
        /// Žádost o zapojení do DoPP
        /// </summary>
        [EnumName("MPSV26", "Žádost o zapojení do DoPP")]
        MPSV26 = 10105,

        #endregion

        #region Aktualizace databáze (BrireDex.Upgrade)

        /// <summary>
        /// Rozšířené vyhledání údajů o zdravotním pojištěnci
        /// </summary>
        [EnumName("ExtendedFindDataOZdravPojistenci", "Rozšířené vyhledání údajů o zdravotním pojištěnci")]
        ExtendedFindDataOZdravPojistenci = 10200,

        /// <summary>
        /// Vyhledání vystavených předpisů
        /// </summary>
        [EnumName("FindIssuedDue", "Vyhledání vystavených předpisů")]
        FindIssuedDue = 10201,

        /// <summary>
        /// Vyhledání vystavených předpisů podle data
        /// </summary>
        [EnumName("FindIssuedDueByDate", "Vyhledání vystavených předpisů podle data")]
        FindIssuedDueByDate = 10202,

        /// <summary>
        /// Získání údajů o prevenci pacienta
        /// </summary>
        [EnumName("PacientPrevenceGet", "Získání údajů o prevenci pacienta")]
        PacientPrevenceGet = 10203,

        /// <summary>
        /// Získání seznamu dávek B2B
        /// </summary>
        [EnumName("VyziskaniSeznamuDavekB2B", "Získání seznamu dávek B2B")]
        VyziskaniSeznamuDavekB2B = 10204,

        /// <summary>
        /// Odeslání pracovního seznamu poskytovatele
        /// </summary>
        [EnumName("PracovniseznamPoskytovateleSend", "Odeslání pracovního seznamu poskytovatele")]
        PracovniseznamPoskytovateleSend = 10205,

        /// <summary>
        /// Vývoj - validace
        /// </summary>
        [EnumName("Development_Validate", "Vývoj - validace")]
        Development_Validate = 10206,

        /// <summary>
        /// Vývoj - echo
        /// </summary>
        [EnumName("Development_Echo", "Vývoj - echo")]
        Development_Echo = 10207,

        /// <summary>
        /// Vývoj - příjem všech typů
        /// </summary>
        [EnumName("Development_ReceiveAllTypes", "Vývoj - příjem všech typů")]
        Development_ReceiveAllTypes = 10208,

        /// <summary>
        /// Vývoj - simulace, získání požadavku
        /// </summary>
        [EnumName("Development_SimulationRequestGet", "Vývoj - simulace, získání požadavku")]
        Development_SimulationRequestGet = 10209,

        /// <summary>
        /// Lokální vývoj - simulace, získání požadavku
        /// </summary>
        [EnumName("LocalDevelopment_SimulationRequestGet", "Lokální vývoj - simulace, získání požadavku")]
        LocalDevelopment_SimulationRequestGet = 10210,

        /// <summary>
        /// Lokální vývoj - simulace, odeslání odpovědi
        /// </summary>
        [EnumName("LocalDevelopment_SimulationResponseSend", "Lokální vývoj - simulace, odeslání odpovědi")]
        LocalDevelopment_SimulationResponseSend = 10211,

        /// <summary>
        /// Lokální vývoj - simulace, získání odpovědi
        /// </summary>
        [EnumName("LocalDevelopment_SimulationResponseGet", "Lokální vývoj - simulace, získání odpovědi")]
        LocalDevelopment_SimulationResponseGet = 10212,

        /// <summary>
        /// Lokální vývoj - simulace, odeslání požadavku
        /// </summary>
        [EnumName("LocalDevelopment_SimulationRequestSend", "Lokální vývoj - simulace, odeslání požadavku")]
        LocalDevelopment_SimulationRequestSend = 10213,

        /// <summary>
        /// Lokální vývoj - echo
        /// </summary>
        [EnumName("LocalDevelopment_Echo", "Lokální vývoj - echo")]
        LocalDevelopment_Echo = 10214,

        /// <summary>
        /// Adaptace dat RUS pro výkaz bodů
        /// </summary>
        [EnumName("AdaptaceRusDataProVykazBodu", "Adaptace dat RUS pro výkaz bodů")]
        AdaptaceRusDataProVykazBodu = 10215,

        /// <summary>
        /// Aktualizace RUS
        /// </summary>
        [EnumName("UpdateRus", "Aktualizace RUS")]
        UpdateRus = 10216,

        /// <summary>
        /// Informace o aktualizaci RUS
        /// </summary>
        [EnumName("InformaceORUpdatuRus", "Informace o aktualizaci RUS")]
        InformaceORUpdatuRus = 10217,

        /// <summary>
        /// Potvrzení o aktualizaci RUS
        /// </summary>
        [EnumName("PotvrzeniORUpdatuRus", "Potvrzení o aktualizaci RUS")]
        PotvrzeniORUpdatuRus = 10218,

        /// <summary>
        /// Dosažené výsledky zpracování RUS
        /// </summary>
        [EnumName("DosazeneVysledkyZpracovaniRus", "Dosažené výsledky zpracování RUS")]
        DosazeneVysledkyZpracovaniRus = 10219,

        /// <summary>
        /// Neúplnost dat RUS
        /// </summary>
        [EnumName("NeuplnostDatRus", "Neúplnost dat RUS")]
        NeuplnostDatRus = 10220,

        /// <summary>
        /// VREP OUT - dávka CEBIA
        /// </summary>
        [EnumName("VREP_OUT_CEBIA_DAVKA", "VREP OUT - dávka CEBIA")]
        VREP_OUT_CEBIA_DAVKA = 10221,

        /// <summary>
        /// VREP OUT - ZV OS 2
        /// </summary>
        [EnumName("VREP_OUT_ZV_OS_2", "VREP OUT - ZV OS 2")]
        VREP_OUT_ZV_OS_2 = 10222,

        /// <summary>
        /// VREP OUT - oznámení odhlášení
        /// </summary>
        [EnumName("VREP_OUT_OZNAMENI_ODHLSENI", "VREP OUT - oznámení odhlášení")]
        VREP_OUT_OZNAMENI_ODHLSENI = 10223,

        /// <summary>
        /// VREP OUT - oznámení přihlášení
        /// </summary>
        [EnumName("VREP_OUT_OZNAMENI_PRIHLASENI", "VREP OUT - oznámení přihlášení")]
        VREP_OUT_OZNAMENI_PRIHLASENI = 10224,

        /// <summary>
        /// VREP IN - oznámení odhlášení
        /// </summary>
        [EnumName("VREP_IN_OZNAMENI_ODHLSENI", "VREP IN - oznámení odhlášení")]
        VREP_IN_OZNAMENI_ODHLSENI = 10225,

        /// <summary>
        /// VREP IN - oznámení odhlášení (SOAP)
        /// </summary>
        [EnumName("VREP_IN_OZNAMENI_ODHLSENI_SOAP", "VREP IN - oznámení odhlášení (SOAP)")]
        VREP_IN_OZNAMENI_ODHLSENI_SOAP = 10226,

        /// <summary>
        /// VREP IN - oznámení odhlášení (SOAP, WEB 006)
        /// </summary>
        [EnumName("VREP_IN_OZNAMENI_ODHLSENI_SOAP_WEB_006", "VREP IN - oznámení odhlášení (SOAP, WEB 006)")]
        VREP_IN_OZNAMENI_ODHLSENI_SOAP_WEB_006 = 10227,

        /// <summary>
        /// VREP IN - oznámení odhlášení (WEB 002)
        /// </summary>
        [EnumName("VREP_IN_OZNAMENI_ODHLSENI_WEB_002", "VREP IN - oznámení odhlášení (WEB 002)")]
        VREP_IN_OZNAMENI_ODHLSENI_WEB_002 = 10228,

        /// <summary>
        /// SOAP IN - ukončení nároku na dávku
        /// </summary>
        [EnumName("SOAP_IN_UKONCERNIANAMONDAVKA", "SOAP IN - ukončení nároku na dávku")]
        SOAP_IN_UKONCERNIANAMONDAVKA = 10229,

        /// <summary>
        /// VREP OUT - žádost o EHIC
        /// </summary>
        [EnumName("VREP_OUT_ZADOST_O_EHIC", "VREP OUT - žádost o EHIC")]
        VREP_OUT_ZADOST_O_EHIC = 10230,

        /// <summary>
        /// VREP OUT - tisk EHIC
        /// </summary>
        [EnumName("VREP_OUT_TISK_EHIC", "VREP OUT - tisk EHIC")]
        VREP_OUT_TISK_EHIC = 10231,

        /// <summary>
        /// VREP IN - žádost o EHIC
        /// </summary>
        [EnumName("VREP_IN_ZADOST_O_EHIC", "VREP IN - žádost o EHIC")]
        VREP_IN_ZADOST_O_EHIC = 10232,

        /// <summary>
        /// VREP IN - žádost o EHIC (SOAP)
        /// </summary>
        [EnumName("VREP_IN_ZADOST_O_EHIC_SOAP", "VREP IN - žádost o EHIC (SOAP)")]
        VREP_IN_ZADOST_O_EHIC_SOAP = 10233,

        /// <summary>
        /// VREP IN - žádost o EHIC (SOAP, WEB 006)
        /// </summary>
        [EnumName("VREP_IN_ZADOST_O_EHIC_SOAP_WEB_006", "VREP IN - žádost o EHIC (SOAP, WEB 006)")]
        VREP_IN_ZADOST_O_EHIC_SOAP_WEB_006 = 10234,

        /// <summary>
        /// VREP IN - žádost o EHIC (WEB 002)
        /// </summary>
        [EnumName("VREP_IN_ZADOST_O_EHIC_WEB_002", "VREP IN - žádost o EHIC (WEB 002)")]
        VREP_IN_ZADOST_O_EHIC_WEB_002 = 10235,

        /// <summary>
        /// VREP IN - žádost o EHIC (SOAP, WEB 002)
        /// </summary>
        [EnumName("VREP_IN_ZADOST_O_EHIC_SOAP_WEB_002", "VREP IN - žádost o EHIC (SOAP, WEB 002)")]
        VREP_IN_ZADOST_O_EHIC_SOAP_WEB_002 = 10236,

        /// <summary>
        /// VREP IN - žádost o EHIC (WEB 004)
        /// </summary>
        [EnumName("VREP_IN_ZADOST_O_EHIC_WEB_004", "VREP IN - žádost o EHIC (WEB 004)")]
        VREP_IN_ZADOST_O_EHIC_WEB_004 = 10237,

        /// <summary>
        /// VREP OUT - ZV o odvodech
        /// </summary>
        [EnumName("VREP_OUT_ZV_O_ODVODECH", "VREP OUT - ZV o odvodech")]
        VREP_OUT_ZV_O_ODVODECH = 10238,

        /// <summary>
        /// VREP OUT - ZV pojistné
        /// </summary>
        [EnumName("VREP_OUT_ZV_POJISTNE", "VREP OUT - ZV pojistné")]
        VREP_OUT_ZV_POJISTNE = 10239,

        /// <summary>
        /// VREP 681 - přerušení OUT
        /// </summary>
        [EnumName("VREP_681_BREAK_OUT", "VREP 681 - přerušení OUT")]
        VREP_681_BREAK_OUT = 10240,

        /// <summary>
        /// VREP IN
        /// </summary>
        [EnumName("VREP_IN", "VREP IN")]
        VREP_IN = 10241,

        /// <summary>
        /// VREP OUT
        /// </summary>
        [EnumName("VREP_OUT", "VREP OUT")]
        VREP_OUT = 10242,

        /// <summary>
        /// Vrep 115 verze 2
        /// </summary>
        [EnumName("Vrep_115_2", "Vrep 115 verze 2")]
        Vrep_115_2 = 10243,

        /// <summary>
        /// Vrep 117 verze 2
        /// </summary>
        [EnumName("Vrep_117_2", "Vrep 117 verze 2")]
        Vrep_117_2 = 10244,

        /// <summary>
        /// Vrep 118 verze 2
        /// </summary>
        [EnumName("Vrep_118_2", "Vrep 118 verze 2")]
        Vrep_118_2 = 10245,

        /// <summary>
        /// Vrep 119 verze 3
        /// </summary>
        [EnumName("Vrep_119_3", "Vrep 119 verze 3")]
        Vrep_119_3 = 10246,

        /// <summary>
        /// Vrep 123 verze 2
        /// </summary>
        [EnumName("Vrep_123_2", "Vrep 123 verze 2")]
        Vrep_123_2 = 10247,

        /// <summary>
        /// Vrep 120 verze 2
        /// </summary>
        [EnumName("Vrep_120_2", "Vrep 120 verze 2")]
        Vrep_120_2 = 10248,

        /// <summary>
        /// Obch 125 verze 1
        /// </summary>
        [EnumName("Obch_125_1", "Obch 125 verze 1")]
        Obch_125_1 = 10249,

        /// <summary>
        /// Vrep 134 verze 201000
        /// </summary>
        [EnumName("Vrep_134_201000", "Vrep 134 verze 201000")]
        Vrep_134_201000 = 10250,

        /// <summary>
        /// Vrep 135 verze 3
        /// </summary>
        [EnumName("Vrep_135_3", "Vrep 135 verze 3")]
        Vrep_135_3 = 10251,

        /// <summary>
        /// Vrep 138 verze 1
        /// </summary>
        [EnumName("Vrep_138_1", "Vrep 138 verze 1")]
        Vrep_138_1 = 10252,

        /// <summary>
        /// Vrep 141 verze 2
        /// </summary>
        [EnumName("Vrep_141_2", "Vrep 141 verze 2")]
        Vrep_141_2 = 10253,

        /// <summary>
        /// DMV - předpoklady pro kontrolu 1
        /// </summary>
        [EnumName("DMV_Prerequisites_For_Check_1", "DMV - předpoklady pro kontrolu 1")]
        DMV_Prerequisites_For_Check_1 = 10254,

        /// <summary>
        /// DMV - předpoklady pro kontrolu 2
        /// </summary>
        [EnumName("DMV_Prerequisites_For_Check_2", "DMV - předpoklady pro kontrolu 2")]
        DMV_Prerequisites_For_Check_2 = 10255,

        /// <summary>
        /// DMV - předpoklady pro kontrolu 3
        /// </summary>
        [EnumName("DMV_Prerequisites_For_Check_3", "DMV - předpoklady pro kontrolu 3")]
        DMV_Prerequisites_For_Check_3 = 10256,

        /// <summary>
        /// Vrep - vyhodnocení obrany, zpětné volání
        /// </summary>
        [EnumName("Vrep_Defense_Evaluation_Callback", "Vrep - vyhodnocení obrany, zpětné volání")]
        Vrep_Defense_Evaluation_Callback = 10257,

        /// <summary>
        /// Vrep - vyhodnocení obrany, požadavek
        /// </summary>
        [EnumName("Vrep_Defense_Evaluation_Request", "Vrep - vyhodnocení obrany, požadavek")]
        Vrep_Defense_Evaluation_Request = 10258,

        /// <summary>
        /// Odmítnutí státního občanství ČR (v238)
        /// </summary>
        [EnumName("Vusc_RejectionOfCzechCitizenship_v238", "Odmítnutí státního občanství ČR (v238)")]
        Vusc_RejectionOfCzechCitizenship_v238 = 10259,

        /// <summary>
        /// Zrušení státního občanství ČR (v239)
        /// </summary>
        [EnumName("Vusc_CancellationOfCzechCitizenship_v239", "Zrušení státního občanství ČR (v239)")]
        Vusc_CancellationOfCzechCitizenship_v239 = 10260,

        /// <summary>
        /// Registr vozidel - prázdná informace jako odpověď na žádost (v1)
        /// </summary>
        [EnumName("CarRegistry_InformationAboutCarRegistryIfEmptyAsAnswerToRequest_v1", "Registr vozidel - prázdná informace jako odpověď na žádost (v1)")]
        CarRegistry_InformationAboutCarRegistryIfEmptyAsAnswerToRequest_v1 = 10261,

        /// <summary>
        /// Registr vozidel - informace jako odpověď na žádost (v1)
        /// </summary>
        [EnumName("CarRegistry_InformationAboutCarRegistryIsAsAnswerToRequest_v1", "Registr vozidel - informace jako odpověď na žádost (v1)")]
        CarRegistry_InformationAboutCarRegistryIsAsAnswerToRequest_v1 = 10262,

        /// <summary>
        /// Registr vozidel - prázdná informace jako oznámení (v1)
        /// </summary>
        [EnumName("CarRegistry_InformationAboutCarRegistryIfEmptyAsanAnnouncement_v1", "Registr vozidel - prázdná informace jako oznámení (v1)")]
        CarRegistry_InformationAboutCarRegistryIfEmptyAsanAnnouncement_v1 = 10263,

        /// <summary>
        /// Registr vozidel - informace jako oznámení (v1)
        /// </summary>
        [EnumName("CarRegistry_InformationAboutCarRegistryIsAsanAnnouncement_v1", "Registr vozidel - informace jako oznámení (v1)")]
        CarRegistry_InformationAboutCarRegistryIsAsanAnnouncement_v1 = 10264,

        /// <summary>
        /// Katastr nemovitostí - zápis na list vlastnictví (v301)
        /// </summary>
        [EnumName("AddToCadastreOfRealEstate_AddToCardOfOwner_v301", "Katastr nemovitostí - zápis na list vlastnictví (v301)")]
        AddToCadastreOfRealEstate_AddToCardOfOwner_v301 = 10265,

        /// <summary>
        /// USOF - odpověď na kódovanou evidenční kartu (v1)
        /// </summary>
        [EnumName("UsofResponse_ToOpCodedEvidenceCardResponse_v1", "USOF - odpověď na kódovanou evidenční kartu (v1)")]
        UsofResponse_ToOpCodedEvidenceCardResponse_v1 = 10266,

        /// <summary>
        /// MV - informace o občanovi s upozorněním (v325)
        /// </summary>
        [EnumName("MinistryOfInterior_InformationAboutCitizenWithWarnings_v325", "MV - informace o občanovi s upozorněním (v325)")]
        MinistryOfInterior_InformationAboutCitizenWithWarnings_v325 = 10267,

        #endregion

        #endregion
    }
}
