using System.Xml;

namespace BrireDex.Business.Partners.Instat.EcrMessage
{
    /// <summary>
    /// Chybová odpověď ECR pro Intrastat: zpráva CZ907A (chyba kontroly, <see cref="CIKer"/>) nebo ChybaVAN
    /// (chyba brány VAN, <see cref="ChybaVan"/>).
    /// </summary>
    public class EcrMessage
    {
        /// <summary>
        /// Přečte odpověď podle jejího kořenového elementu.
        /// </summary>
        public EcrMessage(XmlDocument response)
        {
            switch (response.DocumentElement.Name)
            {
                case "CZ907A":
                    Ker = new CIKer(response);
                    Chyba = new ChybaMessage { Kod = Ker.Typ, TypChyby = "KER", Popis = Ker.Popis };
                    break;
                case "ChybaVAN":
                    Van = new ChybaVan(response);
                    Chyba = new ChybaMessage { Kod = Van.Typ, TypChyby = "VAN", Popis = Van.Popis };
                    break;
            }
        }

        /// <summary>
        /// Chyba kontroly (CZ907A); null u jiné odpovědi.
        /// </summary>
        public CIKer Ker { get; private set; }

        /// <summary>
        /// Chyba brány VAN; null u jiné odpovědi.
        /// </summary>
        public ChybaVan Van { get; private set; }

        /// <summary>
        /// Chyba pro uživatele (kód, typ a popis); null, když odpověď není chybová.
        /// </summary>
        public ChybaMessage Chyba { get; private set; }
    }
}
