namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Sestava „Rozhodnutí o potřebě ošetřování/péče – vznik“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.Rpop1"/>).
    /// </summary>
    public class ReportDZNPOdpovedVznik : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpovedVznik(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.Rpop1);
            SetData(model.Header, model.DetailRPOP1,
                "CisloPolozky", "IdPodani", "CisloRozhodnuti", "OpravnePodani", "DatumVystaveni", "DatumPrijeti",
                "StavPodani", "CasZmeny", "Osoba", "RodneCislo", "DatumNarozeni", "NazevPzs", "JmenoLekare",
                "LekarAdresaIcpe", "DatumOd", "DatumDo", "Onemocnela", "NarizenaKarantena", "NemuzePecovatODite",
                "HospitalizaceDatumOd", "HospitalizaceDatumDo", "Poznamka");
        }
    }
}
