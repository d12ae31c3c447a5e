using System.Collections.Generic;
using System.Text;

namespace BrireDex.Business.Partners.PortalZP.Service
{
    /// <summary>
    /// Datová část komunikace s Portálem ZP: typ a účel dat, přihlášení a soubory. Podepisuje se její text.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Konstruktor; bez souborů.
        /// </summary>
        public Data()
        {
            Soubory = new List<Soubor>();
        }

        /// <summary>
        /// Požadavek, nebo odpověď.
        /// </summary>
        public DataTyp Typ { get; set; }

        /// <summary>
        /// Účel dat (druh zprávy).
        /// </summary>
        public DataUcel Ucel { get; set; }

        /// <summary>
        /// Přihlášení odesílatele.
        /// </summary>
        public Prihlaseni Prihlaseni { get; set; }

        /// <summary>
        /// Přenášené soubory.
        /// </summary>
        public List<Soubor> Soubory { get; private set; }

        public override string ToString()
        {
            var buffer = new StringBuilder();
            buffer.AppendFormat(@"<Data Typ=""{0}"" Ucel=""{1}"">", Typ, Ucel);
            if (Prihlaseni != null)
            {
                buffer.Append(Prihlaseni);
            }
            foreach (Soubor soubor in Soubory)
            {
                buffer.Append(soubor);
            }
            buffer.Append("</Data>");
            return buffer.ToString();
        }
    }
}
