/*
 * Shared file header: FileName becomes the XML attribute Soubor, while Pojistovna and
 * Zamestnavatel serialize as child elements.
 */
using System.Xml.Serialization;

namespace BrireDex.PortalParser
{
    public class PortalFileBase
    {
        [XmlAttribute("Soubor")]
        public string FileName { get; set; }

        public Pojistovna Pojistovna { get; set; }

        public Zamestnavatel Zamestnavatel { get; set; }
    }
}
