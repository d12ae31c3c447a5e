using BrireDex.Win.Reports.ReportDZNPOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Přehled notifikací DZNP (všechny druhy záznamů)“ z odpovědi DZNP (<see cref="ReportDZNPOdpovedModel"/>, <see cref="TypZaznamu.Prehled"/>).
    /// </summary>
    public class ReportDZNPOdpoved2 : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZNPOdpoved2(string responseXml)
        {
            var model = new ReportDZNPOdpovedModel(responseXml, TypZaznamu.Prehled);
            SetData(model.Header, model.Prehled,
                "GroupName", "CisloPolozky", "IdPodani", "CisloRozhodnuti", "Osoba", "RodneCislo", "DatumOd",
                "DatumDo", "StavPodani");
        }
    }
}
