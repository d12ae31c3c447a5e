using System;
using System.ComponentModel;

namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// Turns an InputFileTypes value into the text of its Description attribute through
    /// EnumDescriptions, for use as a String.Format provider.
    /// </summary>
    public class InputFileTypesFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Only Unknown has an explicit value, so every other member's number is its position in
        /// the list: Reldp is 1, ReldpSR is 2, Prihl is 3. Inserting or reordering members
        /// renumbers everything after that point and changes what any stored number means, so new
        /// members belong at the end.
        /// </summary>
        public enum InputFileTypes
        {
            /// <summary>
            /// Being 0, this is default(InputFileTypes), so an unassigned field of this type
            /// formats as this member. Format also falls back to it for numbers that match no
            /// member.
            /// </summary>
            [Description("Neznámý obsah")]
            Unknown = 0,        //Nezjištěno
            [Description("ČSSZ Důchodové pojištění")]
            Reldp, //Důchodové pojištění
            /// <summary>
            /// This SR member's description carries an "SR" suffix, so it stays distinguishable
            /// from Reldp once formatted.
            /// </summary>
            [Description("ČSSZ Důchodové pojištění SR")]
            ReldpSR, //Důchodové pojištění Slovenská pojišťovna
            [Description("ČSSZ Nemocenské pojištění")]
            Prihl, //Nemocenské pojištění
            /// <summary>
            /// Same description as Prihl, so the formatted text does not tell the SR member from
            /// the plain one. The same holds for OnzSR, OsvcSR, the NEMPRI SR members, DZNP25SR,
            /// ZZVDPN25SR, PSZZ24SR and the MPSV SR members.
            /// </summary>
            [Description("ČSSZ Nemocenské pojištění")]
            PrihlSR, //Nemocenské pojištění Slovenská pojišťovna
            [Description("MF DPH do 30.4.2004")]
            DPHDAP,
            [Description("MF DPH od 1.5.2004")]
            DPHDP1, // Skupina "CZ Daně z přidané hodnoty",
            [Description("MF Souhrnné hlášení VIES")]
            DPHSHV, // Skupina "CZ Daně z přidané hodnoty",
            [Description("MF Daň z příjmu fyzických osob - typ A (2003, 2004)")]
            DPFDPA, // Skupina "CZ Dan z prijmu fyzickych osob",
            [Description("MF Daň z příjmu fyzických osob - typ B od 2003")]
            DPFDPB,	 // Skupina "CZ Dan z prijmu fyzickych osob",
            [Description("MF Daň z příjmu fyzických osob - typ B od 2004")]
            DPFDB1,	 // Skupina "CZ Dan z prijmu fyzickych osob",
            [Description("MF Daň z příjmu právnických osob - od 2003")]
            DPPDAP,	 // Skupina "CZ Dan z prijmu pravnickych osob",
            [Description("MF Daň z příjmu právnických osob - od 2004")]
            DPPDP1,	 // Skupina "CZ Dan z prijmu pravnickych osob",
            [Description("MF Daň silniční")]
            DSLDAP,	 // Skupina "CZ Dan silnicni",
            [Description("MF Daň z nemovitostí - pouze do roku 2006 včetně")]
            DNEDAP,	 // Skupina "CZ Dan z nemovitosti",
            [Description("MF Oznámení o nezdaněných vyplacených částkách fyzickým osobám")]
            RHLOZN,	 // Skupina "CZ Dan z prijmu fyzickych osob",
            [Description("MF Obecná písemnost")]
            DADPIS,	// Obecná písemnost
            [Description("MF Daňová správa SR")]
            MF_DS_EDP_SR, //Slovenské skupiny Danovej spravy
            [Description("CS Intrastat")]
            CS_INSTAT, //Celni sprava Intrastat
            [Description("ČSSZ Důchodové pojištění od roku 2009")]
            Eldp09, //Důchodové pojištění od roku 2009
            [Description("ČSSZ Důchodové pojištění od roku 2009 SR")]
            Eldp09SR, //Důchodové pojištění od roku 2009 Slovensko
            [Description("ČSSZ Oznámení o nástupu do zaměstnání")]
            Onz, //Oznámení o nástupu do zaměstnání
            [Description("ČSSZ Oznámení o nástupu do zaměstnání")]
            OnzSR, //Oznámení o nástupu do zaměstnání Slovenská pojišťovna
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ")]
            Osvc, //Přehled o příjmech a výdajích OSVČ
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ")]
            OsvcSR, //Přehled o příjmech a výdajích OSVČ Slovenská pojišťovna
            [Description("ČSSZ Potvrzení o studiu od 1.1.2009")]
            POSTP09, //Potvrzení o studiu od 1.1.2009
            [Description("ČSSZ Potvrzení o studiu od 1.1.2009 SR")]
            POSTP09SR, //Potvrzení o studiu od 1.1.2009 Slovenská pojišťovna
            [Description("MF DPH od 1.1.2009")]
            DPHDP2, // DPH od 1.1.2009
            [Description("MF Daň z příjmů fyzických osob - 2008")]
            DPFDP3, // Daň z příjmů fyzických osob 2008
            [Description("MF Daň z příjmů právnických osob - 2008")]
            DPPDP5, // Daň z příjmů právnických osob 2008
            [Description("MF Daňové přiznání k dani silniční - od roku 2008 včetně")]
            DSLDP1, // Dan silnicni od roku 2008
            [Description("MF Daň z nemovitostí - roky 2007 a 2008")]
            DNEDP2, // Dan z nemovitosti za roky 2007, 2008
            [Description("MF Daň z nemovitostí - od roku 2009 včetně")]
            DNEDP3, // Dan z nemovitosti od roku 2009
            [Description("MF Daň z příjmů fyzických osob ze závislé činnosti - zdaňovací období roku 2008")]
            DPZVD4, //Dan z prijmu fyz. osob ze zavisle cinnosti za rok 2008
            /// <summary>
            /// PVPOJ members come in groups of four: the plain one, the Z (Opravný) one, the S
            /// (Storno) one and the SR one. The period is stated in each description.
            /// </summary>
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách")]
            PVPOJ, // PVPOJ
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách")]
            PVPOJZ, // PVPOJ
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách")]
            PVPOJS, // PVPOJ
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR")]
            PVPOJSR, // PVPOJ
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2010")]
            PVPOJ10, // PVPOJ
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2010")]
            PVPOJ10Z, // PVPOJ
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2010")]
            PVPOJ10S, // PVPOJ
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2010")]
            PVPOJ10SR, // PVPOJ
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2011")]
            PVPOJ11, // PVPOJ
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2011")]
            PVPOJ11Z, // PVPOJ
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2011")]
            PVPOJ11S, // PVPOJ
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2011")]
            PVPOJ11SR, // PVPOJ
            [Description("MF Daň z příjmů fyzických osob - 2009")]
            DPFDP4, // Daň z příjmů fyzických osob 2009
            [Description("MF Daň z příjmů právnických osob - 2009")]
            DPPDP6, // Daň z příjmů právnických osob 2009
            [Description("MF Daň silniční - od roku 2009 včetně")]
            DSLDP19, // Dan silnicni od roku 2009
            [Description("MF Vyúčtování z příjmů fyzických osob ze závislé činnosti - zdaňovací období roku 2009")]
            DPZVD5, //Dan z prijmu fyz. osob ze zavisle cinnosti za rok 2009
            [Description("MF Vyúčtování daně vybírané srážkou podle zvláští sazby daně")]
            DPSVD1, //vyuctovani dane vybirane srakou podle zvlastni sazby daně
            [Description("MF Žádost o vrácení DPH/Samostatné prohlášení o upřesnění koeficientu")]
            DPHZVD, //vraceni DPH/samostatne prohlaseni o upresneni koeficientu danove povinné osoby
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2009")]
            Osvc2009, // Přehled o příjmech a výdajích OSVČ za rok 2009
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2010")]
            Osvc2010, // Přehled o příjmech a výdajích OSVČ za rok 2010
            [Description("Příloha k žádosti o dávku nemocenského pojištění")]
            NEMPRI10, //Příloha k žádosti o dávky nemocenského pojištění platná od 1.1.2010
            [Description("Příloha k žádosti o dávku nemocenského pojištění")]
            NEMPRI10SR, //Příloha k žádosti o dávky nemocenského pojištění platná od 1.1.2010 Slovenská Pojišťovna
            [Description("MF Žádost o poukázání chybějící částky vyplacené na měsíčních daňových bonusech")]
            DPZMB1, //Žádost o poukázání chybějící částky, která byla v roce 2009 vyplacena na měsíčních daňových bonusech
            [Description("MF Žádost o poukázání chybějící částky vyplacené na doplatku na daňovém bonusu z ročního zůčtování")]
            DPZDB1, //Žádost o poukázání chybějící částky, která byla v roce 2009 vyplacena na doplatku na daňovém bonusu z ročního zůčtování
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2012")]
            Osvc2012, // Přehled o příjmech a výdajích OSVČ za rok 2012
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2013")]
            PVPOJ13, // PVPOJ pro období 2013
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2013")]
            PVPOJ13Z, // Opravný PVPOJ pro období 2013
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2013")]
            PVPOJ13S, // Storno PVPOJ pro období 2013
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2013")]
            PVPOJ13SR, // PVPOJ pro SR pro období 2013
            /// <summary>
            /// Listed after Osvc2012 and PVPOJ13, as PVPOJ12 is too. Numeric values follow list
            /// order, not year order, so comparing values does not compare periods.
            /// </summary>
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2011")]
            Osvc2011, // Přehled o příjmech a výdajích OSVČ za rok 2011
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2012")]
            PVPOJ12, // PVPOJ pro období 2012
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2012")]
            PVPOJ12Z, // Opravný PVPOJ pro období 2012
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2012")]
            PVPOJ12S, // Storno PVPOJ pro období 2012
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2012")]
            PVPOJ12SR, // PVPOJ pro SR pro období 2012
            [Description("Hlášení k záloze na pojistné na důchodové spoření")]
            PDSHL1, // Hlášení k záloze na pojistné na důchodové spoření
            [Description("Následné hlášení k záloze na pojistné na důchodové spoření")]
            PDSNA1, // Následné hlášení k záloze na pojistné na důchodové spoření
            [Description("Žádost o registraci pojistné smlouvy o pojištění důchodu")]
            CRSRPS, // Žádost o registraci pojistné smlouvy o pojištění důchodu
            [Description("Žádost o registraci smlouvy o důchodovém spoření")]
            CRSRSS, // Žádost o registraci smlouvy o důchodovém spoření
            /// <summary>
            /// Has no Description attribute, so its formatted text is whatever EnumDescriptions
            /// returns when the attribute is absent.
            /// </summary>
            PDSVD1, // Vyúčtování pojistného na důchodové spoření
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2013")]
            Osvc2013, // Přehled o příjmech a výdajích OSVČ za rok 2013
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2014")]
            PVPOJ14, // PVPOJ pro období 2014
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2014")]
            PVPOJ14Z, // Opravný PVPOJ pro období 2014
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2014")]
            PVPOJ14S, // Storno PVPOJ pro období 2014
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2014")]
            PVPOJ14SR, // PVPOJ pro SR pro období 2014
            /// <summary>
            /// Year-suffixed members such as DNEDP4_2014 and DNEDP4_2015 are separate values, and
            /// each form version gets its own member.
            /// </summary>
            [Description("Přiznání k dani z nemovitých věcí")]
            DNEDP4_2014, //Daň z nemovitostí 2014
            [Description("Přiznání k dani z příjmů právnických osob")]
            DPPDP7_2014, //Daň z příjmů právnických osob 2014
            [Description("Hlášení k záloze na pojistné na důchodové spoření")]
            PDSHL1_2014, //Hlášení k záloze na pojistné na důchodové spoření 2014
            [Description("Následné hlášení k záloze na pojistné na důchodové spoření")]
            PDSNA1_2014, //Následné hlášení k záloze na pojistné na důchodové spoření 2014
            [Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob")]
            DPSVD2_2014, //Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob 2014
            [Description("Vyúčtování daně z příjmů fyzických osob ze závislé činnosti")]
            DPZVD6_2014, //Vyúčtování daně z příjmů fyzických osob ze závislé činnosti 2014
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2015")]
            NEMPRI15, //Příloha k žádosti o dávky nemocenského pojištění určené pro rok 2015
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2015")]
            NEMPRI15SR, //Příloha k žádosti o dávky nemocenského pojištění platná od 1.1.2015 Slovenská Pojišťovna
            [Description("Kontrolní hlášení DPH (verze 1.1.3)")]
            DPHKH1, //Kontrolní hlášení DPH platné od 1.1.2015 (verze 1.1.3)
            [Description("Oznámení o finančních účtech FATCA (verze 1.1.1)")]
            FATHLA, //Oznámení o finančních účtech FATCA
            [Description("Přihláška k registraci k dani z přidané hodnoty platná od 1.1.2015 (verze 1.1.3)")]
            IRSPH1, //Přihláška k registraci k dani z přidané hodnoty platná od 1.1.2015
            [Description("Přiznání k dani z nemovitých věcí (verze 5.1.3)")]
            DNEDP4_2015, //Daň z nemovitostí 2015
            [Description("Přiznání k dani z příjmů právnických osob (verze 6.2.4)")]
            DPPDP7_2015, //Daň z příjmů právnických osob 2015
            [Description("Hlášení k záloze na pojistné na důchodové spoření (verze 2.1.3)")]
            PDSHL1_2015, //Hlášení k záloze na pojistné na důchodové spoření 2015
            [Description("Následné hlášení k záloze na pojistné na důchodové spoření (verze 2.1.3)")]
            PDSNA1_2015, //Následné hlášení k záloze na pojistné na důchodové spoření 2015
            [Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob (verze 6.1.2)")]
            DPSVD2_2015, //Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob 2015
            [Description("Vyúčtování daně z příjmů fyzických osob ze závislé činnosti (verze 6.1.2)")]
            DPZVD6_2015, //Vyúčtování daně z příjmů fyzických osob ze závislé činnosti 2015
            [Description("Daňové přiznání k dani silniční - od roku 2009 včetně (verze 4.1.3)")]
            DSLDP1_2015, // Dan silnicni od roku 2009 verze 4.1.3
            [Description("Vyúčtování pojistného na důchodové spoření (verze 2.1.4)")]
            PDSVD1_2015, // Vyúčtování pojistného na důchodové spoření
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2015")]
            Osvc2015, // Přehled o příjmech a výdajích OSVČ za rok 2015
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2016")]
            PVPOJ16, // PVPOJ pro období 2016
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2016")]
            PVPOJ16Z, // Opravný PVPOJ pro období 2016
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2016")]
            PVPOJ16S, // Storno PVPOJ pro období 2016
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2016")]
            PVPOJ16SR, // PVPOJ pro SR pro období 2016
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2016")]
            Osvc2016, // Přehled o příjmech a výdajích OSVČ za rok 2016
            [Description("Daň z příjmů fyzických osob - od roku 2013 (verze 4.1.0)")]
            MF_DPFDP5, // Daň z příjmů fyzických osob - od roku 2013
            [Description("Daň z příjmů fyzických osob pro poplatníky mající pouze příjmy ze závislé činnosti ze zdrojů na území České republiky (včetně daňových nerezidentů České republiky) - pro zdaňovací období roku 2016 (verze 1.1.1)")]
            MF_DPFZC1, // Daň z příjmů fyzických osob pro poplatníky mající pouze příjmy ze závislé činnosti ze zdrojů na území České republiky - zdaňovací období roku 2016
            [Description("Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016 a pro části zdaňovacího období roku 2017 (verye 2.1.1)")]
            MF_DPPDP8, // Daň z příjmů právnických osob - za zdaňovací období roky 2015, 2016 a pro části zdaňovacího období roku 2017
            [Description("Kontrolní hlášení DPH platné od 1.1.2016 (verze 2.1.1)")]
            MF_DPHKH1_2017,  // Kontrolní hlášení DPH
            [Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roků 2016, 2015, 2014, 2013, 2012, 2011, 2010 a pro části zdaňovacího období 2017 (verze 8.1.1)")]
            MF_DPSVD2_2017, // Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roků 2016, 2015, 2014, 2013, 2012, 2011, 2010 a pro části zdaňovacího období 2017
            [Description("Hlášení plátce daně o dani z příjmů vybírané srážkou (veze 1.1.1)")]
            MF_DPSHL1, // Hlášení plátce daně o dani z příjmů vybírané srážkou
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2017")]
            NEMPRI17, //Příloha k žádosti o dávky nemocenského pojištění určené pro rok 2017
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2017")]
            NEMPRI17SR, //Příloha k žádosti o dávky nemocenského pojištění pro rok 2017 Slovenská Pojišťovna
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2017")]
            Osvc2017, // Přehled o příjmech a výdajích OSVČ za rok 2017
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2018")]
            NEMPRI18, //Příloha k žádosti o dávky nemocenského pojištění určené pro rok 2018
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2018")]
            NEMPRI18SR, //Příloha k žádosti o dávky nemocenského pojištění platná od 1.1.2018 Slovenská Pojišťovna
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2018")]
            Osvc2018, // Přehled o příjmech a výdajích OSVČ za rok 2018
            [Description("Daň z příjmů fyzických osob - od roku 2013 (verze 6.1.1)")]
            MF_DPFDP5_2019, // Daň z příjmů fyzických osob - od roku 2013
            [Description("Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016, 2017, 2018 a pro části zdaňovacího období roku 2019 (verze 4.1.1)")]
            MF_DPPDP8_2019, // Daň z příjmů právnických osob - za zdaňovací období roky 2015, 2016, 2017, 2018 a pro části zdaňovacího období roku 2019
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2019")]
            PVPOJ19, // PVPOJ pro období 2019
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2019")]
            PVPOJ19Z, // Opravný PVPOJ pro období 2019
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2019")]
            PVPOJ19S, // Storno PVPOJ pro období 2019
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2019")]
            PVPOJ19SR, // PVPOJ pro SR pro období 2019
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2020")]
            NEMPRI20, //Příloha k žádosti o dávky nemocenského pojištění 2020
            [Description("Příloha k žádosti o dávku nemocenského pojištění pro období 2020")]
            NEMPRI20SR, //Příloha k žádosti o dávky nemocenského pojištění 2020 SR
            [Description("Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti")]
            HZUPN20, //Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti
            [Description("Žádost o změnu výplaty při dočasné pracovní neschopnosti")]
            ZZVDPN20, //Žádost o změnu výplaty při dočasné pracovní neschopnosti
            [Description("ČSSZ - Dotaz zaměstnavatele na dočasnou pracovní neschopnost")]
            CSSZ_DZDPN20, //CSSZ - Dotaz zaměstnavatele na dočasnou pracovní neschopnost
            [Description("ČSSZ - Dotaz zaměstnavatele na dočasnou pracovní neschopnost V2")]
            CSSZ_DZDPN20V2, //CSSZ - Dotaz zaměstnavatele na dočasnou pracovní neschopnost V2
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2020")]
            PVPOJ20, // PVPOJ pro období 2020
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2020")]
            PVPOJ20Z, // Opravný PVPOJ pro období 2020
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2020")]
            PVPOJ20S, // Storno PVPOJ pro období 2020
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2020")]
            PVPOJ20SR, // PVPOJ pro SR pro období 2020
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2020")]
            Osvc2020, // Přehled o příjmech a výdajích OSVČ za rok 2020
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2021")]
            PVPOJ21, // PVPOJ pro období 2021
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2021")]
            PVPOJ21Z, // Opravný PVPOJ pro období 2021
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2021")]
            PVPOJ21S, // Storno PVPOJ pro období 2021
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2021")]
            PVPOJ21SR, // PVPOJ pro SR pro období 2021
            [Description("Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti v 1.1")]
            HZUPN20V11, //Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti v 1.1
            [Description("Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016, 2017, 2018, 2019 a pro části zdaňovacího období roku 2020 (verze 6.2.1)")]
            MF_DPPDP8_2021, // Daň z příjmů právnických osob - za zdaňovací období roky 2015, 2016, 2017, 2018, 2019 a pro části zdaňovacího období roku 2020
            [Description("Daň z příjmů právnických osob - za zdaňovací období roku 2021 a pro části zdaňovacího období roku 2022 (verze 1.1.1)")]
            MF_DPPDP9, // Daň z příjmů právnických osob - za zdaňovací období roku 2021 a pro části zdaňovacího období roku 2022
            [Description("Oznámení o vstupu do paušálního režimu (verze 1.1.1)")]
            MF_DPFOPR, //Oznámení o vstupu do paušálního režimu pro DPFO
            [Description("Hlášení plátce daně o provedení srážky zajištění daně ze zdanitelných příjmů (verze 1.1.1)")]
            MF_DPSZD1, //Hlášení plátce daně o provedení srážky zajištění daně ze zdanitelných příjmů
            [Description("Daňové přiznání k dani silniční - od roku 2021 včetně (verze 1.1.1)")]
            MF_DSLDP2, // Daňové přiznání k dani silniční - od roku 2021 včetně
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2021")]
            Osvc2021, // Přehled o příjmech a výdajích OSVČ za rok 2021
            [Description("ČSSZ Oznámení o nástupu do zaměstnání 2022")]
            Onz2022, // Oznámení o nástupu do zaměstnání 2022
            [Description("Daňové přiznání k dani z nemovitých věcí")]
            MF_DNEDP5, // Daňové přiznání k dani z nemovitých věcí
            [Description("Žádost o určení použitelných právních předpisů pro zaměstnance")]
            SZZVPP, // Žádost o určení použitelných právních předpisů pro zaměstnance
            [Description("Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ")]
            SZZ_OSVC_VPP, // Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ
            [Description("Žádost o určení použitelných právních předpisů pro OSVČ")]
            ZOSVCP, // Žádost o určení použitelných právních předpisů pro OSVČ
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2023")]
            PVPOJ23, // PVPOJ pro období 2023
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2023")]
            PVPOJ23Z, // Opravný PVPOJ pro období 2023
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2023")]
            PVPOJ23S, // Storno PVPOJ pro období 2023
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2023")]
            PVPOJ23SR, // PVPOJ pro SR pro období 2023
            [Description("ČSSZ Oznámení o nástupu do zaměstnání 2022 v1.2")]
            Onz2022V12, // Oznámení o nástupu do zaměstnání 2022 v1.2
            [Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2023")]
            Osvc2023, // Přehled o příjmech a výdajích OSVČ za rok 2023
            /// <summary>
            /// Named with 23 but described as the 2024 period; Format returns the description, not
            /// the name.
            /// </summary>
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2024")]
            PVPOJ23V11, // PVPOJ pro období 2024
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2024")]
            PVPOJ23V11Z, // Opravný PVPOJ pro období 2024
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2024")]
            PVPOJ23V11S, // Storno PVPOJ pro období 2024
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2024")]
            PVPOJ23V11SR, // PVPOJ pro SR pro období 2024
            [Description("Žádost o určení použitelných právních předpisů pro zaměstnance")]
            SZZVPPV11, // Žádost o určení použitelných právních předpisů pro zaměstnance
            [Description("Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ")]
            SZZ_OSVC_VPPV11, // Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ
            [Description("Žádost o určení použitelných právních předpisů pro OSVČ")]
            ZOSVCPV11, // Žádost o určení použitelných právních předpisů pro OSVČ
            [Description("ČSSZ Oznámení o nástupu do zaměstnání 2022 v1.3")]
            Onz2022V13, // Oznámení o nástupu do zaměstnání 2022 v1.3
            [Description("ČSSZ Výkaz příjmů zúčtovaných zaměstnavatelem zaměstnancům činným na základě dohody o provedení práce")]
            VPDPP2024, // Výkaz příjmů zúčtovaných zaměstnavatelem zaměstnancům činným na základě dohody o provedení práce
            [Description("Oznámení zaměstnavatele o žádosti zaměstnance o dávku pro období 2025")]
            NEMPRI25, //Oznámení zaměstnavatele o žádosti zaměstnance o dávky nemocenského pojištění 2025
            [Description("Oznámení zaměstnavatele o žádosti zaměstnance o dávku pro období 2025")]
            NEMPRI25SR, //Oznámení zaměstnavatele o žádosti zaměstnance o dávky nemocenského pojištění 2025 SR
            [Description("Dotaz Zaměstnavatele o Nemocenském Pojištění")]
            DZNP25, //Dotaz zaměstnavatele o nemocenském pojištění
            [Description("Dotaz Zaměstnavatele o Nemocenském Pojištění")]
            DZNP25SR, //Dotaz zaměstnavatele o nemocenském pojištění SR
            [Description("Žádost o změnu výplaty dávky nemocenského pojištění")]
            ZZVDPN25, //Žádost o změnu výplaty dávky nemocenského pojištění V5.0
            [Description("Žádost o změnu výplaty dávky nemocenského pojištění")]
            ZZVDPN25SR, //Žádost o změnu výplaty dávky nemocenského pojištění V5.0 SR
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2025")]
            PVPOJ25, // PVPOJ pro období 2025
            [Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2025")]
            PVPOJ25Z, // Opravný PVPOJ pro období 2025
            [Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2025")]
            PVPOJ25S, // Storno PVPOJ pro období 2025
            [Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2025")]
            PVPOJ25SR, // PVPOJ pro SR pro období 2025
            [Description("ČSSZ Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku")]
            PSZZ24, //Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku
            [Description("ČSSZ Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku")]
            PSZZ24SR, //Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku SR

            [Description("JMHZ - Jednotné měsíční hlášení zaměstnavatele")]
            MPSV_JMHZ25, //Jednotné měsíční hlášení zaměstnavatele
            [Description("JMHZ - Jednotné měsíční hlášení zaměstnavatele")]
            MPSV_JMHZ25SR, //Jednotné měsíční hlášení zaměstnavatele
            [Description("DZMH25 - Podání o stavu podání")]
            MPSV_DZMH25, //Podání o stavu podání
            [Description("DZMH25 - Podání o stavu podání")]
            MPSV_DZMH25SR, //Podání o stavu podání
            [Description("REGZELDOPL - Doplnění údajů registrace zaměstnavatele")]
            MPSV_REGZELDOPL, //Doplnění údajů registrace zaměstnavatele
            [Description("REGZELDOPL - Doplnění údajů registrace zaměstnavatele")]
            MPSV_REGZELDOPLSR, //Doplnění údajů registrace zaměstnavatele
            [Description("REGZEC - Registrace zaměstnance")]
            MPSV_REGZEC, //Registrace zaměstnance
            [Description("REGZEC - Registrace zaměstnance")]
            MPSV_REGZECSR, //Registrace zaměstnance
        }      

        /// <summary>
        /// Holds no state, so one instance can be shared between calls.
        /// </summary>
        public InputFileTypesFormatter() { }
                
        /// <summary>
        /// Returns itself for every requested type. When passed to String.Format, every argument
        /// goes through Format, including arguments that are not InputFileTypes.
        /// </summary>
        public object GetFormat(Type type)
        {
            return this;
        }

        /// <summary>
        /// formatString and formatProvider are ignored, so every call yields only the description.
        /// arg may be an InputFileTypes value or an int, for example Format(null, 3, null) looks up
        /// "Prihl". A null arg makes Enum.GetName throw ArgumentNullException, and an arg of
        /// another type, such as a string or long, throws ArgumentException.
        /// </summary>
        public string Format(string formatString, object arg, IFormatProvider formatProvider)
        {
            var name = Enum.GetName(typeof(InputFileTypes), arg);
            // A number with no member, such as 9999, gets Unknown's description instead of an
            // exception.
            if (name == null)
                name = "Unknown";
            // The lookup goes by member name, not by number, so renaming a member changes the key
            // passed here.
            string description = EnumDescriptions.GetDescription(typeof(InputFileTypes), name);
            return description;
        }
    }
}
