using BrireDex.Win.Reports.ReportDZDPNOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Notifikace o změně DPN“ z odpovědi DZDPN (<see cref="ReportDZDPNOdpovedModel"/>, <see cref="TypDPN.Zmena"/>).
    /// </summary>
    public class ReportDZDPNOdpovedZmena : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZDPNOdpovedZmena(string responseXml)
        {
            var model = new ReportDZDPNOdpovedModel(responseXml, TypDPN.Zmena);
            SetData(model.Header, model.DetailZmena,
                "CisloPolozky", "IdNotifikace", "DatumVznikuNotifikace", "CisloRozhodnuti", "ZamestnanecPrijmeni",
                "ZamestnanecJmeno", "ZamestnanecDatumNarozeni", "ZamestnanecRodneCislo", "ZamestnaniNazev",
                "ZamestnaniVS", "ZamestnaniNazevDruhuCinnosti", "NeschopenOd", "NeschopenDo", "LekarNazevPzs",
                "LekarJmeno", "LekarAdresaIcpe", "UpresneniNeschopnosti", "AdresaMístaPobytu", "Vychazky", "Zmeny",
                "Poznamka");
        }
    }
}
