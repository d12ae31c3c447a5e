using System.Linq;
using System.Text;
using SoapMessageLib;
using VzpB2b_WSSAdapter;

namespace VzpPrivateWs
{
    /// <summary>
    /// Odpověď VZP vyzvednutá službou příjmu zpráv (VZPIF.ZiskejZpravu).
    /// </summary>
    public class ZpravaZVZP
    {
        /// <summary>
        /// Přečte odpověď služby příjmu zpráv; bere první vyzvednutou zprávu.
        /// </summary>
        public ZpravaZVZP(SoapMessage message)
        {
            var odpoved = (PrijemZpravOdpovedTyp)SOAP.Static.GetBodyAsObject(message, typeof(PrijemZpravOdpovedTyp));
            ZpravaTyp zprava = odpoved.zprava == null ? null : odpoved.zprava.FirstOrDefault();
            if (zprava != null)
            {
                IdOdpovedi = zprava.idOdpovedi;
                TypZpravy = zprava.typZpravy;
                Obsah = zprava.obsahZpravy == null ? null : Encoding.UTF8.GetString(zprava.obsahZpravy);
            }
        }

        /// <summary>
        /// Identifikátor odpovědi.
        /// </summary>
        public string IdOdpovedi { get; private set; }

        /// <summary>
        /// Služba, které odpověď patří.
        /// </summary>
        public string TypZpravy { get; private set; }

        /// <summary>
        /// XML odpovědi; null, když VZP žádnou zprávu nevydala.
        /// </summary>
        public string Obsah { get; private set; }
    }
}
