/*
 * Defines the plain data for one response report: a detail class holding a row's values and a
 * header class for values kept once per report. Neither class has logic. Apart from the detail's
 * three integers, its Header reference and the header's TypOdpovedi, every value is a string,
 * dates included.
 */
namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Nothing in the class requires any section to be filled, so the properties of a section that
    /// does not apply to a row stay null.
    /// </summary>
    public class ReportDZNPOdpovedDetailModel
    {
        /// interní vygenerované číslo
        public int CisloPolozky { get; set; }

        /// interní vygenerované číslo group
        public int GroupId { get; set; }

        /// interní vygenerované jmeno group
        public string GroupName { get; set; }

        /// interní vygenerované celkový počet
        public int CelkovyPocetZaznamu { get; set; }

        /// <summary>
        /// A reference, not a copy: rows assigned the same header object share its values.
        /// </summary>
        public ReportDZNPOdpovedHeaderModel Header { get; set; }
        public string IdPodani { get; set; }
        public string CisloRozhodnuti { get; set; }
        public string OpravnePodani { get; set; }
        /// <summary>
        /// Dates and times are text, so any formatting happens before assignment, and nothing here
        /// compares or sorts them as dates.
        /// </summary>
        public string DatumVystaveni { get; set; }
        public string DatumPrijeti { get; set; }
        public string DatumKeDni { get; set; }
        public string DatumPorodu { get; set; }
        public string DatumOcekavanehoPorodu { get; set; }
        public string InkurabilniStav { get; set; }
        public string NavazujiciRozhodnuti { get; set; }
        public string StavPodani { get; set; }
        public string Poznamka { get; set; }
        public string CasZmeny { get; set; }

        /// Lékař
        public string NazevPzs { get; set; }
        public string JmenoLekare { get; set; }
        public string LekarAdresaIcpe { get; set; }

        /// Lékař Předal
        public string LekarPredalNazevPzs { get; set; }
        /// <summary>
        /// Same three fields as the doctor section above, for the handing-over doctor.
        /// </summary>
        public string LekarPredalJmenoLekare { get; set; }
        public string LekarPredalLekarAdresaIcpe { get; set; }


        /// Osoba
        public string Osoba { get; set; }
        public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        public string RodneCislo { get; set; }
        public string DatumNarozeni { get; set; }

        //ROZHODNUTI O NEMOCI
        public string DatumOd { get; set; }
        public string DatumDo { get; set; }

        /// ND S HOSPITALIZACI
        public string HospitalizaceDatumOd { get; set; }
        public string HospitalizaceDatumDo { get; set; }
        public string PrevzetiDoPece { get; set; }
        public string PrevzetiDoPeceDatumZmeny { get; set; }

        /// ROZHODNUTI O OSETROVNÉ / ROZHODNUTI O CENE POSKYTNUTÉ ZDRAVOTNÍ SLUŽBY - OŠETŘOVNÉ
        public string Onemocnela { get; set; }
        public string NarizenaKarantena { get; set; }
        public string NemuzePecovatODite { get; set; }
    }

    public class ReportDZNPOdpovedHeaderModel
    {
        public string VS { get; set; }
        public string NotifikaceOd { get; set; }
        public string NotifikaceDo { get; set; }
        public TypOdpovedi TypOdpovedi { get; set; }
    }
}
