namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Sestava „Potvrzení o trvání ošetřování/péče“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.PtNp"/>).
    /// </summary>
    public class ReportDZNPOdpovedTrvaniPTNP : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpovedTrvaniPTNP(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.PtNp);
            SetData(model.Header, model.DetailPTNP,
                "CisloPolozky", "IdPodani", "CisloRozhodnuti", "OpravnePodani", "DatumVystaveni", "DatumPrijeti",
                "StavPodani", "CasZmeny", "Osoba", "RodneCislo", "DatumNarozeni", "NazevPzs", "JmenoLekare",
                "LekarAdresaIcpe", "DatumKeDni", "Poznamka");
        }
    }
}
