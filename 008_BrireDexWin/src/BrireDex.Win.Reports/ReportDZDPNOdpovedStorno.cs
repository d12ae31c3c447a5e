using BrireDex.Win.Reports.ReportDZDPNOdpoved;

namespace BrireDex.Win.Reports
{
    /// <summary>
    /// Sestava „Notifikace o stornu DPN“ z odpovědi DZDPN (<see cref="ReportDZDPNOdpovedModel"/>, <see cref="TypDPN.Storno"/>).
    /// </summary>
    public class ReportDZDPNOdpovedStorno : ReportOdpoved
    {
        /// <summary>
        /// Sestaví data sestavy z dešifrované odpovědi.
        /// </summary>
        /// <param name="responseXml">XML odpovědi ČSSZ.</param>
        public ReportDZDPNOdpovedStorno(string responseXml)
        {
            var model = new ReportDZDPNOdpovedModel(responseXml, TypDPN.Storno);
            SetData(model.Header, model.DetailStorno,
                "CisloPolozky", "IdNotifikace", "DatumVznikuNotifikace", "CisloRozhodnuti", "ZamestnanecPrijmeni",
                "ZamestnanecJmeno", "ZamestnanecDatumNarozeni", "ZamestnanecRodneCislo", "ZamestnaniNazev",
                "ZamestnaniVS", "ZamestnaniNazevDruhuCinnosti", "NeschopenOd", "Poznamka");
        }
    }
}
