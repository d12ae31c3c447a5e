/*
 * Employer details that a PPPZ file takes from parametry and writes as XML attributes; every field
 * is a plain string, Psc and Telefon included, so nothing is parsed or validated here.
 */
using System.Xml.Serialization;

namespace BrireDex.PortalParser
{
    public class Zamestnavatel
    {
        [XmlAttribute("Nazev")]
        public string Nazev { get; set; }

        [XmlAttribute("Ulice")]
        public string Ulice { get; set; }

        [XmlAttribute("CisloPopisne")]
        public string CisloPopisne { get; set; }

        [XmlAttribute("CisloOrientacni")]
        public string CisloOrientacni { get; set; }

        [XmlAttribute("Psc")]
        public string Psc { get; set; }

        [XmlAttribute("Obec")]
        public string Obec { get; set; }

        [XmlAttribute("Telefon")]
        public string Telefon { get; set; }

        [XmlAttribute("Ico")]
        public string Ico { get; set; }
    }
}
