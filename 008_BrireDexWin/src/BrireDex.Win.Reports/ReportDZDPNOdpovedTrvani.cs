using BrireDex.Win.Reports.ReportDZDPNOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Notifikace o trvání DPN“ z odpovědi DZDPN (<see cref="ReportDZDPNOdpovedModel"/>, <see cref="TypDPN.Trvani"/>).
    /// </summary>
    public class ReportDZDPNOdpovedTrvani : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZDPNOdpovedTrvani(string responseXml)
        {
            var model = new ReportDZDPNOdpovedModel(responseXml, TypDPN.Trvani);
            SetData(model.Header, model.DetailTrvani,
                "CisloPolozky", "IdNotifikace", "DatumVznikuNotifikace", "CisloRozhodnuti", "ZamestnanecPrijmeni",
                "ZamestnanecJmeno", "ZamestnanecDatumNarozeni", "ZamestnanecRodneCislo", "ZamestnaniNazev",
                "ZamestnaniVS", "ZamestnaniNazevDruhuCinnosti", "NeschopenOd", "VystaveniKeDni", "LekarNazevPzs",
                "LekarJmeno", "LekarAdresaIcpe", "Poznamka");
        }
    }
}
