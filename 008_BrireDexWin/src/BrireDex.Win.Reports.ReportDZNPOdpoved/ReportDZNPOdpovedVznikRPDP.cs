namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Sestava „Rozhodnutí o potřebě dlouhodobého ošetřování/péče – vznik“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.Rpdp1"/>).
    /// </summary>
    public class ReportDZNPOdpovedVznikRPDP : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpovedVznikRPDP(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.Rpdp1);
            SetData(model.Header, model.DetailRPDP1,
                "CisloPolozky", "IdPodani", "CisloRozhodnuti", "OpravnePodani", "DatumVystaveni", "DatumPrijeti",
                "StavPodani", "CasZmeny", "Osoba", "RodneCislo", "DatumNarozeni", "NazevPzs", "JmenoLekare",
                "LekarAdresaIcpe", "DatumOd", "DatumDo", "HospitalizaceDatumOd", "HospitalizaceDatumDo",
                "NavazujiciRozhodnuti", "InkurabilniStav", "Poznamka");
        }
    }
}
