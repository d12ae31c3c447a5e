/*
 * Medical-facility verification input row with ICZ, IC and OJ values. Each is read from the key
 * spelled like its XML attribute and falls back to an empty string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikaceZdravotnickychZarizeni.Vstup
{
    public class PortalVerzzVstupRow : PortalRowBase, IPortalRow
    {
        [XmlAttribute("ICZ")]
        public String Icz { get; set; }
        [XmlAttribute("IC")]
        public String Ic { get; set; }
        [XmlAttribute("OJ")]
        public String Oj { get; set; }

        public void Fill(Dictionary<string, Object> dictionary)
        {
            Icz = (String)GetValue(dictionary, "ICZ", "");
            Ic = (String)GetValue(dictionary, "IC", "");
            Oj = (String)GetValue(dictionary, "OJ", "");
        }
    }
}
