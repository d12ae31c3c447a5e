/*
 * Two string values serialized as the XML attributes Rok and Mesic.
 */
using System.Xml.Serialization;

namespace BrireDex.PortalParser
{
    public class Obdobi
    {
        [XmlAttribute("Rok")]
        public string Rok { get; set; }

        [XmlAttribute("Mesic")]
        public string Mesic { get; set; }
    }
}
