/*
 * Calls VZP B2B services synchronously. A request element is built with XLinq and wrapped in a
 * SoapMessage carrying the client certificate from VzpB2bSettings. It is posted through the static
 * SOAP.Static helper, and the first child of the reply body is read back. Values are looked up by
 * local name, so namespaces in the reply do not matter. The status code is mapped to
 * OverPrukazPojistenceStav. SOAP.Static.WSNamespace and Uri are static, shared state that Zavolej
 * sets just before each call. CreateClient is also used by VzpB2bMessageProcessor for the file
 * services.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SoapMessageLib;
using VzpPrivateWs;
using ZallaDor.Framework.Common;
using BrireDex.Business.Model;
using BrireDex.Business.Model.Vzp;
using BrireDex.Business.Utility;

namespace BrireDex.Business.Partners.Vzp
{
    /// <summary>
    /// Synchronní služby VZP B2B: dotaz podepsaný WS-Security a odpověď v jednom volání.
    /// </summary>
    public static class VzpB2bService
    {
        #region Locals

        /// <summary>
        /// Appended directly to the base URL in Zavolej to form the service address.
        /// </summary>
        private const string OverPrukazPojistenceSluzba = "OverPrukazPojistenceB2B";
        private static readonly XNamespace s_overPrukazPojistenceNamespace = "http://xmlns.gemsystem.cz/OverPrukazPojistenceB2B";

        #endregion

        #region Public methods

        /// <summary>
        /// Ověření platnosti průkazu pojištěnce k datu. Bez licence modulu se služba nevolá (stav NoLicense).
        /// </summary>
        public static OverPrukazPojistenceOdpoved OverPrukazuPojistence(OverPrukazPojistencePozadavek pozadavek)
        {
            if (!LicenseManager.IsModuleLicensed(Partner.B2B_Vzp, MessageType.ZP_EHIC))
            {
                // Without the ZP_EHIC licence for B2B_Vzp, no request is sent; only the card
                // number is echoed back.
                return new OverPrukazPojistenceOdpoved { CisloPrukazu = pozadavek.CisloPrukazu, StavVyrizeniPozadavku = OverPrukazPojistenceStav.NoLicense };
            }

            return ZavolejOverPrukazPojistence(pozadavek);
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Klient VZP B2B s certifikátem z nastavení; adresa z nastavení (je-li vyplněna) nahradí výchozí adresy prostředí.
        /// </summary>
        internal static VZPIF CreateClient()
        {
            var client = new VZPIF();
            if (!string.IsNullOrEmpty(VzpB2bSettings.Url))
            {
                // Both base URIs are set, so the configured address is used whichever environment
                // the client selects.
                client.SimuBaseURI = VzpB2bSettings.Url;
                client.ProductionBaseURI = VzpB2bSettings.Url;
            }
            // ClientCertificate is loaded from settings on first use and then kept until
            // ResetSettings.
            client.SetUserCertificate(VzpB2bSettings.ClientCertificate.X509Certificate);
            return client;
        }

        /// <summary>
        /// Dotaz služby OverPrukazPojistenceB2B a převod odpovědi.
        /// </summary>
        internal static OverPrukazPojistenceOdpoved ZavolejOverPrukazPojistence(OverPrukazPojistencePozadavek pozadavek)
        {
            LogManager.DebugFormat("VzpB2bService.OverPrukazuPojistence: {0}", pozadavek);
            XNamespace ns = s_overPrukazPojistenceNamespace;
            // kDatu is sent as a date only, in the form four-digit year, month, day.
            XElement odpoved = Zavolej(OverPrukazPojistenceSluzba, new XElement(ns + "overPrukazPojistenceB2BPozadavek",
                new XElement(ns + "cisloPrukazu", pozadavek.CisloPrukazu),
                new XElement(ns + "kDatu", pozadavek.KDatu.ToString("yyyy-MM-dd"))));

            // Hodnota returns null for absent elements, so any of these fields may be null.
            var result = new OverPrukazPojistenceOdpoved
            {
                CisloPrukazu = Hodnota(odpoved, "cisloPrukazu"),
                Priznak = Hodnota(odpoved, "priznak"),
                DatumPlatnosti = Hodnota(odpoved, "datumPlatnosti"),
                Platnost = Hodnota(odpoved, "platnost")
            };
            // Codes 0, 1 and 9 are mapped; any other value, including a missing element (null),
            // becomes Unexpected.
            switch (Hodnota(odpoved, "stavVyrizeniPozadavku"))
            {
                case "0":
                    result.StavVyrizeniPozadavku = OverPrukazPojistenceStav.Status0;
                    break;
                case "1":
                    result.StavVyrizeniPozadavku = OverPrukazPojistenceStav.Status1;
                    break;
                case "9":
                    result.StavVyrizeniPozadavku = OverPrukazPojistenceStav.Status9;
                    break;
                default:
                    result.StavVyrizeniPozadavku = OverPrukazPojistenceStav.Unexpected;
                    break;
            }
            LogManager.DebugFormat("VzpB2bService.OverPrukazuPojistence: {0}", result);
            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Odešle podepsaný dotaz službě a vrátí obsah těla odpovědi; chyba SOAP (Fault) se hlásí jako ApplicationException.
        /// </summary>
        private static XElement Zavolej(string sluzba, XElement dotaz)
        {
            // With no configured address, the production base URI of a fresh VZPIF is used.
            string url = string.IsNullOrEmpty(VzpB2bSettings.Url) ? new VZPIF().ProductionBaseURI : VzpB2bSettings.Url;

            var document = new XmlDocument();
            document.Load(dotaz.CreateReader());
            var message = new SoapMessage { Certificate = VzpB2bSettings.ClientCertificate.X509Certificate, Body = document.DocumentElement };

            SOAP.Static.WSNamespace = string.Empty;
            // No separator is added, so the base must end with one. If the base contains "simu" in
            // any letter case, the address ends in SIMUOverPrukazPojistenceB2B; otherwise it ends
            // in OverPrukazPojistenceB2B.
            SOAP.Static.Uri = url + (url.ToLower().Contains("simu") ? "SIMU" : string.Empty) + sluzba;
            XmlDocument response = SOAP.Static.CallWebService(message.Certificate, message.GetXml(true), "process");

            var odpoved = new SoapMessage();
            odpoved.ReadXml(response);
            // Only the first child node of the reply body is returned.
            return XElement.Load(new XmlNodeReader(odpoved.Body.FirstChild));
        }

        /// <summary>
        /// Text prvního elementu daného jména (bez ohledu na jmenný prostor); null, když chybí.
        /// </summary>
        private static string Hodnota(XElement element, string name)
        {
            // The search includes the element itself and returns the first match in document
            // order.
            return element.DescendantsAndSelf().Where(item => item.Name.LocalName == name).Select(item => item.Value).FirstOrDefault();
        }

        #endregion
    }
}
