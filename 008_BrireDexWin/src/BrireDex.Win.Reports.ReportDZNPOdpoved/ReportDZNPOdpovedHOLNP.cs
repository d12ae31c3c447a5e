namespace BrireDex.Win.Reports.ReportDZNPOdpoved
{
    /// <summary>
    /// Sestava „Hlášení ošetřujícího lékaře“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.HolNp"/>).
    /// </summary>
    public class ReportDZNPOdpovedHOLNP : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpovedHOLNP(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.HolNp);
            SetData(model.Header, model.DetailHOLNP,
                "CisloPolozky", "IdPodani", "CisloRozhodnuti", "OpravnePodani", "DatumVystaveni", "DatumPrijeti",
                "StavPodani", "CasZmeny", "Osoba", "RodneCislo", "DatumNarozeni", "NazevPzs", "JmenoLekare",
                "LekarAdresaIcpe", "DatumOd", "DatumDo", "HospitalizaceDatumOd", "HospitalizaceDatumDo", "Poznamka");
        }
    }
}
