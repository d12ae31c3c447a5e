using BrireDex.Win.Reports.ReportDZDPNOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Notifikace o ukončení DPN“ z odpovědi DZDPN (<see cref="ReportDZDPNOdpovedModel"/>, <see cref="TypDPN.Ukonceni"/>).
    /// </summary>
    public class ReportDZDPNOdpovedUkonceni : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZDPNOdpovedUkonceni(string responseXml)
        {
            var model = new ReportDZDPNOdpovedModel(responseXml, TypDPN.Ukonceni);
            SetData(model.Header, model.DetailUkonceni,
                "CisloPolozky", "IdNotifikace", "DatumVznikuNotifikace", "CisloRozhodnuti", "ZamestnanecPrijmeni",
                "ZamestnanecJmeno", "ZamestnanecDatumNarozeni", "ZamestnanecRodneCislo", "ZamestnaniNazev",
                "ZamestnaniVS", "ZamestnaniNazevDruhuCinnosti", "NeschopenOd", "NeschopenDo", "LekarNazevPzs",
                "LekarJmeno", "LekarAdresaIcpe", "Poznamka");
        }
    }
}
