/*
 * Three string values, Kod, Zkratka and LogoSoubor, serialized as XML attributes; file objects
 * take an instance from parametry["Pojistovna"].
 */
using System.Xml.Serialization;

namespace BrireDex.PortalParser
{
    public class Pojistovna
    {
        [XmlAttribute("Kod")]
        public string Kod { get; set; }

        [XmlAttribute("Zkratka")]
        public string Zkratka { get; set; }

        [XmlAttribute("LogoSoubor")]
        public string LogoSoubor { get; set; }
    }
}
