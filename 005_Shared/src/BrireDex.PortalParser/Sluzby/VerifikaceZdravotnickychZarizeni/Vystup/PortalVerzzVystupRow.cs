/*
 * Medical-facility verification output row. It carries the same ICZ, IC and OJ keys as the input
 * row plus nine more, such as CISPOJ, DAT, NAZEV and EMAIL, twelve in all, each read by Fill with
 * a typed fallback.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.VerifikaceZdravotnickychZarizeni.Vystup
{
   public class PortalVerzzVystupRow : PortalRowBase, IPortalRow
    {
        [XmlAttribute("ICZ")]
        public String Icz { get; set; }
        [XmlAttribute("IC")]
        public String Ic { get; set; }
        [XmlAttribute("OJ")]
        public String Oj { get; set; }

        [XmlAttribute("CISPOJ")]
        public String CisPoj { get; set; }
        /// <summary>
        /// Dat is the only non-string value. Fill unboxes it as DateTime, so a date stored as text
        /// under DAT throws InvalidCastException, and XmlSerializer writes it even when unset, as
        /// DateTime.MinValue.
        /// </summary>
        [XmlAttribute("DAT")]
        public DateTime Dat { get; set; }
        [XmlAttribute("SML")]
        public String Sml { get; set; }

        [XmlAttribute("NAZEV")]
        public String Nazev { get; set; }

        [XmlAttribute("ULICE")]
        public String Ulice { get; set; }

        [XmlAttribute("MESTO")]
        public String Mesto { get; set; }

        [XmlAttribute("PSC")]
        public String Psc { get; set; }

        [XmlAttribute("TEL")]
        public String Tel { get; set; }

        [XmlAttribute("EMAIL")]
        public String Email { get; set; }

        /// <summary>
        /// Assigns every property, so refilling a row replaces all earlier values.
        /// </summary>
        public void Fill(Dictionary<string, Object> dictionary)
        {
            Icz = (String)GetValue(dictionary, "ICZ", "");
            Ic = (String)GetValue(dictionary, "IC", "");
            Oj = (String)GetValue(dictionary, "OJ", "");
            CisPoj = (String)GetValue(dictionary, "CISPOJ", "");
            Dat = (DateTime)GetValue(dictionary, "DAT", DateTime.MinValue);
            Sml = (String)GetValue(dictionary, "SML", "");
            Nazev = (String)GetValue(dictionary, "NAZEV", "");
            Ulice = (String)GetValue(dictionary, "ULICE", "");
            Mesto = (String)GetValue(dictionary, "MESTO", "");
            Psc = (String)GetValue(dictionary, "PSC", "");
            Tel = (String)GetValue(dictionary, "TEL", "");
            Email = (String)GetValue(dictionary, "EMAIL", "");
        }
    }
}
