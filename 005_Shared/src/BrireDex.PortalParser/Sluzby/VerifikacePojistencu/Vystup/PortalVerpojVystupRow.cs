/*
 * Verification output row. Fill reads three text keys and the DATOD and DATDO dates, using empty
 * strings and DateTime.MinValue as fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikacePojistencu.Vystup
{
    public class PortalVerpojVystupRow : PortalRowBase, IPortalRow
    {
        [XmlAttribute("CP")]
        public String Cp { get; set; }
        [XmlAttribute("PRC")]
        public String Prc { get; set; }
        [XmlAttribute("CISPOJ")]
        public String CisPoj { get; set; }

        /// <summary>
        /// XmlSerializer writes these non-nullable dates even when unset, as DateTime.MinValue.
        /// </summary>
        [XmlAttribute("DATOD")]
        public DateTime DatOd { get; set; }
        [XmlAttribute("DATDO")]
        public DateTime DatDo { get; set; }


        public void Fill(Dictionary<string, Object> dictionary)
        {
            Cp = (String)GetValue(dictionary, "CP", "");
            Prc = (String)GetValue(dictionary, "PRC", "");
            CisPoj = (String)GetValue(dictionary, "CISPOJ", "");
            DatOd = (DateTime)GetValue(dictionary, "DATOD", DateTime.MinValue);
            DatDo = (DateTime)GetValue(dictionary, "DATDO", DateTime.MinValue);


        }
    }
}
