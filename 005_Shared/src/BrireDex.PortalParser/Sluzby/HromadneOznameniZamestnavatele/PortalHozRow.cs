/*
 * Maps one dictionary of change-notice values onto XML-attribute properties. Fill reads each key
 * with a typed fallback, and the static Empty dictionary holds every key Fill reads, each with a
 * blank value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrireDex.PortalParser.Sluzby.HromadneOznameniZamestnavatele
{
    public class PortalHozRow : PortalRowBase, IPortalRow
    {
        /// <summary>
        /// Backing store for Empty, null until Empty is first read.
        /// </summary>
        static Dictionary<String, Object> m_Empty;

        public static Dictionary<String, Object> Empty
        {
            get
            {
                // Built once, after which the same instance is returned, so a caller that changes
                // it changes it for every later caller.
                if (m_Empty == null)
                {
                    m_Empty = new Dictionary<String, Object>();
                    // The chained assignment gives the seven text keys String.Empty, and
                    // DatumZmeny gets DateTime.MinValue so that value unboxes as DateTime in Fill.
                    m_Empty["KodZmeny"] = m_Empty["CisloPojistence"] = m_Empty["Prijmeni"] = m_Empty["Jmeno"] = m_Empty["Ulice"] = m_Empty["Obec"] = m_Empty["PSC"]= String.Empty;
                    m_Empty["DatumZmeny"] = DateTime.MinValue;
                }
                return m_Empty;
            }
        }
        [XmlAttribute("KodZmeny")]
        public String KodZmeny { get; set; }
        [XmlAttribute("CisloPojistence")]
        public String CisloPojistence { get; set; }
        [XmlAttribute("Prijmeni")]
        public String Prijmeni { get; set; }
        [XmlAttribute("Jmeno")]
        public String Jmeno { get; set; }
        [XmlAttribute("DatumZmeny")]
        public DateTime DatumZmeny { get; set; }
        [XmlAttribute("Ulice")]
        public String Ulice { get; set; }
        [XmlAttribute("CisloPopisne")]
        public String CisloPopisne { get; set; }
        [XmlAttribute("CisloOrientacni")]
        public String CisloOrientacni { get; set; }
        [XmlAttribute("Obec")]
        public String Obec { get; set; }
        [XmlAttribute("PSC")]
        public String Psc { get; set; }

        public void Fill(Dictionary<string, Object> dictionary)
        {
            KodZmeny = (String)GetValue(dictionary, "KodZmeny", "");
            CisloPojistence = (String)GetValue(dictionary, "CisloPojistence", "");
            Prijmeni = (String)GetValue(dictionary, "Prijmeni", "");
            Jmeno = (String)GetValue(dictionary, "Jmeno", "");
            // The fallback is a DateTime because the unboxing cast needs one, so a date stored
            // under this key as a string throws InvalidCastException.
            DatumZmeny = (DateTime)GetValue(dictionary, "DatumZmeny", DateTime.MinValue);
            Ulice = (String)GetValue(dictionary, "Ulice", "");
            Obec = (String)GetValue(dictionary, "Obec", "");
            Psc = (String)GetValue(dictionary, "PSC", "");
        }
    }
}
