namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Sestava „Rozhodnutí o potřebě dlouhodobého ošetřování/péče – ukončení“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.Rpdp2"/>).
    /// </summary>
    public class ReportDZNPOdpovedUkonceniRPDP : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpovedUkonceniRPDP(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.Rpdp2);
            SetData(model.Header, model.DetailRPDP2,
                "CisloPolozky", "IdPodani", "CisloRozhodnuti", "OpravnePodani", "DatumVystaveni", "DatumPrijeti",
                "StavPodani", "CasZmeny", "Osoba", "RodneCislo", "DatumNarozeni", "NazevPzs", "JmenoLekare",
                "LekarAdresaIcpe", "DatumOd", "DatumDo", "Poznamka");
        }
    }
}
