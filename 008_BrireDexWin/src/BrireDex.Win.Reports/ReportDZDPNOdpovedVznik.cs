using BrireDex.Win.Reports.ReportDZDPNOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Notifikace o vzniku DPN“ z odpovědi DZDPN (<see cref="ReportDZDPNOdpovedModel"/>, <see cref="TypDPN.Vznik"/>).
    /// </summary>
    public class ReportDZDPNOdpovedVznik : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZDPNOdpovedVznik(string responseXml)
        {
            var model = new ReportDZDPNOdpovedModel(responseXml, TypDPN.Vznik);
            SetData(model.Header, model.DetailVznik,
                "CisloPolozky", "IdNotifikace", "DatumVznikuNotifikace", "CisloRozhodnuti", "ZamestnanecPrijmeni",
                "ZamestnanecJmeno", "ZamestnanecDatumNarozeni", "ZamestnanecRodneCislo", "ZamestnaniNazev",
                "ZamestnaniVS", "ZamestnaniNazevDruhuCinnosti", "NeschopenOd", "LekarNazevPzs", "LekarJmeno",
                "LekarAdresaIcpe", "UpresneniNeschopnosti", "AdresaMístaPobytu", "Vychazky", "Poznamka");
        }
    }
}
