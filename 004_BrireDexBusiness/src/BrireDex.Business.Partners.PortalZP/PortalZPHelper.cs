using System.Text;

namespace BrireDex.Business.Partners.PortalZP
{
    /// <summary>
    /// Pomocné funkce Portálu ZP.
    /// </summary>
    public static class PortalZPHelper
    {
        /// <summary>
        /// Kódování souborů Portálu ZP (dávky v kódové stránce 852, Latin-2 pro DOS).
        /// </summary>
        public static Encoding PortalZpEncoding
        {
            get { return Encoding.GetEncoding(852); }
        }

        /// <summary>
        /// Název souboru zprávy bez cesty. Název zprávy je cesta ke vstupnímu souboru, zapsaná i s oddělovači Windows ('\').
        /// </summary>
        public static string ZiskejNazevSouboru(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            return name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }
    }
}
