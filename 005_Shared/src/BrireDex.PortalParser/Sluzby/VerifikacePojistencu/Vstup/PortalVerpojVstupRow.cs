/*
 * Verification input row carrying a single CP value, read from the CP key with an empty-string
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikacePojistencu.Vstup
{
   public class PortalVerpojVstupRow : PortalRowBase, IPortalRow
    {
        [XmlAttribute("CP")]
        public String Cp { get; set; }

        public void Fill(Dictionary<string, Object> dictionary)
        {
            Cp = (String)GetValue(dictionary, "CP", "");
        }
    }
}
