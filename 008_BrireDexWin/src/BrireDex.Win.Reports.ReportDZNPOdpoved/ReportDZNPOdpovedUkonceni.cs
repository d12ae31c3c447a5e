namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Sestava „Rozhodnutí o potřebě ošetřování/péče – ukončení“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.Rpop2"/>).
    /// </summary>
    public class ReportDZNPOdpovedUkonceni : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpovedUkonceni(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.Rpop2);
            SetData(model.Header, model.DetailRPOP2,
                "CisloPolozky", "IdPodani", "CisloRozhodnuti", "OpravnePodani", "DatumVystaveni", "DatumPrijeti",
                "StavPodani", "CasZmeny", "Osoba", "RodneCislo", "DatumNarozeni", "NazevPzs", "JmenoLekare",
                "LekarAdresaIcpe", "DatumOd", "DatumDo", "PrevzetiDoPece", "PrevzetiDoPeceDatumZmeny",
                "LekarPredalNazevPzs", "LekarPredalJmenoLekare", "LekarPredalLekarAdresaIcpe", "Poznamka");
        }
    }
}
