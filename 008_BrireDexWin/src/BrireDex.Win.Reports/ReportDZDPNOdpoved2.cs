using BrireDex.Win.Reports.ReportDZDPNOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Přehled notifikací DPN (všechny druhy)“ z odpovědi DZDPN (<see cref="ReportDZDPNOdpovedModel"/>, <see cref="TypDPN.Prehled"/>).
    /// </summary>
    public class ReportDZDPNOdpoved2 : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZDPNOdpoved2(string responseXml)
        {
            var model = new ReportDZDPNOdpovedModel(responseXml, TypDPN.Prehled);
            SetData(model.Header, model.Detail,
                "GroupName", "CisloPolozky", "IdNotifikace", "DatumVznikuNotifikace", "CisloRozhodnuti", "Zamestnanec",
                "ZamestnanecRodneCislo", "ZamestnaniVS", "NeschopenOd", "NeschopenDo");
        }
    }
}
