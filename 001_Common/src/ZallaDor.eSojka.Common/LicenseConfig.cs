using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace ZallaDor.eSojka.Common
{
    /// <summary>
    /// Licenční soubor: dvojice produktového a licenčního klíče (Base32).
    /// Soubor je XML s elementy <c>&lt;KeyPair ProductKey="…" LicenceKey="…" /&gt;</c> (na úrovni zanoření nezáleží).
    /// Když soubor neexistuje, nemá konfigurace žádné dvojice klíčů.
    /// </summary>
    public class LicenseConfig
    {
        /// <summary>
        /// Dvojice klíčů licence.
        /// </summary>
        public class KeyPair
        {
            /// <summary>
            /// Produktový klíč (Base32).
            /// </summary>
            public string ProductKey { get; set; }

            /// <summary>
            /// Licenční klíč (Base32).
            /// </summary>
            public string LicenceKey { get; set; }
        }

        /// <summary>
        /// Načte licenční soubor.
        /// </summary>
        /// <param name="path">Cesta k licenčnímu souboru.</param>
        public LicenseConfig(string path)
        {
            KeyPairs = new List<KeyPair>();
            if (!File.Exists(path))
            {
                return;
            }

            foreach (XElement element in XDocument.Load(path).Descendants("KeyPair"))
            {
                KeyPairs.Add(new KeyPair
                {
                    ProductKey = (string)element.Attribute("ProductKey"),
                    LicenceKey = (string)element.Attribute("LicenceKey"),
                });
            }
        }

        /// <summary>
        /// Dvojice klíčů ze souboru.
        /// </summary>
        public List<KeyPair> KeyPairs { get; private set; }
    }
}
