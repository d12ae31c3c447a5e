using System;

namespace EPO
{
    /// <summary>
    /// Informace z potvrzení podání písemnosti (EPOIF.GetInfoFromEPOPotvrzeniPodani).
    /// </summary>
    public class PotvrzeniPodaniInfo
    {
        /// <summary>
        /// Podpis potvrzení je ověřen.
        /// </summary>
        public bool Verified { get; set; }

        /// <summary>
        /// XML potvrzení podání (obsah podepsané zprávy).
        /// </summary>
        public string SignedData { get; set; }

        /// <summary>
        /// Podací číslo písemnosti.
        /// </summary>
        public string PodaciCislo { get; set; }

        /// <summary>
        /// Heslo pro ověření stavu podání.
        /// </summary>
        public string Heslo { get; set; }

        /// <summary>
        /// Identifikace podání u finančního úřadu: podací číslo.
        /// </summary>
        public string CorrelationID
        {
            get { return PodaciCislo; }
        }

        /// <summary>
        /// Dotaz na stav podání (EPOIF.ZjistiStavPodaniWebService): ?C=podací číslo&amp;H=heslo.
        /// </summary>
        public string CustomData
        {
            get { return string.Format("?C={0}&H={1}", PodaciCislo, Heslo); }
        }
    }

    /// <summary>
    /// Stav podané písemnosti (EPOIF.GetInfoFromEPOStavPodani).
    /// </summary>
    public class StavPodaniInfo
    {
        /// <summary>
        /// Stav podání u finančního úřadu (stav_podapl): 1 zpracovává se, 2 odmítnuto, 3 zpracováno.
        /// </summary>
        public int? StavPodaniFU { get; set; }
    }
}
