namespace BrireDex.Business.Model
{
    using ZallaDor.Framework.Common;

    public enum MessageType
    {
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
        GETALLWAITING = 1000
    }
}
