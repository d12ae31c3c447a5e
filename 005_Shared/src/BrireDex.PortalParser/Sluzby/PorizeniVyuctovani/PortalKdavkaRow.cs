/*
 * One KDAVKA line as typed properties, which Fill copies out of the dictionary that PortalParser
 * reuses for every line, so the row keeps its values after that dictionary is cleared.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani
{
    public class PortalKdavkaRow : PortalRowBase, IPortalRow
    {
        [XmlAttribute("KodZmeny")]
        public string KodZmeny { get; set; }

        [XmlAttribute("CisloPojistence")]
        public string CisloPojistence { get; set; }

        [XmlAttribute("Prijmeni")]
        public string Prijmeni { get; set; }

        [XmlAttribute("Jmeno")]
        public string Jmeno { get; set; }

        [XmlAttribute("DatumZmeny")]
        public DateTime DatumZmeny { get; set; }

        [XmlAttribute("Ulice")]
        public string Ulice { get; set; }

        [XmlAttribute("Obec")]
        public string Obec { get; set; }

        [XmlAttribute("PSC")]
        public int Psc { get; set; }

        #region IPortalRow

        public void Fill(Dictionary<string, object> dictionary)
        {
            KodZmeny = (string)GetValue(dictionary, "KodZmeny", "");
            CisloPojistence = (string)GetValue(dictionary, "CisloPojistence", "");
            Prijmeni = (string)GetValue(dictionary, "Prijmeni", "");
            Jmeno = (string)GetValue(dictionary, "Jmeno", "");
            DatumZmeny = (DateTime)GetValue(dictionary, "DatumZmeny", DateTime.MinValue);
            Ulice = (string)GetValue(dictionary, "Ulice", "");
            Obec = (string)GetValue(dictionary, "Obec", "");
            // Convert.ToInt32 accepts the value in any boxed form: an "N" field gives Int64 12345,
            // which becomes 12345; a "C" field gives "12345", which also becomes 12345; a missing
            // key gives 0. A value beyond Int32 throws OverflowException.
            Psc = Convert.ToInt32(GetValue(dictionary, "PSC", 0));
        }

        #endregion
    }
}
