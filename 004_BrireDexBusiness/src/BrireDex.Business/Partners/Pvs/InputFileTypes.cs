/*
 * Enumerates the kinds of input file content, one member per form or form version, with Unknown
 * first so that 0 and the default value both mean unrecognised content. Members before IRSPH1 take
 * implicit sequential int values starting at 0. IRSPH1 is pinned to 338, and the members after it
 * count on from there. Most members carry a System.ComponentModel.Description attribute whose
 * Czech text is the readable label; it is reachable only through reflection on the enum field.
 * Successive versions of one form appear as separate members, told apart by suffixes such as a
 * number, V11, V2 or _2015.
 */
namespace BrireDex.Business.Partners.Pvs
{
    /// <summary>
    /// The underlying type is int. Unknown is 0, Reldp 1, ReldpSR 2, and so on in declaration order
    /// until IRSPH1. Inserting, removing or reordering a member anywhere above IRSPH1 changes the
    /// integer of every member that follows it, up to and including FATHLA, so any integer form of
    /// those members would change too.
    /// </summary>
    public enum InputFileTypes
    {
        /// <summary>
        /// Being 0, Unknown is what default(InputFileTypes) yields and what a field of this type
        /// holds if it is never assigned. An unset value therefore reads as unrecognised content
        /// rather than as one of the real forms below.
        /// </summary>
        [System.ComponentModel.Description("Neznámý obsah")]
        Unknown,

        /// <summary>
        /// In this pair the base and SR members have different texts, the second ending in SR. In
        /// several later pairs, such as Prihl and PrihlSR or Onz and OnzSR, the two texts are
        /// identical, so only the member itself tells the two apart.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Důchodové pojištění")]
        Reldp,

        [System.ComponentModel.Description("ČSSZ Důchodové pojištění SR")]
        ReldpSR,

        /// <summary>
        /// Prihl and PrihlSR share exactly the same description. A lookup from display text back to
        /// a member would match both, so the mapping only works reliably in the direction from
        /// member to text.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Nemocenské pojištění")]
        Prihl,

        [System.ComponentModel.Description("ČSSZ Nemocenské pojištění")]
        PrihlSR,

        /// <summary>
        /// DPHDAP and DPHDP1 are separate values, 5 and 6, for the same kind of return. Their names
        /// differ only by suffix, and the description text is the only place here that states which
        /// validity range each one covers.
        /// </summary>
        [System.ComponentModel.Description("MF DPH do 30.4.2004")]
        DPHDAP,

        [System.ComponentModel.Description("MF DPH od 1.5.2004")]
        DPHDP1,

        [System.ComponentModel.Description("MF Souhrnné hlášení VIES")]
        DPHSHV,

        [System.ComponentModel.Description("MF Daň z příjmu fyzických osob - typ A (2003, 2004)")]
        DPFDPA,

        [System.ComponentModel.Description("MF Daň z příjmu fyzických osob - typ B od 2003")]
        DPFDPB,

        [System.ComponentModel.Description("MF Daň z příjmu fyzických osob - typ B od 2004")]
        DPFDB1,

        [System.ComponentModel.Description("MF Daň z příjmu právnických osob - od 2003")]
        DPPDAP,

        [System.ComponentModel.Description("MF Daň z příjmu právnických osob - od 2004")]
        DPPDP1,

        [System.ComponentModel.Description("MF Daň silniční")]
        DSLDAP,

        [System.ComponentModel.Description("MF Daň z nemovitostí - pouze do roku 2006 včetně")]
        DNEDAP,

        [System.ComponentModel.Description("MF Oznámení o nezdaněných vyplacených částkách fyzickým osobám")]
        RHLOZN,

        [System.ComponentModel.Description("MF Obecná písemnost")]
        DADPIS,

        [System.ComponentModel.Description("MF Daňová správa SR")]
        MF_DS_EDP_SR,

        [System.ComponentModel.Description("MF Výpis z evidence pro daňové účely podle § 92a zákona o DPH")]
        DPHEVD,

        [System.ComponentModel.Description("CS Intrastat")]
        CS_INSTAT,

        /// <summary>
        /// Counting from Unknown at 0, Eldp09 is the twenty-first member and so has the value 20;
        /// its SR partner directly below is 21.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Důchodové pojištění od roku 2009")]
        Eldp09,

        [System.ComponentModel.Description("ČSSZ Důchodové pojištění od roku 2009 SR")]
        Eldp09SR,

        [System.ComponentModel.Description("ČSSZ Oznámení o nástupu do zaměstnání")]
        Onz,

        [System.ComponentModel.Description("ČSSZ Oznámení o nástupu do zaměstnání")]
        OnzSR,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ")]
        Osvc,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ")]
        OsvcSR,

        [System.ComponentModel.Description("ČSSZ Potvrzení o studiu od 1.1.2009")]
        POSTP09,

        [System.ComponentModel.Description("ČSSZ Potvrzení o studiu od 1.1.2009 SR")]
        POSTP09SR,

        /// <summary>
        /// DPHDP2 has the implicit value 28. It is another member for the same kind of return as
        /// DPHDAP and DPHDP1 above, kept as its own value rather than replacing them.
        /// </summary>
        [System.ComponentModel.Description("MF DPH od 1.1.2009")]
        DPHDP2,

        [System.ComponentModel.Description("MF Daň z příjmů fyzických osob - 2008")]
        DPFDP3,

        [System.ComponentModel.Description("MF Daň z příjmů právnických osob - 2008")]
        DPPDP5,

        [System.ComponentModel.Description("MF Daňové přiznání k dani silniční - od roku 2008 včetně")]
        DSLDP1,

        [System.ComponentModel.Description("MF Daň z nemovitostí - roky 2007 a 2008")]
        DNEDP2,

        [System.ComponentModel.Description("MF Daň z nemovitostí - od roku 2009 včetně")]
        DNEDP3,

        [System.ComponentModel.Description("MF Daň z příjmů fyzických osob ze závislé činnosti - zdaňovací období roku 2008")]
        DPZVD4,

        /// <summary>
        /// This opens the first four-member PVPOJ group: PVPOJ is 35, then PVPOJZ, PVPOJS and
        /// PVPOJSR follow as 36, 37 and 38. Their texts mark them as the regular, corrective
        /// ("Opravný"), cancelling ("Storno") and SR variants. The same four-member pattern recurs
        /// for later periods with a number added to the names.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách")]
        PVPOJ,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách")]
        PVPOJZ,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách")]
        PVPOJS,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR")]
        PVPOJSR,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2010")]
        PVPOJ10,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2010")]
        PVPOJ10Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2010")]
        PVPOJ10S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2010")]
        PVPOJ10SR,

        [System.ComponentModel.Description("MF Daň z příjmů právnických osob - 2009")]
        DPPDP6,

        [System.ComponentModel.Description("MF Daň silniční - od roku 2009 včetně")]
        DSLDP19,

        [System.ComponentModel.Description("MF Vyúčtování z příjmů fyzických osob ze závislé činnosti - zdaňovací období roku 2009")]
        DPZVD5,

        [System.ComponentModel.Description("MF Vyúčtování daně vybírané srážkou podle zvláští sazby daně")]
        DPSVD1,

        [System.ComponentModel.Description("MF Žádost o vrácení DPH/Samostatné prohlášení o upřesnění koeficientu")]
        DPHZVD,

        /// <summary>
        /// Osvc2009 sits apart from Osvc and OsvcSR declared earlier, and later OsvcNNNN members
        /// each get their own value too. Choosing the right one depends on the period named in the
        /// description, since one member does not stand for all periods.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2009")]
        Osvc2009,

        /// <summary>
        /// NEMPRI10 and NEMPRI10SR carry identical text. So do every later NEMPRI pair, the
        /// ZZVDPN25, DZNP25 and PSZZ24 pairs, and each MPSV_ pair further down. Code that shows
        /// these labels to users will display the same string for both members.
        /// </summary>
        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění")]
        NEMPRI10,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění")]
        NEMPRI10SR,

        [System.ComponentModel.Description("MF Žádost o poukázání chybějící částky vyplacené na měsíčních daňových bonusech")]
        DPZMB1,

        [System.ComponentModel.Description("MF Žádost o poukázání chybějící částky vyplacené na doplatku na daňovém bonusu z ročního zůčtování")]
        DPZDB1,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2011")]
        PVPOJ11,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2011")]
        PVPOJ11Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2011")]
        PVPOJ11S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2011")]
        PVPOJ11SR,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2010")]
        Osvc2010,

        [System.ComponentModel.Description("Daňové přiznání k dani silniční - od roku 2009 včetně II")]
        DSLDP1_2010,

        [System.ComponentModel.Description("Daňové přiznání k dani z nemovitostí - od roku 2011 včetně")]
        DNEDP4,

        [System.ComponentModel.Description("Daň z příjmů fyzických osob - od roku 2009 včetně")]
        DPFDP4,

        [System.ComponentModel.Description("Daň z příjmů právnických osob - pouze pro zdaň. obd. započatá v r. 2010")]
        DPPDP7,

        [System.ComponentModel.Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roku 2010 a pro části zdaňovacího období 2010/2011")]
        DPSVD2,

        [System.ComponentModel.Description("Vyúčtování daně z příjmů ze závislé činnosti včetně všech příloh - za zdaňovací období roku 2010 a pro části zdaňovacího období 2010/2011")]
        DPZVD6,

        [System.ComponentModel.Description("Přiznání k dani z přidané hodnoty platné od 1.1.2011")]
        DPHDP3,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2011")]
        Osvc2011,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2012")]
        PVPOJ12,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2012")]
        PVPOJ12Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2012")]
        PVPOJ12S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2012")]
        PVPOJ12SR,

        [System.ComponentModel.Description("Oznámení kvalifikovaného certifikátu")]
        UsrCert,

        [System.ComponentModel.Description("Přihláška k registraci k dani z přidané hodnoty")]
        IRSRPH,

        [System.ComponentModel.Description("Přihláška k registraci pro fyzické osoby")]
        IRSRFO,

        [System.ComponentModel.Description("Přihláška k registraci pro plátcovy pokladny")]
        IRSRPP,

        [System.ComponentModel.Description("Přihláška k registraci pro právnické osoby")]
        IRSRPO,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2012")]
        Osvc2012,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2013")]
        PVPOJ13,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2013")]
        PVPOJ13Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2013")]
        PVPOJ13S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2013")]
        PVPOJ13SR,

        /// <summary>
        /// PDSHL1 has the same text as PDSHL1_2014 further down, and PDSNA1 matches PDSNA1_2014.
        /// The text alone cannot separate these versions, while the member names and their integer
        /// values can.
        /// </summary>
        [System.ComponentModel.Description("Hlášení k záloze na pojistné na důchodové spoření")]
        PDSHL1,

        [System.ComponentModel.Description("Následné hlášení k záloze na pojistné na důchodové spoření")]
        PDSNA1,

        [System.ComponentModel.Description("Žádost o registraci pojistné smlouvy o pojištění důchodu")]
        CRSRPS,

        [System.ComponentModel.Description("Žádost o registraci smlouvy o důchodovém spoření")]
        CRSRSS,

        /// <summary>
        /// PDSVD1 takes the implicit value 84, between CRSRSS at 83 and Osvc2013 at 85. Removing or
        /// moving it would renumber Osvc2013 and every member after it up to FATHLA by one.
        /// </summary>
        PDSVD1,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2013")]
        Osvc2013,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2014")]
        PVPOJ14,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2014")]
        PVPOJ14Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2014")]
        PVPOJ14S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2014")]
        PVPOJ14SR,

        /// <summary>
        /// DNEDP4_2014 and DNEDP5 carry exactly the same text, as do DPPDP7_2014 and the
        /// plain-named legal-entity return texts of other versions. A display list built from
        /// descriptions would therefore show duplicates that only differ in their underlying
        /// member.
        /// </summary>
        [System.ComponentModel.Description("Přiznání k dani z nemovitých věcí")]
        DNEDP4_2014,

        [System.ComponentModel.Description("Přiznání k dani z příjmů právnických osob")]
        DPPDP7_2014,

        [System.ComponentModel.Description("Hlášení k záloze na pojistné na důchodové spoření")]
        PDSHL1_2014,

        [System.ComponentModel.Description("Následné hlášení k záloze na pojistné na důchodové spoření")]
        PDSNA1_2014,

        [System.ComponentModel.Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob")]
        DPSVD2_2014,

        [System.ComponentModel.Description("Vyúčtování daně z příjmů fyzických osob ze závislé činnosti")]
        DPZVD6_2014,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2014")]
        Osvc2014,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2015")]
        PVPOJ15,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2015")]
        PVPOJ15Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2015")]
        PVPOJ15S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2015")]
        PVPOJ15SR,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2015")]
        NEMPRI15,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2015")]
        NEMPRI15SR,

        [System.ComponentModel.Description("Kontrolní hlášení DPH (verze 1.2.2)")]
        DPHKH1,

        /// <summary>
        /// FATHLA is the last member numbered implicitly from 0 and has the value 104. The
        /// numbering jumps after it.
        /// </summary>
        [System.ComponentModel.Description("Oznámení o finančních účtech FATCA (verze 1.1.1)")]
        FATHLA,

        /// <summary>
        /// IRSPH1 is pinned to 338, so no member holds any value from 105 to 337. Casting such an
        /// int to this enum still compiles and succeeds at run time. Enum.IsDefined returns false
        /// for it, and ToString returns just the number instead of a member name.
        /// </summary>
        [System.ComponentModel.Description("Přihláška k registraci k dani z přidané hodnoty platná od 1.1.2015 (verze 1.1.3)")]
        IRSPH1 = 338,

        /// <summary>
        /// Because IRSPH1 is fixed, DNEDP4_2015 is 339 and DPPDP7_2015 is 340. Members added above
        /// IRSPH1 do not move these values, while a member inserted between IRSPH1 and the end
        /// shifts every one after it.
        /// </summary>
        [System.ComponentModel.Description("Přiznání k dani z nemovitých věcí (verze 5.1.3)")]
        DNEDP4_2015,

        [System.ComponentModel.Description("Přiznání k dani z příjmů právnických osob (verze 6.2.4)")]
        DPPDP7_2015,

        [System.ComponentModel.Description("Hlášení k záloze na pojistné na důchodové spoření (verze 2.1.3)")]
        PDSHL1_2015,

        [System.ComponentModel.Description("Následné hlášení k záloze na pojistné na důchodové spoření (verze 2.1.3)")]
        PDSNA1_2015,

        [System.ComponentModel.Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně z příjmů fyzických/právnických osob (verze 6.1.2)")]
        DPSVD2_2015,

        [System.ComponentModel.Description("Vyúčtování daně z příjmů fyzických osob ze závislé činnosti (verze 6.1.2)")]
        DPZVD6_2015,

        [System.ComponentModel.Description("Daňové přiznání k dani silniční - od roku 2009 včetně (verze 4.1.3)")]
        DSLDP1_2015,

        [System.ComponentModel.Description("Vyúčtování pojistného na důchodové spoření (verze 2.1.4)")]
        PDSVD1_2015,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2015")]
        Osvc2015,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2016")]
        PVPOJ16,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2016")]
        PVPOJ16Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2016")]
        PVPOJ16S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2016")]
        PVPOJ16SR,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2016")]
        NEMPRI16,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2016")]
        NEMPRI16SR,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2016")]
        Osvc2016,

        [System.ComponentModel.Description("Daň z příjmů fyzických osob - od roku 2013 (verze 4.1.0)")]
        DPFDP5,

        [System.ComponentModel.Description("Daň z příjmů fyzických osob pro poplatníky mající pouze příjmy ze závislé činnosti ze zdrojů na území České republiky (včetně daňových nerezidentů České republiky) - pro zdaňovací období roku 2016 (verze 1.1.1)")]
        DPFZC1,

        [System.ComponentModel.Description("Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016 a pro části zdaňovacího období roku 2017 (verye 2.1.1)")]
        DPPDP8,

        [System.ComponentModel.Description("Kontrolní hlášení DPH platné od 1.1.2016 (verze 2.1.1)")]
        DPHKH1_2017,

        [System.ComponentModel.Description("Vyúčtování daně vybírané srážkou podle zvláštní sazby daně - za zdaňovací období roků 2016, 2015, 2014, 2013, 2012, 2011, 2010 a pro části zdaňovacího období 2017 (verze 8.1.1)")]
        DPSVD2_2017,

        [System.ComponentModel.Description("Hlášení plátce daně o dani z příjmů vybírané srážkou (veze 1.1.1)")]
        DPSHL1,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2017")]
        Osvc2017,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2017")]
        NEMPRI17,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2017")]
        NEMPRI17SR,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2018")]
        NEMPRI18,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2018")]
        NEMPRI18SR,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2018")]
        Osvc2018,

        /// <summary>
        /// DPFDP5_2019 and DPFDP5 are distinct values with distinct version texts. The suffix keeps
        /// each schema version selectable on its own; the same holds for DPPDP8_2019, DPPDP8_2021
        /// and DPPDP8.
        /// </summary>
        [System.ComponentModel.Description("Daň z příjmů fyzických osob - od roku 2013 (verze 6.1.1)")]
        DPFDP5_2019,

        [System.ComponentModel.Description("Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016, 2017, 2018 a pro části zdaňovacího období roku 2019 (verze 4.1.1)")]
        DPPDP8_2019,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2019")]
        PVPOJ19,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2019")]
        PVPOJ19Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2019")]
        PVPOJ19S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2019")]
        PVPOJ19SR,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2020")]
        NEMPRI20,

        [System.ComponentModel.Description("Příloha k žádosti o dávku nemocenského pojištění  pro období 2020")]
        NEMPRI20SR,

        [System.ComponentModel.Description("Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti")]
        HZUPN20,

        [System.ComponentModel.Description("Žádost o změnu výplaty při dočasné pracovní neschopnosti")]
        ZZVDPN20,

        [System.ComponentModel.Description("Dotaz zaměstnavatele na dočasnou pracovní neschopnost")]
        DZDPN20,

        /// <summary>
        /// DZDPN20V2 is a separate member from DZDPN20 directly above, with the same text plus V2.
        /// Both remain valid values of the enum.
        /// </summary>
        [System.ComponentModel.Description("Dotaz zaměstnavatele na dočasnou pracovní neschopnost V2")]
        DZDPN20V2,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2020")]
        PVPOJ20,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2020")]
        PVPOJ20Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2020")]
        PVPOJ20S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2020")]
        PVPOJ20SR,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2020")]
        Osvc2020,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2021")]
        PVPOJ21,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2021")]
        PVPOJ21Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2021")]
        PVPOJ21S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2021")]
        PVPOJ21SR,
        
        /// <summary>
        /// HZUPN20V11 stands beside HZUPN20 rather than replacing it. Its text differs from the
        /// earlier one only by the trailing version marker.
        /// </summary>
        [System.ComponentModel.Description("Hlášení zaměstnavatele / osoby dobrovolně nemocensky pojištěné při ukončení pracovní neschopnosti v 1.1")]
        HZUPN20V11,

        [System.ComponentModel.Description("Daň z příjmů právnických osob - za zdaňovací období roků 2015, 2016, 2017, 2018, 2019 a pro části zdaňovacího období roku 2020 (verze 6.2.1)")]
        DPPDP8_2021,

        [System.ComponentModel.Description("Daň z příjmů právnických osob - za zdaňovací období roku 2021 a pro části zdaňovacího období roku 2022 (verze 1.1.1)")]
        DPPDP9,

        [System.ComponentModel.Description("Oznámení o vstupu do paušálního režimu (verze 1.1.1)")]
        DPFOPR,

        [System.ComponentModel.Description("Hlášení plátce daně o provedení srážky zajištění daně ze zdanitelných příjmů (verze 1.1.1)")]
        DPSZD1,

        [System.ComponentModel.Description("Daňové přiznání k dani silniční - od roku 2021 včetně (verze 1.1.1)")]
        DSLDP2,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2021")]
        Osvc2021,

        [System.ComponentModel.Description("ČSSZ Oznámení o nástupu do zaměstnání 2022")]
        Onz2022,

        [System.ComponentModel.Description("Přiznání k dani z nemovitých věcí")]
        DNEDP5,

        [System.ComponentModel.Description("Žádost o určení použitelných právních předpisů pro zaměstnance")]
        SZZVPP,

        [System.ComponentModel.Description("Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ")]
        SZZ_OSVC_VPP,

        [System.ComponentModel.Description("Žádost o určení použitelných právních předpisů pro OSVČ")]
        ZOSVCP,
        
        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2023")]
        PVPOJ23,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2023")]
        PVPOJ23Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2023")]
        PVPOJ23S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2023")]
        PVPOJ23SR,

        [System.ComponentModel.Description("ČSSZ Oznámení záměru uplatňovat slevu na pojistném")]
        OZUSPOJ23,

        [System.ComponentModel.Description("ČSSZ Oznámení o nástupu do zaměstnání 2022 v1.2")]
        Onz2022V12,

        [System.ComponentModel.Description("ČSSZ Přehled o příjmech a výdajích OSVČ za rok 2023")]
        Osvc2023,

        /// <summary>
        /// The PVPOJ23V11 group repeats the four-member pattern of PVPOJ23 just above. The
        /// description texts, not the names, state which period each group covers, and the two
        /// groups' texts differ.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2024")]
        PVPOJ23V11,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2024")]
        PVPOJ23V11Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2024")]
        PVPOJ23V11S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2024")]
        PVPOJ23V11SR,

        /// <summary>
        /// SZZVPPV11, SZZ_OSVC_VPPV11 and ZOSVCPV11 have exactly the same texts as SZZVPP,
        /// SZZ_OSVC_VPP and ZOSVCP above. Only the member names and their integer values
        /// distinguish the two sets.
        /// </summary>
        [System.ComponentModel.Description("Žádost o určení použitelných právních předpisů pro zaměstnance")]
        SZZVPPV11,

        [System.ComponentModel.Description("Žádost o určení použitelných právních předpisů pro zaměstnance, který je současně OSVČ")]
        SZZ_OSVC_VPPV11,

        [System.ComponentModel.Description("Žádost o určení použitelných právních předpisů pro OSVČ")]
        ZOSVCPV11,

        /// <summary>
        /// Onz2022, Onz2022V12 and Onz2022V13 all coexist as separate values, alongside the older
        /// Onz and OnzSR. Their texts differ only in the version marker at the end.
        /// </summary>
        [System.ComponentModel.Description("ČSSZ Oznámení o nástupu do zaměstnání 2022 v1.3")]
        Onz2022V13,

        [System.ComponentModel.Description("ČSSZ Výkaz příjmů zúčtovaných zaměstnavatelem zaměstnancům činným na základě dohody o provedení práce")]
        VPDPP2024,

        [System.ComponentModel.Description("Oznámení zaměstnavatele o žádosti zaměstnance o dávku pro období 2025")]
        NEMPRI25,

        [System.ComponentModel.Description("Oznámení zaměstnavatele o žádosti zaměstnance o dávku pro období 2025")]
        NEMPRI25SR,

        [System.ComponentModel.Description("Dotaz Zaměstnavatele o Nemocenském Pojištění")]
        DZNP25,

        [System.ComponentModel.Description("Dotaz Zaměstnavatele o Nemocenském Pojištění")]
        DZNP25SR,

        [System.ComponentModel.Description("Žádost o změnu výplaty dávky nemocenského pojištění")]
        ZZVDPN25,

        [System.ComponentModel.Description("Žádost o změnu výplaty dávky nemocenského pojištění")]
        ZZVDPN25SR,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách pro období 2025")]
        PVPOJ25,

        [System.ComponentModel.Description("ČSSZ Opravný přehled o výši pojistného a vyplacených dávkách pro období 2025")]
        PVPOJ25Z,

        [System.ComponentModel.Description("ČSSZ Storno přehled o výši pojistného a vyplacených dávkách pro období 2025")]
        PVPOJ25S,

        [System.ComponentModel.Description("ČSSZ Přehled o výši pojistného a vyplacených dávkách SR pro období 2025")]
        PVPOJ25SR,

        [System.ComponentModel.Description("ČSSZ Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku")]
        PSZZ24,

        [System.ComponentModel.Description("ČSSZ Potvrzení o počtu směn v zaměstnání zdravotnického záchranáře nebo člena jednotky hasičského záchranného sboru podniku")]
        PSZZ24SR,

        /// <summary>
        /// Each MPSV_ member is paired with an SR member carrying identical text. In the last two
        /// pairs, MPSV_REGZELDOPLSR and MPSV_REGZECSR drop the number that their partners
        /// MPSV_REGZELDOPL25 and MPSV_REGZEC25 carry in the name.
        /// </summary>
        [System.ComponentModel.Description("JMHZ - Jednotné měsíční hlášení zaměstnavatele")]
        MPSV_JMHZ25,

        [System.ComponentModel.Description("JMHZ - Jednotné měsíční hlášení zaměstnavatele")]
        MPSV_JMHZ25SR,

        [System.ComponentModel.Description("DZMH25 - Podání o stavu podání")]
        MPSV_DZMH25,

        [System.ComponentModel.Description("DZMH25 - Podání o stavu podání")]
        MPSV_DZMH25SR,

        [System.ComponentModel.Description("REGZELDOPL - Doplnění údajů registrace zaměstnavatele")]
        MPSV_REGZELDOPL25,

        [System.ComponentModel.Description("REGZELDOPL - Doplnění údajů registrace zaměstnavatele")]
        MPSV_REGZELDOPLSR,

        [System.ComponentModel.Description("REGZEC - Registrace zaměstnance")]
        MPSV_REGZEC25,

        /// <summary>
        /// MPSV_REGZECSR is the last member and has no trailing comma. A new member added after it
        /// needs a comma on its own line first; being after the pinned IRSPH1, it would continue
        /// the count from there.
        /// </summary>
        [System.ComponentModel.Description("REGZEC - Registrace zaměstnance")]
        MPSV_REGZECSR
        
    }
}
